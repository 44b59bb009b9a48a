namespace AboutDialogs
{
    internal partial class AboutForm
    {
        /// <summary>
        ///  Wymagane zmienne projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        ///  Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        ///  jej zawartości w edytorze kodu.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.productLabel = new System.Windows.Forms.Label();
            this.subtitleLabel = new System.Windows.Forms.Label();
            this.infoLabel = new System.Windows.Forms.Label();
            this.firstCaptionLabel = new System.Windows.Forms.Label();
            this.firstLinkLabel = new System.Windows.Forms.LinkLabel();
            this.secondCaptionLabel = new System.Windows.Forms.Label();
            this.secondLinkLabel = new System.Windows.Forms.LinkLabel();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.noticeLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.thirdCaptionLabel = new System.Windows.Forms.Label();
            this.thirdLinkLabel = new System.Windows.Forms.LinkLabel();
            this.fourthCaptionLabel = new System.Windows.Forms.Label();
            this.fourthLinkLabel = new System.Windows.Forms.LinkLabel();
            this.licenseStatusLabel = new System.Windows.Forms.Label();
            this.bannerPictureBox = new System.Windows.Forms.PictureBox();
            this.bottomLinkLabel = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bannerPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // productLabel
            // 
            this.productLabel.AutoSize = true;
            this.productLabel.Font = new System.Drawing.Font(StringTable.LookupStrings.Get(4052), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.productLabel.Location = new System.Drawing.Point(72, 99);
            this.productLabel.Name = StringTable.LookupStrings.Get(3764);
            this.productLabel.Size = new System.Drawing.Size(180, 16);
            this.productLabel.TabIndex = 0;
            this.productLabel.Text = StringTable.LookupStrings.Get(4096);
            // 
            // subtitleLabel
            // 
            this.subtitleLabel.AutoSize = true;
            this.subtitleLabel.Font = new System.Drawing.Font(StringTable.LookupStrings.Get(4052), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.subtitleLabel.Location = new System.Drawing.Point(72, 122);
            this.subtitleLabel.Name = StringTable.LookupStrings.Get(4148);
            this.subtitleLabel.Size = new System.Drawing.Size(48, 13);
            this.subtitleLabel.TabIndex = 1;
            this.subtitleLabel.Text = StringTable.LookupStrings.Get(4164);
            // 
            // infoLabel
            // 
            this.infoLabel.AutoSize = true;
            this.infoLabel.Location = new System.Drawing.Point(248, 122);
            this.infoLabel.Name = StringTable.LookupStrings.Get(4182);
            this.infoLabel.Size = new System.Drawing.Size(211, 13);
            this.infoLabel.TabIndex = 3;
            this.infoLabel.Text = StringTable.LookupStrings.Get(4198);
            // 
            // firstCaptionLabel
            // 
            this.firstCaptionLabel.AutoSize = true;
            this.firstCaptionLabel.Location = new System.Drawing.Point(12, 165);
            this.firstCaptionLabel.Name = StringTable.LookupStrings.Get(4290);
            this.firstCaptionLabel.Size = new System.Drawing.Size(71, 13);
            this.firstCaptionLabel.TabIndex = 4;
            this.firstCaptionLabel.Text = StringTable.LookupStrings.Get(4306);
            // 
            // firstLinkLabel
            // 
            this.firstLinkLabel.AutoSize = true;
            this.firstLinkLabel.Location = new System.Drawing.Point(114, 165);
            this.firstLinkLabel.Name = StringTable.LookupStrings.Get(4338);
            this.firstLinkLabel.Size = new System.Drawing.Size(226, 13);
            this.firstLinkLabel.TabIndex = 5;
            this.firstLinkLabel.TabStop = true;
            this.firstLinkLabel.Text = StringTable.LookupStrings.Get(4362);
            this.firstLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.FirstLinkLabel_LinkClicked);
            // 
            // secondCaptionLabel
            // 
            this.secondCaptionLabel.AutoSize = true;
            this.secondCaptionLabel.Location = new System.Drawing.Point(12, 191);
            this.secondCaptionLabel.Name = StringTable.LookupStrings.Get(4454);
            this.secondCaptionLabel.Size = new System.Drawing.Size(90, 13);
            this.secondCaptionLabel.TabIndex = 6;
            this.secondCaptionLabel.Text = StringTable.LookupStrings.Get(4470);
            // 
            // secondLinkLabel
            // 
            this.secondLinkLabel.AutoSize = true;
            this.secondLinkLabel.Location = new System.Drawing.Point(114, 191);
            this.secondLinkLabel.Name = StringTable.LookupStrings.Get(4508);
            this.secondLinkLabel.Size = new System.Drawing.Size(142, 13);
            this.secondLinkLabel.TabIndex = 7;
            this.secondLinkLabel.TabStop = true;
            this.secondLinkLabel.Text = StringTable.LookupStrings.Get(4532);
            this.secondLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SecondLinkLabel_LinkClicked);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Location = new System.Drawing.Point(12, 271);
            this.descriptionLabel.Name = StringTable.LookupStrings.Get(4590);
            this.descriptionLabel.Size = new System.Drawing.Size(416, 58);
            this.descriptionLabel.TabIndex = 8;
            this.descriptionLabel.Text = resources.GetString(StringTable.LookupStrings.Get(4606));
            // 
            // noticeLabel
            // 
            this.noticeLabel.AutoSize = true;
            this.noticeLabel.Location = new System.Drawing.Point(12, 331);
            this.noticeLabel.Name = StringTable.LookupStrings.Get(4632);
            this.noticeLabel.Size = new System.Drawing.Size(276, 13);
            this.noticeLabel.TabIndex = 9;
            this.noticeLabel.Text = StringTable.LookupStrings.Get(4648);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(181, 416);
            this.closeButton.Name = StringTable.LookupStrings.Get(3726);
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 10;
            this.closeButton.Text = StringTable.LookupStrings.Get(4766);
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // bottomLinkLabel
            // 
            this.bottomLinkLabel.AutoSize = true;
            this.bottomLinkLabel.Location = new System.Drawing.Point(12, 353);
            this.bottomLinkLabel.Name = StringTable.LookupStrings.Get(4774);
            this.bottomLinkLabel.Size = new System.Drawing.Size(124, 13);
            this.bottomLinkLabel.TabIndex = 11;
            this.bottomLinkLabel.TabStop = true;
            this.bottomLinkLabel.Text = StringTable.LookupStrings.Get(4798);
            this.bottomLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BottomLinkLabel_LinkClicked);
            // 
            // thirdCaptionLabel
            // 
            this.thirdCaptionLabel.AutoSize = true;
            this.thirdCaptionLabel.Location = new System.Drawing.Point(12, 216);
            this.thirdCaptionLabel.Name = StringTable.LookupStrings.Get(4848);
            this.thirdCaptionLabel.Size = new System.Drawing.Size(83, 13);
            this.thirdCaptionLabel.TabIndex = 15;
            this.thirdCaptionLabel.Text = StringTable.LookupStrings.Get(4864);
            // 
            // thirdLinkLabel
            // 
            this.thirdLinkLabel.AutoSize = true;
            this.thirdLinkLabel.Location = new System.Drawing.Point(114, 216);
            this.thirdLinkLabel.Name = StringTable.LookupStrings.Get(4900);
            this.thirdLinkLabel.Size = new System.Drawing.Size(156, 13);
            this.thirdLinkLabel.TabIndex = 16;
            this.thirdLinkLabel.TabStop = true;
            this.thirdLinkLabel.Text = StringTable.LookupStrings.Get(4924);
            this.thirdLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ThirdLinkLabel_LinkClicked);
            // 
            // fourthCaptionLabel
            // 
            this.fourthCaptionLabel.AutoSize = true;
            this.fourthCaptionLabel.Location = new System.Drawing.Point(12, 242);
            this.fourthCaptionLabel.Name = StringTable.LookupStrings.Get(4986);
            this.fourthCaptionLabel.Size = new System.Drawing.Size(82, 13);
            this.fourthCaptionLabel.TabIndex = 17;
            this.fourthCaptionLabel.Text = StringTable.LookupStrings.Get(5002);
            // 
            // fourthLinkLabel
            // 
            this.fourthLinkLabel.AutoSize = true;
            this.fourthLinkLabel.Location = new System.Drawing.Point(114, 242);
            this.fourthLinkLabel.Name = StringTable.LookupStrings.Get(5034);
            this.fourthLinkLabel.Size = new System.Drawing.Size(186, 13);
            this.fourthLinkLabel.TabIndex = 18;
            this.fourthLinkLabel.TabStop = true;
            this.fourthLinkLabel.Text = StringTable.LookupStrings.Get(5058);
            this.fourthLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.FourthLinkLabel_LinkClicked);
            // 
            // licenseStatusLabel
            // 
            this.licenseStatusLabel.AutoSize = true;
            this.licenseStatusLabel.Location = new System.Drawing.Point(12, 385);
            this.licenseStatusLabel.Name = StringTable.LookupStrings.Get(5134);
            this.licenseStatusLabel.Size = new System.Drawing.Size(41, 13);
            this.licenseStatusLabel.TabIndex = 19;
            this.licenseStatusLabel.Text = StringTable.LookupStrings.Get(5134);
            // 
            // bannerPictureBox
            // 
            this.bannerPictureBox.Image = global::vCardConverter.Properties.Resources.About;
            this.bannerPictureBox.Location = new System.Drawing.Point(0, 0);
            this.bannerPictureBox.Name = StringTable.LookupStrings.Get(5152);
            this.bannerPictureBox.Size = new System.Drawing.Size(465, 86);
            this.bannerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.bannerPictureBox.TabIndex = 14;
            this.bannerPictureBox.TabStop = false;
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 451);
            this.Controls.Add(this.licenseStatusLabel);
            this.Controls.Add(this.fourthLinkLabel);
            this.Controls.Add(this.fourthCaptionLabel);
            this.Controls.Add(this.thirdLinkLabel);
            this.Controls.Add(this.thirdCaptionLabel);
            this.Controls.Add(this.bannerPictureBox);
            this.Controls.Add(this.bottomLinkLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.noticeLabel);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.secondLinkLabel);
            this.Controls.Add(this.secondCaptionLabel);
            this.Controls.Add(this.firstLinkLabel);
            this.Controls.Add(this.firstCaptionLabel);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.subtitleLabel);
            this.Controls.Add(this.productLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.LookupStrings.Get(5178))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.LookupStrings.Get(5202);
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringTable.LookupStrings.Get(5202);
            this.Load += new System.EventHandler(this.AboutForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bannerPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label productLabel;
        private System.Windows.Forms.Label subtitleLabel;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Label firstCaptionLabel;
        private System.Windows.Forms.LinkLabel firstLinkLabel;
        private System.Windows.Forms.Label secondCaptionLabel;
        private System.Windows.Forms.LinkLabel secondLinkLabel;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Label noticeLabel;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.LinkLabel bottomLinkLabel;
        private System.Windows.Forms.PictureBox bannerPictureBox;
        private System.Windows.Forms.Label thirdCaptionLabel;
        private System.Windows.Forms.LinkLabel thirdLinkLabel;
        private System.Windows.Forms.Label fourthCaptionLabel;
        private System.Windows.Forms.LinkLabel fourthLinkLabel;
        private System.Windows.Forms.Label licenseStatusLabel;

        private string activationState = null;
    }
}
