using System.Windows.Forms;
using System.Drawing;

namespace vCardConverter
{
	/// <summary>
	/// Summary description for SearchvCardFile.
	/// </summary>
	public class SearchvCardFile : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblSDF;

		public SearchvCardFile()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not from the finalizer, when
			// they may already be collected.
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
          this.lblSDF = new System.Windows.Forms.Label();
          this.SuspendLayout();
          // 
          // lblSDF
          // 
          this.lblSDF.AutoSize = true;
          this.lblSDF.Location = new System.Drawing.Point(32, 40);
          this.lblSDF.Name = "lblSDF";
          this.lblSDF.Size = new System.Drawing.Size(35, 13);
          this.lblSDF.TabIndex = 0;
          this.lblSDF.Text = "lblSDF";
          // 
          // SearchvCardFile
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(576, 386);
          this.Controls.Add(this.lblSDF);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
          this.Name = "SearchvCardFile";
          this.Text = "Search vCard File";
          this.ResumeLayout(false);
          this.PerformLayout();

		}
		#endregion
	}
}
