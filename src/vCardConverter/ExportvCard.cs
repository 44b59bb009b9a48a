/*
 * Exports the contact records in vCardAll from a Windows Forms dialog to one of four kinds of
 * destination: a new PST file, an Outlook folder picked through Redemption, one file per contact
 * (.msg, HTML or text), or a single tab-separated listing. The radio-button handlers write a mode
 * string into m_exportMode, and the browse button or the Outlook folder picker fills m_path and
 * tbPath. The Export button starts a BackgroundWorker that runs ExportvCardTo, which reads
 * m_exportMode, m_path and vCardAll and pushes progress back to the UI thread through Invoke. In
 * PST mode, CreatePST runs first to log the session on to a new store, and createFolder then
 * builds a contacts folder inside it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Redemption;
using System.Text.RegularExpressions;
using System.IO;
using System.Collections.Generic;

namespace vCardConverter
{
    /// <summary>
    /// State shared between the UI handlers and the worker lives in fields. Each path that needs a
    /// Redemption session assigns a new RDOSessionClass to m_objAsession, replacing whatever
    /// session the field held before.
    /// </summary>
    public class ExportvCard : Form
    {
        private GroupBox groupBox1;
        private TextBox tbPath;
        private Label label2;
        private Button btnBrowser;
        private RadioButton rbPst;
        private RadioButton rbOL;
        private RadioButton rbFile;
        /// <summary>
        /// Destination for the export. For the file modes and PST mode it is a file-system folder.
        /// In Outlook mode it is a folder path of the form \\StoreName\Folder\Sub, built in
        /// rbOL_CheckedChanged.
        /// </summary>
        private String m_path = null;
        private Redemption.RDOSessionClass m_objAsession = null;
        /// <summary>
        /// Set by CreatePST and passed to createFolder as the store name, so the store created by
        /// LogonPstStore must be reachable at \\&lt;this name&gt;.
        /// </summary>
        private String m_PstDisplayName;
        private String m_PstFileName;
        /// <summary>
        /// Receives the store returned by LogonPstStore in CreatePST.
        /// </summary>
        private RDOPstStore m_objPstStore = null;
        private ProgressBar progressBar1;
        private Button button1;
        private Button button2;
        private RadioButton rbTEXT;
        private RadioButton rbRTF;
        private RadioButton rbHTML;
        /// <summary>
        /// Holds one of "PST", "OL", "vCf", "Text", "RTF" or "HTML". The radio handlers write it
        /// and ExportvCardTo branches on it.
        /// </summary>
        private String m_exportMode;
        private IContainer components = null;
        /// <summary>
        /// Must be assigned before Export is pressed. The worker enumerates it in every mode and
        /// uses its Count as the progress bar's Maximum.
        /// </summary>
        private List<vCardLinkList> _vCardAll;
        public List<vCardLinkList> vCardAll
        {
            get { return _vCardAll; }
            set { _vCardAll = value; }
        }
        public ExportvCard()
        {
            // InitializeComponent sets rbPst.Checked before it attaches rbPst_CheckedChanged, so
            // that handler does not run for the default selection. This line supplies the matching
            // mode instead.
            m_exportMode = "PST";
            InitializeComponent();
        }

        private void ExportvCard_Load(object sender, EventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Cancelling the dialog leaves m_path and tbPath as they were.
        /// </summary>
        private void btnBrowser_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                m_path = dialog.SelectedPath;
                tbPath.Text = m_path;
            }
        }

        /// <summary>
        /// Runs on both check and uncheck. On check it disables the folder browser, logs a
        /// Redemption session on, lets the user pick an Outlook folder and turns that folder into a
        /// path string. On uncheck it re-enables the browser and clears the text box, but it does
        /// not write m_exportMode.
        /// </summary>
        private void rbOL_CheckedChanged(object sender, EventArgs e)
        {
            if (rbOL.Checked == true)
            {
                m_exportMode = "OL";
                btnBrowser.Enabled = false;
                try
                {
                    // If the constructor throws, m_objAsession keeps its previous value, and when
                    // that is null the logon and picker steps below are skipped.
                    try { m_objAsession = new Redemption.RDOSessionClass(); }
                    catch (Exception ex) { }
                    if (m_objAsession != null)
                    {
                        try
                        {
                            m_objAsession.Logon(Type.Missing, Type.Missing, false, true, Type.Missing, false);
                            if (m_objAsession.LoggedOn)
                            {
                                // A null result, which the check below allows for, leaves m_path
                                // and tbPath unchanged; the session is still logged off.
                                RDOFolder f = m_objAsession.PickFolder("", "Select Folder", "", "", "");
                                int i = 0; string retVal = "";
                                if (f != null)
                                {
                                    // Walks from the picked folder up through its parents and
                                    // stops at the first folder with no parent, which is not
                                    // added. Each name is prepended, so the path grows from the
                                    // leaf outward. A level named IPM_SUBTREE or Public Stores is
                                    // replaced by \\ plus the picked folder's store name. Example:
                                    // for Contacts under IPM_SUBTREE under a parentless root in
                                    // store Mailbox, i=0 gives "Contacts" and i=1 gives
                                    // "\\Mailbox\Contacts".
                                    for (RDOFolder fa = f; fa.Parent != null; fa = fa.Parent)
                                    {
                                        string name = fa.Name;
                                        if (name == "IPM_SUBTREE" || name == "Public Stores")
                                        {
                                            string storeName = f.Store.Name;
                                            if (i == 0)
                                            {
                                                retVal = @"\\" + storeName;
                                            }
                                            else
                                            {
                                                retVal = @"\\" + storeName + @"\" + retVal;
                                            }
                                        }
                                        else
                                        {
                                            if (i == 0)
                                            {
                                                retVal = name;
                                            }
                                            else
                                            {
                                                retVal = name + @"\" + retVal;
                                            }
                                        }
                                        i++;
                                    }
                                    // The worker later hands this string to GetFolderFromPath, so
                                    // it must stay in the \\Store\Folder form.
                                    this.m_path = retVal;
                                    this.tbPath.Text = retVal;
                                }
                                // The session is logged off after picking; ExportvCardTo creates
                                // and logs on its own session when the export runs.
                                m_objAsession.Logoff();
                            }
                        }
                        catch { }
                    }
                }
                catch { }
            }
            else
            {
                btnBrowser.Enabled = true;
                // buttonok_Click tests tbPath.Text rather than m_path, so clearing the box forces
                // a new destination to be chosen before export, even though m_path still holds the
                // Outlook path.
                tbPath.Text = "";
            }
        }

        private void rbPst_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the mode without testing Checked, so this also runs when rbPst loses its
            // check. The same holds for the handlers below.
            m_exportMode = "PST";
        }

        private void rbFile_CheckedChanged(object sender, EventArgs e)
        {
            // In this mode the worker writes each contact as a .msg file named from the contact's
            // first and last name.
            m_exportMode = "vCf";
        }

        private void rbTEXT_CheckedChanged(object sender, EventArgs e)
        {
            // This value is tested only where the output directory is created. The export itself
            // reaches the tab-separated listing through the worker's final else branch.
            m_exportMode = "Text";
        }

        private void rbRTF_CheckedChanged(object sender, EventArgs e)
        {
            // In this mode each contact is written through SaveAs with rdoSaveAsType.olTXT to a
            // .txt file.
            m_exportMode = "RTF";
        }

        private void rbHTML_CheckedChanged(object sender, EventArgs e)
        {
            m_exportMode = "HTML";
        }

        private void buttonok_Click(object sender, EventArgs e)
        {
            //export vCard
            if (this.tbPath.Text == "")
            {
                // Checks the text box rather than m_path, so a destination that
                // rbOL_CheckedChanged cleared counts as missing.
                MessageBox.Show("Select the destination folder");
                return;
            }
            // button1's caption acts as the dialog's state. "Export" starts a run, and "Close"
            // (set by the worker at its end) closes the form. While it reads "Stop", a click
            // matches neither branch.
            if (button1.Text == "Export")
            {
                button1.Text = "Stop";
                // The mode can't change while the worker reads it.
                rbPst.Enabled = rbOL.Enabled = rbFile.Enabled = rbTEXT.Enabled = rbRTF.Enabled = rbHTML.Enabled = false;
                // A new worker is created for each run. It has no ProgressChanged or
                // RunWorkerCompleted handlers, so ExportvCardTo marshals its own UI updates with
                // Invoke.
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(ExportvCardTo);
                bw.RunWorkerAsync();
            }
            else if(button1.Text == "Close")
            {
                Close();
            }
        }

        /// <summary>
        /// Runs on a BackgroundWorker thread, so every touch of progressBar1 and button1 goes
        /// through Invoke. m_exportMode picks one of four branches: "PST" and "OL" write contact
        /// items into a store folder; "vCf", "HTML" and "RTF" write one file per card; anything
        /// else, including "Text", writes a single tab-separated listing. When it ends, button1
        /// reads "Close", and the next click on it closes the dialog.
        /// </summary>
        public void ExportvCardTo(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            RDOFolder objDestFolder = null;
            if (m_exportMode == "PST" || m_exportMode == "OL")
            {
                // PST and Outlook runs start from a fresh session object, replacing any session
                // left over from the folder picker.
                m_objAsession = new RDOSessionClass();
                if (m_exportMode == "PST")
                {
                    // With an empty argument CreatePST names the store "NewPST-" plus the current
                    // date and time, and logs this session on to it, so the GetFolderFromPath call
                    // below can see that store.
                    CreatePST("");
                }
                else if (m_exportMode == "OL")
                {
                    try
                    {
                        // Uses the same Logon arguments as rbOL_CheckedChanged, so the path built
                        // there is resolved against the same kind of session.
                        m_objAsession.Logon(Type.Missing, Type.Missing, false, true, Type.Missing, false);
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }
            }
            // outlook export
            if (m_exportMode == "OL")
            {
                try
                {
                    // m_path here is the \\Store\Folder string built when rbOL was checked.
                    objDestFolder = m_objAsession.GetFolderFromPath(m_path);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else if (m_exportMode == "PST")
            {
                try
                {
                    String destfolder = "vcard";
                    // createFolder adds a "vcard" contacts folder under the new store's root and
                    // returns "\\<display name>\vcard", which is resolved to the folder that
                    // receives the items.
                    objDestFolder = m_objAsession.GetFolderFromPath(createFolder(m_PstDisplayName, destfolder));
                }
                catch { }
            }
            else if (m_exportMode == "vCf" || m_exportMode == "Text" || m_exportMode == "HTML" || m_exportMode == "RTF")
            {
                // CreateDirectory succeeds when the folder already exists and also creates any
                // missing parent folders.
                Directory.CreateDirectory(this.m_path);
            }
            // If the destination folder could not be resolved, objDestFolder stays null and no
            // items are written. In Outlook mode the error is shown first. The progress bar is
            // left as it was, and the run still reports "Finished Exporting".
            if (m_exportMode == "PST" || m_exportMode == "OL")
            {
                if (objDestFolder != null)
                {
                    try
                    {
                        int counter = 0;
                        // Invoke runs the assignment on the UI thread. The loop below advances
                        // Value once per card, including skipped ones, so the bar reaches Maximum;
                        // with 3 cards of which one is skipped, counter still ends at 3.
                        this.progressBar1.Invoke((MethodInvoker)(() => this.progressBar1.Maximum = vCardAll.Count));
                        foreach (vCardLinkList vcard in vCardAll)
                        {
                            // A card becomes a contact only if the file at its strfilepath still
                            // exists; otherwise it is skipped but still counted.
                            if (File.Exists(vcard.strfilepath))
                            {
                                try
                                {
                                    // Items.Add creates an item of class IPM.Contact in the
                                    // destination folder. If the as-cast below yields null,
                                    // nothing is filled or saved.
                                    RDOMail myItem = objDestFolder.Items.Add("IPM.Contact");
                                    if (myItem != null)
                                    {
                                        RDOContactItem newContact = myItem as RDOContactItem;
                                        if (newContact != null)
                                        {
                                            newContact.FullName = vcard.SName;
                                            newContact.FirstName = vcard.strPFirst;
                                            newContact.MiddleName = vcard.strPMiddle;
                                            newContact.LastName = vcard.strPLast;
                                            newContact.Title = vcard.strPTitle;
                                            newContact.NickName = vcard.strPNickname;
                                            newContact.HomeAddressStreet = vcard.strHStreet;
                                            newContact.HomeAddressCity = vcard.strHCity;
                                            newContact.HomeAddressState = vcard.strHState;
                                            newContact.HomeAddressCountry = vcard.strHCountry;
                                            newContact.HomeAddressPostalCode = vcard.strHZipcode;
                                            newContact.HomeTelephoneNumber = vcard.strHPhone;
                                            newContact.HomeFaxNumber = vcard.strHFax;
                                            newContact.MobileTelephoneNumber = vcard.strHMobile;
                                            newContact.PersonalHomePage = vcard.strHWebpage;
                                            newContact.BusinessAddressStreet = vcard.strWStreet;
                                            newContact.BusinessAddressCity = vcard.strWCity;
                                            newContact.BusinessAddressState = vcard.strWState;
                                            newContact.BusinessAddressPostalCode = vcard.strWZipcode;
                                            newContact.BusinessAddressCountry = vcard.strWCountry;
                                            newContact.BusinessHomePage = vcard.strWWebpage;
                                            newContact.CompanyName = vcard.strWCompanyName;
                                            newContact.JobTitle = vcard.strWJobtitle;
                                            newContact.Department = vcard.strWDepartment;
                                            newContact.BusinessTelephoneNumber = vcard.strWPhone;
                                            newContact.BusinessFaxNumber = vcard.strWFax;
                                            newContact.PagerNumber = vcard.strWPager;
                                            newContact.Body = vcard.strNotes;
                                            int vIndex = 0;
                                            // Only the first three addresses map to Email1 through
                                            // Email3. With four addresses, vIndex 3 matches no
                                            // branch and the fourth is dropped.
                                            foreach (string vEmail in vcard.strPEmail)
                                            {
                                                if (vIndex == 0)
                                                {
                                                    newContact.Email1Address = vEmail;
                                                }
                                                if (vIndex == 1)
                                                {
                                                    newContact.Email2Address = vEmail;
                                                }
                                                if (vIndex == 2)
                                                {
                                                    newContact.Email3Address = vEmail;
                                                }
                                                vIndex++;
                                            }
                                            // Saving commits the filled item to objDestFolder. An
                                            // exception anywhere in this card's block is caught,
                                            // and the loop moves on to the next card.
                                            newContact.Save();
                                        }
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                }
                            }

                            // The counter advances outside the per-card try, so a card that fails
                            // still moves the bar.
                            counter++;
                            // Invoke waits for the UI thread, so the lambda reads counter before
                            // the loop changes it again.
                            this.progressBar1.Invoke((MethodInvoker)(() => this.progressBar1.Value = counter));
                        }
                    }
                    catch { }
                }
                // Logging off closes the store, and with it the PST file.
                if (m_objAsession.LoggedOn == true)
                {
                    m_objAsession.Logoff();
                }
            }
            else if (m_exportMode == "vCf" || m_exportMode == "HTML" || m_exportMode == "RTF")
            {
                try
                {
                    string fpath = "", fsave = "";
                    // GetTempPath returns a path that ends with a directory separator, so "temp"
                    // is appended directly, giving names like temp0.msg.
                    string TempPath = Path.GetTempPath();
                    int counter = 0;
                    this.progressBar1.Invoke((MethodInvoker)(() => this.progressBar1.Maximum = vCardAll.Count));
                    foreach (vCardLinkList vcard in vCardAll)
                    {
                        // Invalid file-name characters are stripped from first name plus last
                        // name; "Ann" and "Lee" give "AnnLee".
                        string baseName = FileNamePart(vcard.strPFirst + vcard.strPLast);
                        if (m_exportMode == "vCf")
                        {
                            // The counter suffix keeps names distinct when cards share a name:
                            // AnnLee_0.msg, AnnLee_1.msg.
                            fpath = this.m_path + @"\" + baseName + "_" + counter.ToString() + ".msg";
                            // When the full path exceeds 255 characters, the base name is cut to
                            // its first 25 characters while the folder, counter and extension
                            // stay.
                            if (fpath.Length > 255)
                            {
                                fpath = this.m_path + @"\" + baseName.Substring(0, 25) + "_" + counter.ToString() + ".msg";
                            }
                        }
                        else if (m_exportMode == "HTML")
                        {
                            // HTML and text output first build a .msg in the temp folder, named
                            // only by counter, and SaveAs then writes the converted copy into
                            // m_path. The temp file is deleted once the copy is saved.
                            fpath = TempPath + "temp" + counter.ToString() + ".msg";
                            // The same naming and length rule applies to the saved copy: the base
                            // name, an underscore, the counter and the mode's extension, here
                            // .html.
                            fsave = this.m_path + @"\" + baseName + "_" + counter.ToString() + ".html";
                            if (fsave.Length > 255)
                            {
                                fsave = this.m_path + @"\" + baseName.Substring(0, 25) + "_" + counter.ToString() + ".html";
                            }
                        }
                        else if (m_exportMode == "RTF")
                        {
                            // RTF mode uses the same temp-file scheme as HTML, with a .txt output
                            // name.
                            fpath = TempPath + "temp" + counter.ToString() + ".msg";
                            fsave = this.m_path + @"\" + baseName + "_" + counter.ToString() + ".txt";
                            if (fsave.Length > 255)
                            {
                                fsave = this.m_path + @"\" + baseName.Substring(0, 25) + "_" + counter.ToString() + ".txt";
                            }
                        }
                        try
                        {
                            try
                            {
                                // Each card gets a new session object assigned over the previous
                                // one. If construction throws, the message is shown and the call
                                // below uses whatever m_objAsession held before.
                                m_objAsession = new RDOSessionClass();
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            // Creates a new .msg file at fpath with message class IPM.Contact. In
                            // vCf mode that file is the output; in HTML and RTF modes it is the
                            // temp file.
                            RDOMail myItem = m_objAsession.CreateMessageFromMsgFile(fpath, "IPM.Contact", rdoSaveAsType.olMSG);
                            if (myItem != null)
                            {
                                RDOContactItem newContact = myItem as RDOContactItem;
                                if (newContact != null)
                                {
                                    newContact.FullName = vcard.SName;
                                    newContact.FirstName = vcard.strPFirst;
                                    newContact.MiddleName = vcard.strPMiddle;
                                    newContact.LastName = vcard.strPLast;
                                    newContact.Title = vcard.strPTitle;
                                    newContact.NickName = vcard.strPNickname;
                                    newContact.HomeAddressStreet = vcard.strHStreet;
                                    newContact.HomeAddressCity = vcard.strHCity;
                                    newContact.HomeAddressState = vcard.strHState;
                                    newContact.HomeAddressCountry = vcard.strHCountry;
                                    newContact.HomeAddressPostalCode = vcard.strHZipcode;
                                    newContact.HomeTelephoneNumber = vcard.strHPhone;
                                    newContact.HomeFaxNumber = vcard.strHFax;
                                    newContact.MobileTelephoneNumber = vcard.strHMobile;
                                    newContact.PersonalHomePage = vcard.strHWebpage;
                                    newContact.BusinessAddressStreet = vcard.strWStreet;
                                    newContact.BusinessAddressCity = vcard.strWCity;
                                    newContact.BusinessAddressState = vcard.strWState;
                                    newContact.BusinessAddressPostalCode = vcard.strWZipcode;
                                    newContact.BusinessAddressCountry = vcard.strWCountry;
                                    newContact.BusinessHomePage = vcard.strWWebpage;
                                    newContact.CompanyName = vcard.strWCompanyName;
                                    newContact.JobTitle = vcard.strWJobtitle;
                                    newContact.Department = vcard.strWDepartment;
                                    newContact.BusinessTelephoneNumber = vcard.strWPhone;
                                    newContact.BusinessFaxNumber = vcard.strWFax;
                                    newContact.PagerNumber = vcard.strWPager;
                                    newContact.Body = vcard.strNotes;
                                    int vIndex = 0;
                                    foreach (string vEmail in vcard.strPEmail)
                                    {
                                        if (vIndex == 0)
                                        {
                                            newContact.Email1Address = vEmail;
                                        }
                                        if (vIndex == 1)
                                        {
                                            newContact.Email2Address = vEmail;
                                        }
                                        if (vIndex == 2)
                                        {
                                            newContact.Email3Address = vEmail;
                                        }
                                        vIndex++;
                                    }
                                    if (m_exportMode == "vCf")
                                    {
                                        // Save writes the filled contact into the .msg at fpath,
                                        // which is the final file in this mode, so nothing is
                                        // deleted.
                                        newContact.Save();
                                        newContact = null;
                                        myItem = null;
                                    }
                                    else if (m_exportMode == "HTML")
                                    {
                                        // SaveAs writes an HTML rendering to fsave before the temp
                                        // .msg is deleted; reversing these two steps would lose
                                        // the source item.
                                        newContact.SaveAs(fsave, rdoSaveAsType.olHTML);
                                        File.Delete(fpath);
                                        newContact = null;
                                        myItem = null;
                                    }
                                    else if (m_exportMode == "RTF")
                                    {
                                        newContact.SaveAs(fsave, rdoSaveAsType.olTXT);
                                        File.Delete(fpath);
                                        newContact = null;
                                        myItem = null;
                                    }
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // Shows the full exception text for the failing card and then
                            // continues with the next card. MessageBox.Show blocks the worker
                            // thread until the box is dismissed.
                            MessageBox.Show(ex.ToString());
                        }
                        counter++;
                        this.progressBar1.Invoke((MethodInvoker)(() => this.progressBar1.Value = counter));
                    }
                }
                catch { }
            }
            else
            {
                // text format
                int counter = 0;
                // FileMode.Create overwrites any existing vCardOutput.txt in m_path, so each run
                // replaces the previous listing.
                using (var writer = new StreamWriter(File.Open(this.m_path + @"\" + "vCardOutput.txt", FileMode.Create)))
                {
                    this.progressBar1.Invoke((MethodInvoker)(() => this.progressBar1.Maximum = vCardAll.Count));
                    // The header row is written once before any record. Like each record, it
                    // begins with a tab.
                    string sTemp = "\tFull Name\t" + "\t" + "\t" + "\t" + "\t" + "First Name\t"
                                + "M.I\t" + "Last Name\t" + "Title\t" + "Email\t" + "Home Telephone" + "\t"
                                + "Work Telephone" + "\t" + "Home Address" + "\t" 
                                + "City" + "\t" + "Zipcode" + "\t" + "Country" + "\t" 
                                + "Business Fax Number" + "\t" + "Organization" + "\t" + "Job Title" + "\t" 
                                + "Department" + "\t" + "Email2" + "\t.....";
                    writer.WriteLine(sTemp);
                    foreach (vCardLinkList vcard in vCardAll)
                    {
                        String filevalue = "";
                        try
                        {
                            // Each field is wrapped as tab + value + tab, so neighbouring values
                            // are separated by two tabs; "Ann" then "Lee" gives "\tAnn\t\tLee\t".
                            // Null fields concatenate as empty text.
                            filevalue += "\t" + vcard.SName + "\t";
                            filevalue += "\t" + vcard.strPFirst + "\t";
                            filevalue += "\t" + vcard.strPMiddle + "\t";
                            filevalue += "\t" + vcard.strPLast + "\t";
                            filevalue += "\t" + vcard.strPTitle + "\t";
                            filevalue += "\t" + vcard.strPNickname + "\t";
                            int vIndex = 0;
                            String vEmail = "", vEmail2 = "";
                            // Only the first two addresses are kept for the listing, and any
                            // further ones are ignored.
                            foreach (string email in vcard.strPEmail)
                            {
                                if (vIndex == 0)
                                {
                                    vEmail = email;
                                }
                                if (vIndex == 1)
                                {
                                    vEmail2 = email;
                                }
                                vIndex++;
                            }
                            filevalue += "\t" + vEmail + "\t";
                            filevalue += "\t" + vEmail2 + "\t";
                            filevalue += "\t" + vcard.strHStreet + "\t";
                            filevalue += "\t" + vcard.strHCity + "\t";
                            filevalue += "\t" + vcard.strHState + "\t";
                            filevalue += "\t" + vcard.strHCountry + "\t";
                            filevalue += "\t" + vcard.strHZipcode + "\t";
                            filevalue += "\t" + vcard.strHPhone + "\t";
                            filevalue += "\t" + vcard.strHFax + "\t";
                            filevalue += "\t" + vcard.strHMobile + "\t";
                            filevalue += "\t" + vcard.strHWebpage + "\t";
                            filevalue += "\t" + vcard.strWStreet + "\t";
                            filevalue += "\t" + vcard.strWCity + "\t";
                            filevalue += "\t" + vcard.strWState + "\t";
                            filevalue += "\t" + vcard.strWZipcode + "\t";
                            filevalue += "\t" + vcard.strWCountry + "\t";
                            filevalue += "\t" + vcard.strWWebpage + "\t";
                            filevalue += "\t" + vcard.strWCompanyName + "\t";
                            filevalue += "\t" + vcard.strWJobtitle + "\t";
                            filevalue += "\t" + vcard.strWDepartment + "\t";
                            filevalue += "\t" + vcard.strWPhone + "\t";
                            filevalue += "\t" + vcard.strWFax + "\t";
                            filevalue += "\t" + vcard.strWPager + "\t";
                            filevalue += "\t" + vcard.strNotes + "\t";
                            // A row is written only after all of its fields are built. If building
                            // throws, that card's row is skipped but counter still advances.
                            writer.WriteLine(filevalue);

                        }
                        catch (System.Exception ex)
                        { }

                        counter++;
                        this.progressBar1.Invoke((MethodInvoker)(() => this.progressBar1.Value = counter));
                    }
                    writer.Close();
                }
            }
            // On the worker thread InvokeRequired is true and the caption is set through the UI
            // thread. The else branch covers a direct call from the UI thread.
            if (button1.InvokeRequired)
            {
                button1.Invoke((MethodInvoker)(() => button1.Text = "Close"));
            }
            else
            {
                button1.Text = "Close";
            }
            // Runs at the end of every mode, including runs where no item was written, and blocks
            // the worker until the box is dismissed.
            MessageBox.Show("Finished Exporting");
        }

        /// <summary>
        /// Removes every character listed by Path.GetInvalidFileNameChars and returns "" for null;
        /// "A/B:C" becomes "ABC". Used for per-contact file names and for the PST name.
        /// </summary>
        private static string FileNamePart(string name)
        {
            if (name == null) return "";
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c.ToString(), "");
            }
            return name;
        }

        /// <summary>
        /// Keeps digits, ASCII letters, colon, period, comma, @ and space, and deletes every run of
        /// other characters; "Ann-Lee#1" becomes "AnnLee1". A null str makes Regex.Replace throw
        /// ArgumentNullException.
        /// </summary>
        public string RemoveSpecialCharacters(string str)
        {

            return Regex.Replace(str, @"[^0-9a-zA-Z:.,@ ]+", "", RegexOptions.Compiled);

        }

        /// <summary>
        /// Only acts when m_exportMode is "PST". It logs off any open session and then opens a new
        /// PST file in m_path through the same session object. The file and display name come from
        /// the current date and time, so repeated exports make separate files rather than reusing
        /// one.
        /// </summary>
        public void CreatePST(string pstfilename)
        {
            try
            {
                if (m_exportMode == "PST")
                {
                    if (pstfilename == "")
                        m_PstDisplayName = "NewPST-" + DateTime.Now.ToString();
                    else
                        m_PstDisplayName = pstfilename + "-" + DateTime.Now.ToString();

                    // Taking out colons, spaces and every other character that a file name can't
                    // hold, such as the culture's date separator '/', keeps them out of
                    // m_PstFileName.
                    m_PstDisplayName = m_PstDisplayName.Replace(":", "");
                    m_PstDisplayName = m_PstDisplayName.Replace(" ", "");
                    m_PstDisplayName = FileNamePart(m_PstDisplayName);
                    // The PST file lands directly in the folder chosen with the browse button,
                    // named after the cleaned display name plus .pst.
                    m_PstFileName = m_path + @"\" + m_PstDisplayName + ".pst";

                    // Any session that is still logged on is logged off first, so the same session
                    // object can then be logged on to the new PST.
                    if (m_objAsession != null)
                    {
                        if (m_objAsession.LoggedOn == true)
                        {
                            //Logout
                            m_objAsession.Logoff();
                        }
                    }
                    //get new pst file
                    m_objPstStore = (RDOPstStore)m_objAsession.LogonPstStore(m_PstFileName, 2, m_PstDisplayName, "", 0);
                }
            }
            catch (System.Exception ex)
            {
                // Any failure here is reported in a message box. ExportvCardTo still continues,
                // and its GetFolderFromPath step then runs against whatever stores the session
                // has.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Creates each backslash-separated segment of folder_path as a contacts folder, each one
        /// nested under the previous, starting at the store root. For "a\b" it adds "a" under
        /// \\store, then "b" under \\store\a. Empty segments, such as those from a leading
        /// backslash, are skipped.
        /// </summary>
        public string createFolder(string storename, string folder_path)
        {
            string currentpath = "";
            // The return value is built before any folder work, so it is the same whether or not
            // the folders were created.
            string retpath = @"\\" + storename + @"\" + folder_path;
            if (m_objAsession!= null)
            {
                if (m_objAsession.LoggedOn == true)
                {
                    RDOFolder rebasefolder = m_objAsession.GetFolderFromPath(@"\\" + storename);
                    string[] fpath = folder_path.Split('\\');
                    foreach (string sfolder in fpath)
                    {
                        if (sfolder.Length > 0 && m_objAsession.LoggedOn)
                        {
                            try
                            {
                                // currentpath starts empty, so the first lookup is the store root
                                // \\storename.
                                RDOFolder folderObj = m_objAsession.GetFolderFromPath(@"\\" + storename + currentpath);
                                if (folderObj != null)
                                {
                                    folderObj.Folders.Add(sfolder, rdoDefaultFolders.olFolderContacts);
                                }
                                currentpath = currentpath + @"\" + sfolder;
                            }
                            catch (System.Exception ex)
                            {
                                // If Add throws, for example because the folder already exists,
                                // the path still advances, so later segments are added under the
                                // existing folder.
                                currentpath = currentpath + @"\" + sfolder;
                            }
                        }
                    }
                }
            }
            // Also returned unchanged when the session is null or not logged on, in which case no
            // folders are created.
            return retpath;
        }

        /// <summary>
        /// components is never assigned in this class and stays null. base.Dispose disposes the
        /// form's child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources looks up entries by the key passed, which differs from the field name for
        /// some controls: btnBrowser reads "bcontact", rbOL reads "OL", and rbTEXT, rbRTF and
        /// rbHTML read "TEXT", "RTF" and "HTML". Renaming a key requires renaming the matching
        /// resource entries. rbPst.Checked is set before its handler is attached.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExportvCard));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBrowser = new System.Windows.Forms.Button();
            this.tbPath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rbPst = new System.Windows.Forms.RadioButton();
            this.rbOL = new System.Windows.Forms.RadioButton();
            this.rbFile = new System.Windows.Forms.RadioButton();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.rbTEXT = new System.Windows.Forms.RadioButton();
            this.rbRTF = new System.Windows.Forms.RadioButton();
            this.rbHTML = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnBrowser);
            this.groupBox1.Controls.Add(this.tbPath);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnBrowser
            // 
            resources.ApplyResources(this.btnBrowser, "bcontact");
            this.btnBrowser.Name = "bcontact";
            this.btnBrowser.UseVisualStyleBackColor = true;
            this.btnBrowser.Click += new System.EventHandler(this.btnBrowser_Click);
            // 
            // tbPath
            // 
            resources.ApplyResources(this.tbPath, "tbPath");
            this.tbPath.Name = "tbPath";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // rbPst
            // 
            resources.ApplyResources(this.rbPst, "rbPst");
            this.rbPst.Checked = true;
            this.rbPst.Name = "rbPst";
            this.rbPst.TabStop = true;
            this.rbPst.UseVisualStyleBackColor = true;
            this.rbPst.CheckedChanged += new System.EventHandler(this.rbPst_CheckedChanged);
            // 
            // rbOL
            // 
            resources.ApplyResources(this.rbOL, "OL");
            this.rbOL.Name = "OL";
            this.rbOL.TabStop = true;
            this.rbOL.UseVisualStyleBackColor = true;
            this.rbOL.CheckedChanged += new System.EventHandler(this.rbOL_CheckedChanged);
            // 
            // rbFile
            // 
            resources.ApplyResources(this.rbFile, "rbFile");
            this.rbFile.Name = "rbFile";
            this.rbFile.TabStop = true;
            this.rbFile.UseVisualStyleBackColor = true;
            this.rbFile.CheckedChanged += new System.EventHandler(this.rbFile_CheckedChanged);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.buttonok_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // rbTEXT
            // 
            resources.ApplyResources(this.rbTEXT, "TEXT");
            this.rbTEXT.Name = "TEXT";
            this.rbTEXT.TabStop = true;
            this.rbTEXT.UseVisualStyleBackColor = true;
            this.rbTEXT.CheckedChanged += new System.EventHandler(this.rbTEXT_CheckedChanged);
            // 
            // rbRTF
            // 
            resources.ApplyResources(this.rbRTF, "RTF");
            this.rbRTF.Name = "RTF";
            this.rbRTF.TabStop = true;
            this.rbRTF.UseVisualStyleBackColor = true;
            this.rbRTF.CheckedChanged += new System.EventHandler(this.rbRTF_CheckedChanged);
            // 
            // rbHTML
            // 
            resources.ApplyResources(this.rbHTML, "HTML");
            this.rbHTML.Name = "HTML";
            this.rbHTML.TabStop = true;
            this.rbHTML.UseVisualStyleBackColor = true;
            this.rbHTML.CheckedChanged += new System.EventHandler(this.rbHTML_CheckedChanged);
            // 
            // ExportContact(Form)
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightCyan;
            this.Controls.Add(this.rbHTML);
            this.Controls.Add(this.rbRTF);
            this.Controls.Add(this.rbTEXT);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.rbFile);
            this.Controls.Add(this.rbOL);
            this.Controls.Add(this.rbPst);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            HelpButton = true;
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "ExportContact";
            Opacity = 0.98;
            ShowInTaskbar = false;
            Load += new System.EventHandler(this.ExportvCard_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
