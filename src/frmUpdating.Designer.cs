namespace DrasaNex
{
    partial class frmUpdating
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdating));
            this.updatingbar = new System.Windows.Forms.ProgressBar();
            this.lblupdating = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // updatingbar
            // 
            this.updatingbar.Location = new System.Drawing.Point(12, 8);
            this.updatingbar.Name = "updatingbar";
            this.updatingbar.Size = new System.Drawing.Size(309, 15);
            this.updatingbar.Step = 1;
            this.updatingbar.TabIndex = 0;
            // 
            // lblupdating
            // 
            this.lblupdating.Location = new System.Drawing.Point(12, 26);
            this.lblupdating.Name = "lblupdating";
            this.lblupdating.Size = new System.Drawing.Size(309, 30);
            this.lblupdating.TabIndex = 1;
            this.lblupdating.Text = "Checking for Updates. Please Wait...";
            this.lblupdating.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmUpdating
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(334, 68);
            this.Controls.Add(this.lblupdating);
            this.Controls.Add(this.updatingbar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(350, 106);
            this.MinimizeBox = false;
            this.Name = "frmUpdating";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Checking for Updates";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.frmUpdating_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        protected internal System.Windows.Forms.ProgressBar updatingbar;
        protected internal System.Windows.Forms.Label lblupdating;
    }
}
