/*
 * Asks for a passcode and, on a match, sets the owning form's suenbld flag and calls that form's
 * superuserSettingsToolStripMenuItem_Click handler directly before closing. Pressing Enter in the
 * text box runs the same check as the Enter button, and Cancel only closes. The owning form is
 * required in the constructor because both the flag and the handler live on it.
 */
#region Using Statements

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;

#endregion

namespace DrasaNex
{
    public class frmCustomLogin : Form
    {
        IContainer components;

        private readonly frmMX9000 theParent;

        Label lblpwd;
        TextBox password;
        Button btnLogin;
        Button btnCancel;
        Label lblpwdstatus;

        
        public frmCustomLogin(frmMX9000 parent)
        {
            InitializeComponent();
            theParent = parent;
        }
        void btnLogin_Click(object sender, EventArgs e)
        {
            // A wrong entry does nothing, and the dialog stays open. The passcode is the
            // application setting SuperuserPasscode, kept in the program's configuration file.
            if (password.Text == Properties.Settings.Default.SuperuserPasscode)
            {
                // The flag is set before the handler is called, so it is already in place while
                // the handler runs.
                theParent.suenbld = true;
                theParent.superuserSettingsToolStripMenuItem_Click(this, null);
                this.Close();
            }
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        void password_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Null event arguments are acceptable here because btnLogin_Click reads neither
                // argument.
                btnLogin_Click(this, null);
            }
        }

        void btnLogout_Click(object sender, EventArgs e)
        {
            theParent.suenbld = true;
            Close();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCustomLogin));
            this.lblpwd = new System.Windows.Forms.Label();
            this.password = new System.Windows.Forms.TextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblpwdstatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblpwd
            // 
            this.lblpwd.AutoSize = true;
            this.lblpwd.Location = new System.Drawing.Point(12, 9);
            this.lblpwd.Name = "lblpwd";
            this.lblpwd.Size = new System.Drawing.Size(56, 13);
            this.lblpwd.TabIndex = 0;
            this.lblpwd.Text = "Password:";
            // 
            // password
            // 
            this.password.Location = new System.Drawing.Point(74, 6);
            this.password.Name = "password";
            this.password.Size = new System.Drawing.Size(145, 20);
            this.password.TabIndex = 1;
            this.password.KeyPress += new KeyPressEventHandler(password_KeyPress);
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(17, 50);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(98, 23);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Text = "Enter";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(121, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // lblpwdstatus
            // 
            this.lblpwdstatus.Location = new System.Drawing.Point(74, 29);
            this.lblpwdstatus.Name = "lblpwdstatus";
            this.lblpwdstatus.Size = new System.Drawing.Size(145, 18);
            this.lblpwdstatus.TabIndex = 4;
            this.lblpwdstatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmCustomLogin
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(231, 81);
            this.Controls.Add(this.lblpwdstatus);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.password);
            this.Controls.Add(this.lblpwd);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "frmCustomLogin";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Enter Passcode";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
