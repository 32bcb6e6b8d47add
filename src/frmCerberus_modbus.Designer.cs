namespace DrasaNex
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class frmCerberus_modbus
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
            this.setbtn = new System.Windows.Forms.Button();
            this.mb_slaved_id_txt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.status_txt = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // setbtn
            // 
            this.setbtn.Location = new System.Drawing.Point(155, 32);
            this.setbtn.Name = "setbtn";
            this.setbtn.Size = new System.Drawing.Size(65, 23);
            this.setbtn.TabIndex = 4;
            this.setbtn.Text = "Set";
            this.setbtn.UseVisualStyleBackColor = true;
            this.setbtn.Click += new System.EventHandler(this.setbtn_Click);
            // 
            // mb_slaved_id_txt
            // 
            this.mb_slaved_id_txt.Location = new System.Drawing.Point(117, 6);
            this.mb_slaved_id_txt.MaxLength = 19;
            this.mb_slaved_id_txt.Name = "mb_slaved_id_txt";
            this.mb_slaved_id_txt.Size = new System.Drawing.Size(103, 20);
            this.mb_slaved_id_txt.TabIndex = 7;
            this.mb_slaved_id_txt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Slave ID";
            // 
            // status_txt
            // 
            this.status_txt.AutoSize = true;
            this.status_txt.Location = new System.Drawing.Point(2, 42);
            this.status_txt.Name = "status_txt";
            this.status_txt.Size = new System.Drawing.Size(37, 13);
            this.status_txt.TabIndex = 8;
            this.status_txt.Text = "Status";
            this.status_txt.Visible = false;
            // 
            // frmCerberus_modbus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(234, 64);
            this.Controls.Add(this.status_txt);
            this.Controls.Add(this.mb_slaved_id_txt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.setbtn);
            this.Name = "frmCerberus_modbus";
            this.Text = "Modbus Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCerberus_modbus_FormClosing);            
            this.Shown += new System.EventHandler(this.frmCerberus_modbus_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button setbtn;
        private System.Windows.Forms.TextBox mb_slaved_id_txt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label status_txt;
    }
}
