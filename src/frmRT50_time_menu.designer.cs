namespace DrasaNex
{
    partial class frmRT50_time_menu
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRT50_time_menu));
            this.set_time_btn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.hour_b = new System.Windows.Forms.TextBox();
            this.Current_Time = new System.Windows.Forms.Label();
            this.pollingTimer_time = new System.Windows.Forms.Timer(this.components);
            this.Current_Date = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.minute_b = new System.Windows.Forms.TextBox();
            this.second_b = new System.Windows.Forms.TextBox();
            this.Year_b = new System.Windows.Forms.TextBox();
            this.Day_b = new System.Windows.Forms.TextBox();
            this.Month_b = new System.Windows.Forms.TextBox();
            this.set_date_btn = new System.Windows.Forms.Button();
            this.AMPM_dropdown = new System.Windows.Forms.ComboBox();
            this.SetToPC_b = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // set_time_btn
            // 
            this.set_time_btn.Location = new System.Drawing.Point(179, 50);
            this.set_time_btn.Name = "set_time_btn";
            this.set_time_btn.Size = new System.Drawing.Size(91, 23);
            this.set_time_btn.TabIndex = 3;
            this.set_time_btn.Text = "Set Time";
            this.set_time_btn.UseVisualStyleBackColor = true;
            this.set_time_btn.Click += new System.EventHandler(this.setbtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Current Time";
            // 
            // hour_b
            // 
            this.hour_b.Location = new System.Drawing.Point(15, 50);
            this.hour_b.MaxLength = 10;
            this.hour_b.Name = "hour_b";
            this.hour_b.Size = new System.Drawing.Size(33, 20);
            this.hour_b.TabIndex = 5;
            // 
            // Current_Time
            // 
            this.Current_Time.AutoSize = true;
            this.Current_Time.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Current_Time.Location = new System.Drawing.Point(10, 22);
            this.Current_Time.Name = "Current_Time";
            this.Current_Time.Size = new System.Drawing.Size(73, 25);
            this.Current_Time.TabIndex = 6;
            this.Current_Time.Text = "(Time)";
            // 
            // pollingTimer_time
            // 
            this.pollingTimer_time.Interval = 500;
            this.pollingTimer_time.Tick += new System.EventHandler(this.pollingTimer_time_Tick);
            // 
            // Current_Date
            // 
            this.Current_Date.AutoSize = true;
            this.Current_Date.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Current_Date.Location = new System.Drawing.Point(8, 98);
            this.Current_Date.Name = "Current_Date";
            this.Current_Date.Size = new System.Drawing.Size(71, 25);
            this.Current_Date.TabIndex = 8;
            this.Current_Date.Text = "(Date)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(134, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Current Date (MM/DD/YY)";
            // 
            // minute_b
            // 
            this.minute_b.Location = new System.Drawing.Point(54, 50);
            this.minute_b.MaxLength = 10;
            this.minute_b.Name = "minute_b";
            this.minute_b.Size = new System.Drawing.Size(33, 20);
            this.minute_b.TabIndex = 9;
            // 
            // second_b
            // 
            this.second_b.Location = new System.Drawing.Point(93, 50);
            this.second_b.MaxLength = 10;
            this.second_b.Name = "second_b";
            this.second_b.Size = new System.Drawing.Size(33, 20);
            this.second_b.TabIndex = 10;
            // 
            // Year_b
            // 
            this.Year_b.Location = new System.Drawing.Point(93, 126);
            this.Year_b.MaxLength = 10;
            this.Year_b.Name = "Year_b";
            this.Year_b.Size = new System.Drawing.Size(33, 20);
            this.Year_b.TabIndex = 14;
            // 
            // Day_b
            // 
            this.Day_b.Location = new System.Drawing.Point(54, 126);
            this.Day_b.MaxLength = 10;
            this.Day_b.Name = "Day_b";
            this.Day_b.Size = new System.Drawing.Size(33, 20);
            this.Day_b.TabIndex = 13;
            // 
            // Month_b
            // 
            this.Month_b.Location = new System.Drawing.Point(15, 126);
            this.Month_b.MaxLength = 10;
            this.Month_b.Name = "Month_b";
            this.Month_b.Size = new System.Drawing.Size(33, 20);
            this.Month_b.TabIndex = 12;
            // 
            // set_date_btn
            // 
            this.set_date_btn.Location = new System.Drawing.Point(179, 123);
            this.set_date_btn.Name = "set_date_btn";
            this.set_date_btn.Size = new System.Drawing.Size(91, 23);
            this.set_date_btn.TabIndex = 11;
            this.set_date_btn.Text = "Set Date";
            this.set_date_btn.UseVisualStyleBackColor = true;
            this.set_date_btn.Click += new System.EventHandler(this.set_date_btn_Click);
            // 
            // AMPM_dropdown
            // 
            this.AMPM_dropdown.FormattingEnabled = true;
            this.AMPM_dropdown.Items.AddRange(new object[] {
            "AM",
            "PM"});
            this.AMPM_dropdown.Location = new System.Drawing.Point(132, 50);
            this.AMPM_dropdown.Name = "AMPM_dropdown";
            this.AMPM_dropdown.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.AMPM_dropdown.Size = new System.Drawing.Size(41, 21);
            this.AMPM_dropdown.TabIndex = 70;
            this.AMPM_dropdown.Text = "--";
            // 
            // SetToPC_b
            // 
            this.SetToPC_b.Location = new System.Drawing.Point(179, 184);
            this.SetToPC_b.Name = "SetToPC_b";
            this.SetToPC_b.Size = new System.Drawing.Size(91, 23);
            this.SetToPC_b.TabIndex = 71;
            this.SetToPC_b.Text = "Set PC Time";
            this.SetToPC_b.UseVisualStyleBackColor = true;
            this.SetToPC_b.Click += new System.EventHandler(this.SetToPC_b_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 189);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 13);
            this.label2.TabIndex = 72;
            this.label2.Text = "Set Device to PC Date/Time";
            // 
            // frmRT50_time_menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(287, 226);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.SetToPC_b);
            this.Controls.Add(this.AMPM_dropdown);
            this.Controls.Add(this.Year_b);
            this.Controls.Add(this.Day_b);
            this.Controls.Add(this.Month_b);
            this.Controls.Add(this.set_date_btn);
            this.Controls.Add(this.second_b);
            this.Controls.Add(this.minute_b);
            this.Controls.Add(this.Current_Date);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Current_Time);
            this.Controls.Add(this.hour_b);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.set_time_btn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRT50_time_menu";
            this.Text = "Date/Time";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRT50_time_menu_FormClosed);
            this.Shown += new System.EventHandler(this.frmRT50_time_menu_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button set_time_btn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox hour_b;
        private System.Windows.Forms.Label Current_Time;
        public System.Windows.Forms.Timer pollingTimer_time;
        private System.Windows.Forms.Label Current_Date;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox minute_b;
        private System.Windows.Forms.TextBox second_b;
        private System.Windows.Forms.TextBox Year_b;
        private System.Windows.Forms.TextBox Day_b;
        private System.Windows.Forms.TextBox Month_b;
        private System.Windows.Forms.Button set_date_btn;
        private System.Windows.Forms.ComboBox AMPM_dropdown;
        private System.Windows.Forms.Button SetToPC_b;
        private System.Windows.Forms.Label label2;
    }
}
