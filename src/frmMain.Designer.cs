namespace DrasaNex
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

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cerberusButton = new System.Windows.Forms.Button();
            this.rt50Button = new System.Windows.Forms.Button();
            this.fipButton = new System.Windows.Forms.Button();
            this.mx9000Button = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(284, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for Updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // cerberusButton
            // 
            this.cerberusButton.Location = new System.Drawing.Point(12, 30);
            this.cerberusButton.Name = "cerberusButton";
            this.cerberusButton.Size = new System.Drawing.Size(260, 28);
            this.cerberusButton.TabIndex = 1;
            this.cerberusButton.Text = "Edge Sensor (Cerberus)";
            this.cerberusButton.UseVisualStyleBackColor = true;
            this.cerberusButton.Click += new System.EventHandler(this.cerberusButton_Click);
            // 
            // rt50Button
            // 
            this.rt50Button.Location = new System.Drawing.Point(12, 62);
            this.rt50Button.Name = "rt50Button";
            this.rt50Button.Size = new System.Drawing.Size(260, 28);
            this.rt50Button.TabIndex = 2;
            this.rt50Button.Text = "RT50";
            this.rt50Button.UseVisualStyleBackColor = true;
            this.rt50Button.Click += new System.EventHandler(this.rt50Button_Click);
            // 
            // fipButton
            // 
            this.fipButton.Location = new System.Drawing.Point(12, 94);
            this.fipButton.Name = "fipButton";
            this.fipButton.Size = new System.Drawing.Size(260, 28);
            this.fipButton.TabIndex = 3;
            this.fipButton.Text = "FIP";
            this.fipButton.UseVisualStyleBackColor = true;
            this.fipButton.Click += new System.EventHandler(this.fipButton_Click);
            // 
            // mx9000Button
            // 
            this.mx9000Button.Location = new System.Drawing.Point(12, 126);
            this.mx9000Button.Name = "mx9000Button";
            this.mx9000Button.Size = new System.Drawing.Size(260, 28);
            this.mx9000Button.TabIndex = 4;
            this.mx9000Button.Text = "MX9000";
            this.mx9000Button.UseVisualStyleBackColor = true;
            this.mx9000Button.Click += new System.EventHandler(this.mx9000Button_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 166);
            this.Controls.Add(this.mx9000Button);
            this.Controls.Add(this.fipButton);
            this.Controls.Add(this.rt50Button);
            this.Controls.Add(this.cerberusButton);
            this.Controls.Add(this.menuStrip1);
            this.Icon = global::DrasaNex.Properties.Resources.awicon;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DrasaNex Toolkit";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.Button cerberusButton;
        private System.Windows.Forms.Button rt50Button;
        private System.Windows.Forms.Button fipButton;
        private System.Windows.Forms.Button mx9000Button;
    }
}
