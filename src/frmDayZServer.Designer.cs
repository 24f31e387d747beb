namespace DayZLast_Server
{
    partial class frmDayZServer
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
            if (disposing && (watcher != null))
            {
                watcher.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DayZLast_Server.frmDayZServer));
            this.btnSetFileInfo = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCopyIP = new System.Windows.Forms.Button();
            this.btnSetServer = new System.Windows.Forms.Button();
            this.lblFileNamePath = new System.Windows.Forms.Label();
            this.lblServerIP = new System.Windows.Forms.Label();
            this.lblServerName = new System.Windows.Forms.Label();
            this.btnCopyServer = new System.Windows.Forms.Button();
            this.lblTimeStamp = new System.Windows.Forms.Label();
            this.btnDonate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnSetFileInfo
            // 
            this.btnSetFileInfo.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetFileInfo.Location = new System.Drawing.Point(9, 76);
            this.btnSetFileInfo.Name = "btnSetFileInfo";
            this.btnSetFileInfo.Size = new System.Drawing.Size(95, 25);
            this.btnSetFileInfo.TabIndex = 0;
            this.btnSetFileInfo.Text = "Set &File Info";
            this.btnSetFileInfo.UseVisualStyleBackColor = true;
            this.btnSetFileInfo.Click += new System.EventHandler(this.btnSetFileInfo_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(413, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCopyIP
            // 
            this.btnCopyIP.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopyIP.Location = new System.Drawing.Point(211, 76);
            this.btnCopyIP.Name = "btnCopyIP";
            this.btnCopyIP.Size = new System.Drawing.Size(95, 25);
            this.btnCopyIP.TabIndex = 4;
            this.btnCopyIP.Text = "Copy &IP";
            this.btnCopyIP.UseVisualStyleBackColor = true;
            this.btnCopyIP.Click += new System.EventHandler(this.btnCopyIP_Click);
            // 
            // btnSetServer
            // 
            this.btnSetServer.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetServer.Location = new System.Drawing.Point(110, 76);
            this.btnSetServer.Name = "btnSetServer";
            this.btnSetServer.Size = new System.Drawing.Size(95, 25);
            this.btnSetServer.TabIndex = 5;
            this.btnSetServer.Text = "&Set Server";
            this.btnSetServer.UseVisualStyleBackColor = true;
            this.btnSetServer.Click += new System.EventHandler(this.btnSetServer_Click);
            // 
            // lblFileNamePath
            // 
            this.lblFileNamePath.AutoSize = true;
            this.lblFileNamePath.Location = new System.Drawing.Point(12, 9);
            this.lblFileNamePath.Name = "lblFileNamePath";
            this.lblFileNamePath.Size = new System.Drawing.Size(59, 13);
            this.lblFileNamePath.TabIndex = 6;
            this.lblFileNamePath.Text = "No File Set";
            // 
            // lblServerIP
            // 
            this.lblServerIP.AutoSize = true;
            this.lblServerIP.Location = new System.Drawing.Point(12, 39);
            this.lblServerIP.Name = "lblServerIP";
            this.lblServerIP.Size = new System.Drawing.Size(73, 13);
            this.lblServerIP.TabIndex = 7;
            this.lblServerIP.Text = "Server IP:Port";
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.Location = new System.Drawing.Point(12, 56);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(69, 13);
            this.lblServerName.TabIndex = 8;
            this.lblServerName.Text = "Server Name";
            // 
            // btnCopyServer
            // 
            this.btnCopyServer.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopyServer.Location = new System.Drawing.Point(312, 76);
            this.btnCopyServer.Name = "btnCopyServer";
            this.btnCopyServer.Size = new System.Drawing.Size(95, 25);
            this.btnCopyServer.TabIndex = 9;
            this.btnCopyServer.Text = "Copy Ser&ver";
            this.btnCopyServer.UseVisualStyleBackColor = true;
            this.btnCopyServer.Click += new System.EventHandler(this.btnCopyServer_Click);
            // 
            // lblTimeStamp
            // 
            this.lblTimeStamp.AutoSize = true;
            this.lblTimeStamp.Location = new System.Drawing.Point(12, 24);
            this.lblTimeStamp.Name = "lblTimeStamp";
            this.lblTimeStamp.Size = new System.Drawing.Size(59, 13);
            this.lblTimeStamp.TabIndex = 10;
            this.lblTimeStamp.Text = "No File Set";
            // 
            // btnDonate
            // 
            this.btnDonate.Location = new System.Drawing.Point(13, 105);
            this.btnDonate.Name = "btnDonate";
            this.btnDonate.Size = new System.Drawing.Size(491, 23);
            this.btnDonate.TabIndex = 11;
            this.btnDonate.Text = "Donate - donate@sample-author.example";
            this.btnDonate.UseVisualStyleBackColor = true;
            this.btnDonate.Click += new System.EventHandler(this.btnDonate_Click);
            // 
            // frmDayZServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 140);
            this.Controls.Add(this.btnDonate);
            this.Controls.Add(this.lblTimeStamp);
            this.Controls.Add(this.btnCopyServer);
            this.Controls.Add(this.lblServerName);
            this.Controls.Add(this.lblServerIP);
            this.Controls.Add(this.lblFileNamePath);
            this.Controls.Add(this.btnSetServer);
            this.Controls.Add(this.btnCopyIP);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSetFileInfo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDayZServer";
            this.Text = "DayZ Server by J. Sample -- info@sample-author.example";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSetFileInfo;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnCopyIP;
        private System.Windows.Forms.Button btnSetServer;
        private System.Windows.Forms.Label lblFileNamePath;
        private System.Windows.Forms.Label lblServerIP;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.Button btnCopyServer;
        private System.Windows.Forms.Label lblTimeStamp;
        private System.Windows.Forms.Button btnDonate;
    }
}
