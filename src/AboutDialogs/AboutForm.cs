/*
 * Runs the about dialog. The constructor sets an initial activation state and a window title
 * around InitializeComponent. On Load, the dialog asks a new main form instance whether activation
 * validates, then rewrites the title and the license status label, ending it with the machine
 * name. Each link label, when clicked, passes to Process.Start the same looked-up string it
 * displays as its text. The assembly helpers read attributes declared on the executing assembly.
 */
namespace AboutDialogs
{
    internal partial class AboutForm : System.Windows.Forms.Form
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AboutForm()
        {
            // activationState starts with the same lookup (key 5224) as the not-activated branch
            // of UpdateActivationStatus, so it holds that value until Load runs.
            activationState = StringTable.LookupStrings.Get(5224);
            InitializeComponent();
            // Set after InitializeComponent so it replaces the title the designer assigned (key
            // 5202); Load may replace it again.
            this.Text = StringTable.LookupStrings.Get(5236);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public string GetAssemblyTitle()
        {
            // Passing false skips inherited attributes, so only a title declared on this assembly
            // counts.
            System.Object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
            if (attributes.Length > 0)
            {
                System.Reflection.AssemblyTitleAttribute titleAttribute = (System.Reflection.AssemblyTitleAttribute)attributes[0];
                // An empty title is treated like a missing one and falls through to the file name.
                if (titleAttribute.Title != "")
                {
                    return titleAttribute.Title;
                }
            }
            // Fallback to the assembly's file name without its extension, e.g. a location ending
            // in App.exe gives App.
            return System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public string GetAssemblyVersion()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public string GetAssemblyDescription()
        {
            System.Object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), false);
            if (attributes.Length == 0)
            {
                return "";
            }
            return ((System.Reflection.AssemblyDescriptionAttribute)attributes[0]).Description;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public string GetAssemblyProduct()
        {
            System.Object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
            if (attributes.Length == 0)
            {
                return "";
            }
            return ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public string GetAssemblyCopyright()
        {
            System.Object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
            if (attributes.Length == 0)
            {
                return "";
            }
            return ((System.Reflection.AssemblyCopyrightAttribute)attributes[0]).Copyright;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public string GetAssemblyCompany()
        {
            System.Object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);
            if (attributes.Length == 0)
            {
                return "";
            }
            return ((System.Reflection.AssemblyCompanyAttribute)attributes[0]).Company;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OkButton_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FirstLinkLabel_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Launches the same looked-up string (key 4362) that the designer sets as
            // firstLinkLabel's text. The other link handlers pair their keys the same way, so
            // changing one key without the other splits what is shown from what opens.
            System.Diagnostics.Process.Start(StringTable.LookupStrings.Get(4362));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SecondLinkLabel_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(StringTable.LookupStrings.Get(4532));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BottomLinkLabel_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(StringTable.LookupStrings.Get(4798));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CloseButton_Click(System.Object sender, System.EventArgs e)
        {
            // Wired to closeButton's Click in InitializeComponent.
            Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FourthLinkLabel_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(StringTable.LookupStrings.Get(5058));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ThirdLinkLabel_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(StringTable.LookupStrings.Get(4924));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AboutForm_Load(System.Object sender, System.EventArgs e)
        {
            // Runs on Load rather than in the constructor, so the controls already exist and the
            // constructor's title is overwritten by the result.
            UpdateActivationStatus();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateActivationStatus()
        {
            // A new main form instance is created only to call validate_software_activation, and
            // its result picks which set of title and status texts is shown.
            vCardConverter.Form1 mainForm = new vCardConverter.Form1();
            if (mainForm.validate_software_activation())
            {
                try
                {
                    // Activated branch: the state, the title and the status label all switch to
                    // activated texts. The status line is a looked-up prefix followed by the
                    // machine name, e.g. prefix plus PC-01.
                    activationState = StringTable.LookupStrings.Get(5300);
                    this.Text = StringTable.LookupStrings.Get(5312);
                    licenseStatusLabel.Text = StringTable.LookupStrings.Get(5454) + System.Environment.MachineName;
                }
                catch (System.Exception ex)
                {
                    // An exception while setting the texts is reported in a message box; texts set
                    // before the failing step keep their new values and the rest keep their old
                    // ones.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
            else
            {
                try
                {
                    // Not-activated branch: resets activationState to its constructor value (key
                    // 5224) and replaces the designer's placeholder status text (key 5134).
                    activationState = StringTable.LookupStrings.Get(5224);
                    this.Text = StringTable.LookupStrings.Get(5520);
                    licenseStatusLabel.Text = StringTable.LookupStrings.Get(5662) + System.Environment.MachineName;
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
