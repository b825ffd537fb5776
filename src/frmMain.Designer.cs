namespace LiveSpacesPhotoAlbumPlugin
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblLiveSpace = new System.Windows.Forms.Label();
            this.cbSpace = new System.Windows.Forms.ComboBox();
            this.btnLoadAlbums = new System.Windows.Forms.Button();
            this.picBusy = new System.Windows.Forms.PictureBox();
            this.cbAlbums = new System.Windows.Forms.ComboBox();
            this.lblAvailAlbums = new System.Windows.Forms.Label();
            this.btnLoadPics = new System.Windows.Forms.Button();
            this.lblPictures = new System.Windows.Forms.Label();
            this.lvPictures = new System.Windows.Forms.ListView();
            this.picMain = new System.Windows.Forms.PictureBox();
            this.btnEmbed = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picBusy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            this.SuspendLayout();
            // 
            // btnInsert
            // 
            this.btnInsert.Enabled = false;
            this.btnInsert.Location = new System.Drawing.Point(474, 448);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 23);
            this.btnInsert.TabIndex = 0;
            this.btnInsert.Text = "&Insert";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(561, 448);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblLiveSpace
            // 
            this.lblLiveSpace.AutoSize = true;
            this.lblLiveSpace.Location = new System.Drawing.Point(13, 13);
            this.lblLiveSpace.Name = "lblLiveSpace";
            this.lblLiveSpace.Size = new System.Drawing.Size(111, 13);
            this.lblLiveSpace.TabIndex = 2;
            this.lblLiveSpace.Text = "Windows Live Space:";
            // 
            // cbSpace
            // 
            this.cbSpace.FormattingEnabled = true;
            this.cbSpace.Location = new System.Drawing.Point(130, 10);
            this.cbSpace.Name = "cbSpace";
            this.cbSpace.Size = new System.Drawing.Size(311, 21);
            this.cbSpace.TabIndex = 3;
            // 
            // btnLoadAlbums
            // 
            this.btnLoadAlbums.Location = new System.Drawing.Point(459, 10);
            this.btnLoadAlbums.Name = "btnLoadAlbums";
            this.btnLoadAlbums.Size = new System.Drawing.Size(176, 23);
            this.btnLoadAlbums.TabIndex = 4;
            this.btnLoadAlbums.Text = "&Load Albums";
            this.btnLoadAlbums.UseVisualStyleBackColor = true;
            this.btnLoadAlbums.Click += new System.EventHandler(this.btnLoadAlbums_Click);
            // 
            // picBusy
            // 
            this.picBusy.Image = ((System.Drawing.Image)(resources.GetObject("picBusy.Image")));
            this.picBusy.Location = new System.Drawing.Point(320, 215);
            this.picBusy.Name = "picBusy";
            this.picBusy.Size = new System.Drawing.Size(32, 32);
            this.picBusy.TabIndex = 5;
            this.picBusy.TabStop = false;
            this.picBusy.Visible = false;
            // 
            // cbAlbums
            // 
            this.cbAlbums.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlbums.Enabled = false;
            this.cbAlbums.FormattingEnabled = true;
            this.cbAlbums.Location = new System.Drawing.Point(130, 48);
            this.cbAlbums.Name = "cbAlbums";
            this.cbAlbums.Size = new System.Drawing.Size(311, 21);
            this.cbAlbums.TabIndex = 6;
            this.cbAlbums.SelectedIndexChanged += new System.EventHandler(this.cbAlbums_SelectedIndexChanged);
            // 
            // lblAvailAlbums
            // 
            this.lblAvailAlbums.AutoSize = true;
            this.lblAvailAlbums.Enabled = false;
            this.lblAvailAlbums.Location = new System.Drawing.Point(13, 53);
            this.lblAvailAlbums.Name = "lblAvailAlbums";
            this.lblAvailAlbums.Size = new System.Drawing.Size(89, 13);
            this.lblAvailAlbums.TabIndex = 7;
            this.lblAvailAlbums.Text = "Available albums:";
            // 
            // btnLoadPics
            // 
            this.btnLoadPics.Enabled = false;
            this.btnLoadPics.Location = new System.Drawing.Point(459, 47);
            this.btnLoadPics.Name = "btnLoadPics";
            this.btnLoadPics.Size = new System.Drawing.Size(176, 23);
            this.btnLoadPics.TabIndex = 8;
            this.btnLoadPics.Text = "Load Pictures";
            this.btnLoadPics.UseVisualStyleBackColor = true;
            this.btnLoadPics.Click += new System.EventHandler(this.btnLoadPics_Click);
            // 
            // lblPictures
            // 
            this.lblPictures.AutoSize = true;
            this.lblPictures.Enabled = false;
            this.lblPictures.Location = new System.Drawing.Point(13, 85);
            this.lblPictures.Name = "lblPictures";
            this.lblPictures.Size = new System.Drawing.Size(48, 13);
            this.lblPictures.TabIndex = 9;
            this.lblPictures.Text = "Pictures:";
            // 
            // lvPictures
            // 
            this.lvPictures.Enabled = false;
            this.lvPictures.Location = new System.Drawing.Point(12, 101);
            this.lvPictures.Name = "lvPictures";
            this.lvPictures.Size = new System.Drawing.Size(180, 370);
            this.lvPictures.TabIndex = 10;
            this.lvPictures.UseCompatibleStateImageBehavior = false;
            this.lvPictures.View = System.Windows.Forms.View.List;
            this.lvPictures.SelectedIndexChanged += new System.EventHandler(this.lvPictures_SelectedIndexChanged);
            // 
            // picMain
            // 
            this.picMain.Location = new System.Drawing.Point(198, 101);
            this.picMain.Name = "picMain";
            this.picMain.Size = new System.Drawing.Size(437, 329);
            this.picMain.TabIndex = 11;
            this.picMain.TabStop = false;
            this.picMain.Visible = false;
            // 
            // btnEmbed
            // 
            this.btnEmbed.Enabled = false;
            this.btnEmbed.Location = new System.Drawing.Point(375, 448);
            this.btnEmbed.Name = "btnEmbed";
            this.btnEmbed.Size = new System.Drawing.Size(93, 23);
            this.btnEmbed.TabIndex = 12;
            this.btnEmbed.Text = "Embed Album";
            this.btnEmbed.UseVisualStyleBackColor = true;
            this.btnEmbed.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // frmMain
            // 
            this.AcceptButton = this.btnInsert;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(655, 483);
            this.Controls.Add(this.btnEmbed);
            this.Controls.Add(this.picMain);
            this.Controls.Add(this.lvPictures);
            this.Controls.Add(this.lblPictures);
            this.Controls.Add(this.btnLoadPics);
            this.Controls.Add(this.lblAvailAlbums);
            this.Controls.Add(this.cbAlbums);
            this.Controls.Add(this.picBusy);
            this.Controls.Add(this.btnLoadAlbums);
            this.Controls.Add(this.cbSpace);
            this.Controls.Add(this.lblLiveSpace);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnInsert);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Insert Photo From Live Spaces";
            ((System.ComponentModel.ISupportInitialize)(this.picBusy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblLiveSpace;
        private System.Windows.Forms.ComboBox cbSpace;
        private System.Windows.Forms.Button btnLoadAlbums;
        private System.Windows.Forms.PictureBox picBusy;
        private System.Windows.Forms.ComboBox cbAlbums;
        private System.Windows.Forms.Label lblAvailAlbums;
        private System.Windows.Forms.Button btnLoadPics;
        private System.Windows.Forms.Label lblPictures;
        private System.Windows.Forms.ListView lvPictures;
        private System.Windows.Forms.PictureBox picMain;
        private System.Windows.Forms.Button btnEmbed;
        private System.Threading.Thread GetAlbums;
        private System.Threading.Thread GetPictures;
        private System.Threading.Thread LoadPicture;
    }
}
