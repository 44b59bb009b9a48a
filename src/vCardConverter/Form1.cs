using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AboutDialogs;

namespace vCardConverter
{
	/// <summary>
	/// The main window: loads the vCards of a folder, lists them, and opens Export and About.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.Button btnAbout;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.DataGridViewImageColumn Photo;

		/// <summary>
		/// Every card loaded so far, one entry a card; empty, never null, before any load.
		/// </summary>
		internal List<vCardLinkList> vCardAll = new List<vCardLinkList>();

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The licence check: asks the vendor's activation server whether this machine is
		/// activated.
		/// </summary>
		public bool validate_software_activation()
		{
			return ActivationServer.ActivationClient.IsActivated(Environment.MachineName);
		}

		/// <summary>
		/// Reads every card of every .vcf file in the folder and its subfolders into vCardAll,
		/// while SearchvCardFile shows, then lists them.
		/// </summary>
		internal void LoadFolder(string folder)
		{
			SearchvCardFile search = new SearchvCardFile();
			search.Show(this);
			search.Refresh();
			foreach (string file in Directory.GetFiles(folder, "*.vcf", SearchOption.AllDirectories))
			{
				foreach (vCard card in vCard.Parse(File.ReadAllText(file)))
				{
					vCardAll.Add(ToLinkList(card, file));
				}
			}
			search.Close();
			dataGridView1.DataSource = null;
			dataGridView1.DataSource = vCardAll;
		}

		/// <summary>
		/// Maps a card onto the fields that the export reads.
		/// </summary>
		private static vCardLinkList ToLinkList(vCard card, string file)
		{
			vCardLinkList link = new vCardLinkList();
			link.strfilepath = file;
			foreach (Item item in card.Items.Get("N"))
			{
				string[] n = Fields(item, 4);
				link.strPLast = n[0];
				link.strPFirst = n[1];
				link.strPMiddle = n[2];
				link.strPTitle = n[3];
			}
			link.strPDisplay = link.SName = Value(card, "FN");
			link.strPNickname = Value(card, "NICKNAME");
			link.strPBirthday = Value(card, "BDAY");
			link.strPEmail = new List<string>();
			foreach (EmailAddress email in card.EmailAddresses)
			{
				link.strPEmail.Add(email.Email);
			}
			link.SEmail = link.strPEmail.Count > 0 ? link.strPEmail[0] : null;
			foreach (Item item in card.Items.Get("ADR"))
			{
				// ADR: post office box;extended;street;city;state;postal code;country
				string[] adr = Fields(item, 7);
				string[] types = item.GetTypes();
				if (Array.IndexOf(types, "HOME") >= 0)
				{
					link.strHStreet = adr[2];
					link.strHCity = adr[3];
					link.strHState = adr[4];
					link.strHZipcode = adr[5];
					link.strHCountry = adr[6];
				}
				if (Array.IndexOf(types, "WORK") >= 0)
				{
					link.strWStreet = adr[2];
					link.strWCity = adr[3];
					link.strWState = adr[4];
					link.strWZipcode = adr[5];
					link.strWCountry = adr[6];
				}
			}
			foreach (PhoneNumber number in card.PhoneNumbers)
			{
				PhoneNumberType_enum type = number.NumberType;
				if (type.HasFlag(PhoneNumberType_enum.Cell))
				{
					link.strHMobile = link.Smobile = number.Number;
				}
				else if (type.HasFlag(PhoneNumberType_enum.Pager))
				{
					link.strWPager = link.Spager = number.Number;
				}
				else if (type.HasFlag(PhoneNumberType_enum.Home))
				{
					if (type.HasFlag(PhoneNumberType_enum.Fax))
					{
						link.strHFax = number.Number;
					}
					else
					{
						link.strHPhone = link.Shomephone = number.Number;
					}
				}
				else if (type.HasFlag(PhoneNumberType_enum.Work))
				{
					if (type.HasFlag(PhoneNumberType_enum.Fax))
					{
						link.strWFax = link.SBusinessFax = number.Number;
					}
					else
					{
						link.strWPhone = link.Sbusinessphone = number.Number;
					}
				}
			}
			foreach (Item item in card.Items.Get("URL"))
			{
				string[] types = item.GetTypes();
				if (Array.IndexOf(types, "WORK") >= 0)
				{
					link.strWWebpage = link.SBusinesswebpage = Unescape(item.Value);
				}
				else if (Array.IndexOf(types, "HOME") >= 0 || types.Length == 0)
				{
					link.strHWebpage = link.Spersonalwebpage = Unescape(item.Value);
				}
			}
			foreach (Item item in card.Items.Get("ORG"))
			{
				string[] org = Fields(item, 2);
				link.strWCompanyName = link.SCompanyName = org[0];
				link.strWDepartment = link.SDepartment = org[1];
			}
			link.strWJobtitle = link.SJobtitle = Value(card, "TITLE");
			link.strNotes = Value(card, "NOTE");
			foreach (Item item in card.Items.Get("PHOTO"))
			{
				// A photo given as a link rather than as base64 data is passed over.
				try
				{
					link.Photo = Image.FromStream(new MemoryStream(Convert.FromBase64String(item.Value)));
				}
				catch { }
			}
			return link;
		}

