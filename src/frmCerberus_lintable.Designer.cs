namespace DrasaNex
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class frmCerberus_lintable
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrasaNex.frmCerberus_lintable));
            this.lintable = new System.Windows.Forms.DataGridView();
            this.readlintablebtn = new System.Windows.Forms.Button();
            this.enableLinTable = new System.Windows.Forms.CheckBox();
            this.setlintablebtn = new System.Windows.Forms.Button();
            this.clearRow = new System.Windows.Forms.Button();
            this.lintablestatus = new System.Windows.Forms.Label();
            this.AddRow_btn = new System.Windows.Forms.Button();
            this.linTableEnable_txt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.lintable)).BeginInit();
            this.SuspendLayout();
            // 
            // lintable
            // 
            dataGridViewCellStyle1.NullValue = null;
            this.lintable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.lintable.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.lintable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.lintable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.NullValue = null;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.lintable.DefaultCellStyle = dataGridViewCellStyle3;
            this.lintable.Location = new System.Drawing.Point(12, 12);
            this.lintable.Name = "lintable";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.Format = "N4";
            dataGridViewCellStyle4.NullValue = null;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.lintable.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.NullValue = null;
            this.lintable.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.lintable.RowTemplate.DefaultCellStyle.NullValue = null;
            this.lintable.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.lintable.Size = new System.Drawing.Size(322, 249);
            this.lintable.TabIndex = 0;
            this.lintable.CurrentCellDirtyStateChanged += new System.EventHandler(this.lintable_CurrentCellDirtyStateChanged);
            // 
            // readlintablebtn
            // 
            this.readlintablebtn.Location = new System.Drawing.Point(229, 267);
            this.readlintablebtn.Name = "readlintablebtn";
            this.readlintablebtn.Size = new System.Drawing.Size(105, 23);
            this.readlintablebtn.TabIndex = 1;
            this.readlintablebtn.Text = "Read Table";
            this.readlintablebtn.UseVisualStyleBackColor = true;
            this.readlintablebtn.Click += new System.EventHandler(this.readlintablebtn_Click);
            // 
            // enableLinTable
            // 
            this.enableLinTable.AutoSize = true;
            this.enableLinTable.Location = new System.Drawing.Point(12, 358);
            this.enableLinTable.Name = "enableLinTable";
            this.enableLinTable.Size = new System.Drawing.Size(107, 17);
            this.enableLinTable.TabIndex = 2;
            this.enableLinTable.Text = "Enable Linearizer";
            this.enableLinTable.UseVisualStyleBackColor = true;
            this.enableLinTable.Click += new System.EventHandler(this.enableLinTable_Click);
            // 
            // setlintablebtn
            // 
            this.setlintablebtn.Location = new System.Drawing.Point(229, 296);
            this.setlintablebtn.Name = "setlintablebtn";
            this.setlintablebtn.Size = new System.Drawing.Size(105, 23);
            this.setlintablebtn.TabIndex = 3;
            this.setlintablebtn.Text = "Set Table";
            this.setlintablebtn.UseVisualStyleBackColor = true;
            this.setlintablebtn.Click += new System.EventHandler(this.setlintablebtn_Click);
            // 
            // clearRow
            // 
            this.clearRow.Location = new System.Drawing.Point(12, 296);
            this.clearRow.Name = "clearRow";
            this.clearRow.Size = new System.Drawing.Size(116, 23);
            this.clearRow.TabIndex = 4;
            this.clearRow.Text = "Clear Selected Row";
            this.clearRow.UseVisualStyleBackColor = true;
            this.clearRow.Click += new System.EventHandler(this.clearRow_Click);
            // 
            // lintablestatus
            // 
            this.lintablestatus.AutoSize = true;
            this.lintablestatus.Location = new System.Drawing.Point(25, 24);
            this.lintablestatus.Name = "lintablestatus";
            this.lintablestatus.Size = new System.Drawing.Size(79, 13);
            this.lintablestatus.TabIndex = 69;
            this.lintablestatus.Text = "Setting Table...";
            this.lintablestatus.Visible = false;
            // 
            // AddRow_btn
            // 
            this.AddRow_btn.Location = new System.Drawing.Point(12, 267);
            this.AddRow_btn.Name = "AddRow_btn";
            this.AddRow_btn.Size = new System.Drawing.Size(116, 23);
            this.AddRow_btn.TabIndex = 70;
            this.AddRow_btn.Text = "Add New Row";
            this.AddRow_btn.UseVisualStyleBackColor = true;
            this.AddRow_btn.Click += new System.EventHandler(this.AddRow_btn_Click);
            // 
            // linTableEnable_txt
            // 
            this.linTableEnable_txt.AutoSize = true;
            this.linTableEnable_txt.Location = new System.Drawing.Point(226, 359);
            this.linTableEnable_txt.Name = "linTableEnable_txt";
            this.linTableEnable_txt.Size = new System.Drawing.Size(96, 13);
            this.linTableEnable_txt.TabIndex = 71;
            this.linTableEnable_txt.Text = "Enabling Linearizer";
            this.linTableEnable_txt.Visible = false;
            // 
            // frmCerberus_lintable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 382);
            this.Controls.Add(this.linTableEnable_txt);
            this.Controls.Add(this.lintablestatus);
            this.Controls.Add(this.AddRow_btn);
            this.Controls.Add(this.clearRow);
            this.Controls.Add(this.setlintablebtn);
            this.Controls.Add(this.enableLinTable);
            this.Controls.Add(this.readlintablebtn);
            this.Controls.Add(this.lintable);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCerberus_lintable";
            this.Text = "Linearizer Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCerberus_lintable_FormClosing);
            this.Shown += new System.EventHandler(this.frmCerberus_lintable_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.lintable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.DataGridView lintable;
        private System.Windows.Forms.Button readlintablebtn;
        private System.Windows.Forms.CheckBox enableLinTable;
        private System.Windows.Forms.Button setlintablebtn;
        private System.Windows.Forms.Button clearRow;
        private System.Windows.Forms.Label lintablestatus;
        private System.Windows.Forms.Button AddRow_btn;
        private System.Windows.Forms.Label linTableEnable_txt;
    }
}
