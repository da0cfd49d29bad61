namespace ObjImportGUI
{
    partial class hex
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(hex));
            this.panel1 = new System.Windows.Forms.Panel();
            this.Structure = new System.Windows.Forms.ComboBox();
            this.HexDisplay = new System.Windows.Forms.DataGridView();
            this.C0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Save = new System.Windows.Forms.Button();
            this.Offset = new System.Windows.Forms.TextBox();
            this.ChangeOffset = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HexDisplay)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.Structure);
            this.panel1.Controls.Add(this.HexDisplay);
            this.panel1.Controls.Add(this.Save);
            this.panel1.Controls.Add(this.Offset);
            this.panel1.Controls.Add(this.ChangeOffset);
            this.panel1.Location = new System.Drawing.Point(8, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(448, 406);
            this.panel1.TabIndex = 16;
            // 
            // Structure
            // 
            this.Structure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Structure.Items.AddRange(new object[] {
            "None",
            "Behavior Script"});
            this.Structure.Location = new System.Drawing.Point(239, 5);
            this.Structure.Name = "Structure";
            this.Structure.Size = new System.Drawing.Size(121, 21);
            this.Structure.TabIndex = 0;
            this.Structure.SelectedIndexChanged += new System.EventHandler(this.Structure_SelectedIndexChanged);
            // 
            // HexDisplay
            // 
            this.HexDisplay.AllowUserToAddRows = false;
            this.HexDisplay.AllowUserToDeleteRows = false;
            this.HexDisplay.AllowUserToResizeColumns = false;
            this.HexDisplay.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.NullValue = "FF";
            this.HexDisplay.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.HexDisplay.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.HexDisplay.BackgroundColor = System.Drawing.SystemColors.Window;
            this.HexDisplay.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.HexDisplay.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.HexDisplay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.HexDisplay.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C0,
            this.C1,
            this.C2,
            this.C3,
            this.C4,
            this.C5,
            this.C6,
            this.C7,
            this.C8,
            this.C9,
            this.CA,
            this.CB,
            this.CC,
            this.CD,
            this.CE,
            this.CF});
            this.HexDisplay.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.HexDisplay.GridColor = System.Drawing.SystemColors.Window;
            this.HexDisplay.Location = new System.Drawing.Point(-22, 31);
            this.HexDisplay.Name = "HexDisplay";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.HexDisplay.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.HexDisplay.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.HexDisplay.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.HexDisplay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.HexDisplay.ShowCellErrors = false;
            this.HexDisplay.ShowCellToolTips = false;
            this.HexDisplay.ShowEditingIcon = false;
            this.HexDisplay.ShowRowErrors = false;
            this.HexDisplay.Size = new System.Drawing.Size(478, 373);
            this.HexDisplay.TabIndex = 0;
            this.HexDisplay.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.HexDisplay_CellContentClick);
            // 
            // C0
            // 
            this.C0.HeaderText = "00";
            this.C0.MaxInputLength = 2;
            this.C0.Name = "C0";
            this.C0.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.C0.Width = 24;
            // 
            // C1
            // 
            this.C1.HeaderText = "01";
            this.C1.MaxInputLength = 2;
            this.C1.Name = "C1";
            this.C1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.C1.Width = 24;
            // 
            // C2
            // 
            this.C2.HeaderText = "02";
            this.C2.MaxInputLength = 2;
            this.C2.Name = "C2";
            this.C2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.C2.Width = 24;
            // 
            // C3
            // 
            this.C3.HeaderText = "03";
            this.C3.MaxInputLength = 2;
            this.C3.Name = "C3";
            this.C3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.C3.Width = 24;
            // 
            // C4
            // 
            this.C4.HeaderText = "04";
            this.C4.MaxInputLength = 2;
            this.C4.Name = "C4";
            this.C4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.C4.Width = 24;
            // 
            // C5
            // 
            this.C5.HeaderText = "05";
            this.C5.MaxInputLength = 2;
            this.C5.Name = "C5";
            this.C5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.C5.Width = 24;
            // 
            // C6
            // 
            this.C6.HeaderText = "06";
            this.C6.MaxInputLength = 2;
            this.C6.Name = "C6";
            this.C6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.C6.Width = 24;
            // 
            // C7
            // 
            this.C7.HeaderText = "07";
            this.C7.MaxInputLength = 2;
            this.C7.Name = "C7";
            this.C7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.C7.Width = 24;
            // 
            // C8
            // 
            this.C8.HeaderText = "08";
            this.C8.MaxInputLength = 2;
            this.C8.Name = "C8";
            this.C8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.C8.Width = 24;
            // 
            // C9
            // 
            this.C9.HeaderText = "09";
            this.C9.MaxInputLength = 2;
            this.C9.Name = "C9";
            this.C9.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.C9.Width = 24;
            // 
            // CA
            // 
            this.CA.HeaderText = "0A";
            this.CA.MaxInputLength = 2;
            this.CA.Name = "CA";
            this.CA.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CA.Width = 24;
            // 
            // CB
            // 
            this.CB.HeaderText = "0B";
            this.CB.MaxInputLength = 2;
            this.CB.Name = "CB";
            this.CB.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CB.Width = 24;
            // 
            // CC
            // 
            this.CC.HeaderText = "0C";
            this.CC.MaxInputLength = 2;
            this.CC.Name = "CC";
            this.CC.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CC.Width = 24;
            // 
            // CD
            // 
            this.CD.HeaderText = "0D";
            this.CD.MaxInputLength = 2;
            this.CD.Name = "CD";
            this.CD.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CD.Width = 24;
            // 
            // CE
            // 
            this.CE.HeaderText = "0E";
            this.CE.MaxInputLength = 2;
            this.CE.Name = "CE";
            this.CE.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CE.Width = 24;
            // 
            // CF
            // 
            this.CF.HeaderText = "0F";
            this.CF.MaxInputLength = 2;
            this.CF.Name = "CF";
            this.CF.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CF.Width = 24;
            // 
            // Save
            // 
            this.Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Save.Location = new System.Drawing.Point(366, 3);
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(75, 23);
            this.Save.TabIndex = 19;
            this.Save.Text = "Save";
            this.Save.UseVisualStyleBackColor = true;
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // Offset
            // 
            this.Offset.Location = new System.Drawing.Point(2, 5);
            this.Offset.MaxLength = 8;
            this.Offset.Name = "Offset";
            this.Offset.Size = new System.Drawing.Size(100, 20);
            this.Offset.TabIndex = 18;
            this.Offset.Text = "00000000";
            this.Offset.TextChanged += new System.EventHandler(this.Offset_TextChanged);
            // 
            // ChangeOffset
            // 
            this.ChangeOffset.Location = new System.Drawing.Point(108, 3);
            this.ChangeOffset.Name = "ChangeOffset";
            this.ChangeOffset.Size = new System.Drawing.Size(75, 23);
            this.ChangeOffset.TabIndex = 17;
            this.ChangeOffset.Text = "Go!";
            this.ChangeOffset.UseVisualStyleBackColor = true;
            this.ChangeOffset.Click += new System.EventHandler(this.ChangeOffset_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(186, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Structure";
            // 
            // hex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ObjImportGUI.Properties.Resources.editorBG21;
            this.ClientSize = new System.Drawing.Size(464, 423);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(472, 450);
            this.MinimumSize = new System.Drawing.Size(472, 450);
            this.Name = "hex";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hex Editor";
            this.Load += new System.EventHandler(this.hex_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HexDisplay)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button ChangeOffset;
        private System.Windows.Forms.TextBox Offset;
        private System.Windows.Forms.DataGridView HexDisplay;
        private System.Windows.Forms.DataGridViewTextBoxColumn C0;
        private System.Windows.Forms.DataGridViewTextBoxColumn C1;
        private System.Windows.Forms.DataGridViewTextBoxColumn C2;
        private System.Windows.Forms.DataGridViewTextBoxColumn C3;
        private System.Windows.Forms.DataGridViewTextBoxColumn C4;
        private System.Windows.Forms.DataGridViewTextBoxColumn C5;
        private System.Windows.Forms.DataGridViewTextBoxColumn C6;
        private System.Windows.Forms.DataGridViewTextBoxColumn C7;
        private System.Windows.Forms.DataGridViewTextBoxColumn C8;
        private System.Windows.Forms.DataGridViewTextBoxColumn C9;
        private System.Windows.Forms.DataGridViewTextBoxColumn CA;
        private System.Windows.Forms.DataGridViewTextBoxColumn CB;
        private System.Windows.Forms.DataGridViewTextBoxColumn CC;
        private System.Windows.Forms.DataGridViewTextBoxColumn CD;
        private System.Windows.Forms.DataGridViewTextBoxColumn CE;
        private System.Windows.Forms.DataGridViewTextBoxColumn CF;
        private System.Windows.Forms.Button Save;
        private System.Windows.Forms.ComboBox Structure;
        private System.Windows.Forms.Label label1;
    }
}