		/// <summary>
		/// The unescaped value of the card's first item with the name; null when it has none.
		/// </summary>
		private static string Value(vCard card, string name)
		{
			Item[] items = card.Items.Get(name);
			return items.Length > 0 ? Unescape(items[0].Value) : null;
		}

		/// <summary>
		/// Splits a structured value such as N or ADR at its unescaped ';' into count fields,
		/// "" for each that is missing.
		/// </summary>
		private static string[] Fields(Item item, int count)
		{
			string[] parts = Regex.Split(item.Value, @"(?<!\\);");
			string[] fields = new string[count];
			for (int i = 0; i < count; i++)
			{
				fields[i] = i < parts.Length ? Unescape(parts[i]) : "";
			}
			return fields;
		}

		/// <summary>
		/// Undoes the vCard 3.0 escapes: "\," "\;" "\\" and "\n" for a line break.
		/// </summary>
		private static string Unescape(string value)
		{
			return Regex.Replace(value, @"\\([\\,;nN])", m => m.Groups[1].Value.ToUpperInvariant() == "N" ? Environment.NewLine : m.Groups[1].Value);
		}

		private void btnLoad_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				LoadFolder(dialog.SelectedPath);
			}
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			using (ExportvCard export = new ExportvCard())
			{
				export.vCardAll = vCardAll;
				export.ShowDialog(this);
			}
		}

		private void btnAbout_Click(object sender, EventArgs e)
		{
			using (AboutForm about = new AboutForm())
			{
				about.ShowDialog(this);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.btnAbout = new System.Windows.Forms.Button();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.Photo = new System.Windows.Forms.DataGridViewImageColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnLoad
			// 
			this.btnLoad.Location = new System.Drawing.Point(12, 12);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(100, 23);
			this.btnLoad.TabIndex = 0;
			this.btnLoad.Text = "Load vCards";
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// btnExport
			// 
			this.btnExport.Location = new System.Drawing.Point(118, 12);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(100, 23);
			this.btnExport.TabIndex = 1;
			this.btnExport.Text = "Export";
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// btnAbout
			// 
			this.btnAbout.Location = new System.Drawing.Point(224, 12);
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.Size = new System.Drawing.Size(100, 23);
			this.btnAbout.TabIndex = 2;
			this.btnAbout.Text = "About";
			this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Photo});
			this.dataGridView1.Location = new System.Drawing.Point(12, 41);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.Size = new System.Drawing.Size(760, 408);
			this.dataGridView1.TabIndex = 3;
			// 
			// Photo
			// 
			this.Photo.DataPropertyName = "Photo";
			this.Photo.HeaderText = "Photo";
			this.Photo.Name = "Photo";
			this.Photo.ReadOnly = true;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 461);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.btnAbout);
			this.Controls.Add(this.btnExport);
			this.Controls.Add(this.btnLoad);
			this.Name = "Form1";
			this.Text = "vCard Converter";
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
