/*
 * Shows an about box whose labels are filled in the constructor after InitializeComponent, so the
 * run-time values replace the designer's placeholder text.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace DrasaNex
{
    public class frmAbout : Form
    {

        private IContainer components;

        Label copyright;
        Label version;
        PictureBox logo;
        Label osversion;
        Label netversion;

        public frmAbout()
        {
            InitializeComponent();
            logo.Image = Properties.Resources.VellaTia;
            Icon = Properties.Resources.mirotro;
            version.Text = ProductName;
            version.Text += " " + ProductVersion;
            // Drops each occurrence of "NT " from the operating system description the runtime
            // reports.
            osversion.Text = Environment.OSVersion.ToString().Replace("NT ", "");
            // Appends to the caption set in InitializeComponent, so the label shows that caption
            // followed by the running runtime's version.
            netversion.Text += Environment.Version.ToString();
            copyright.Text = "© 2009-" + DateTime.Now.Year.ToString() + " SolleLor Company";
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAbout));
            copyright = new Label();
            version = new Label();
            logo = new PictureBox();
            osversion = new Label();
            netversion = new Label();
            ((ISupportInitialize)(logo)).BeginInit();
            SuspendLayout();
            // 
            // copyright
            // 
            copyright.AutoSize = true;
            copyright.Location = new System.Drawing.Point(12, 31);
            copyright.Name = "copyright";
            copyright.Size = new System.Drawing.Size(189, 13);
            copyright.TabIndex = 1;
            copyright.Text = "© 2009-2016 FenleTec Telemetry Inc.";
            // 
            // version
            // 
            version.AutoSize = true;
            version.Location = new System.Drawing.Point(12, 9);
            version.Name = "version";
            version.Size = new System.Drawing.Size(129, 13);
            version.TabIndex = 0;
            version.Text = "FenleTec Toolkit Version ";
            // 
            // logo
            // 
            logo.Image = Properties.Resources.VellaTia;
            logo.Location = new System.Drawing.Point(218, 9);
            logo.Name = "logo";
            logo.Size = new System.Drawing.Size(165, 57);
            logo.SizeMode = PictureBoxSizeMode.StretchImage;
            logo.TabIndex = 6;
            logo.TabStop = false;
            // 
            // osversion
            // 
            osversion.AutoSize = true;
            osversion.Location = new System.Drawing.Point(12, 53);
            osversion.Name = "osversion";
            osversion.Size = new System.Drawing.Size(0, 13);
            osversion.TabIndex = 2;
            // 
            // netversion
            // 
            netversion.AutoSize = true;
            netversion.Location = new System.Drawing.Point(12, 75);
            netversion.Name = "netversion";
            netversion.Size = new System.Drawing.Size(136, 13);
            netversion.TabIndex = 3;
            netversion.Text = "Microsoft .NET Framework ";
            // 
            // frmAbout
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(395, 93);
            this.Controls.Add(this.netversion);
            this.Controls.Add(this.osversion);
            this.Controls.Add(this.logo);
            this.Controls.Add(this.version);
            this.Controls.Add(this.copyright);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "frmAbout";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "About SolleLor Toolkit";
            ((ISupportInitialize)(logo)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
