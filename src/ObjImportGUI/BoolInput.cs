/*
 * Shows a small modal confirmation dialog with Accept and Cancel buttons and reports the choice
 * through ReturnBool, which each button's handler sets before closing the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObjImportGUI
{
    public class BoolInput : Form
    {
        public BoolInput()
        {
            InitializeComponent();
        }

        private void BoolInput_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Pressing Enter also lands here, because the form's AcceptButton is this button.
        /// </summary>
        private void Accept_Click(object sender, EventArgs e)
        {
            ReturnBool = true;
            this.Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            ReturnBool = false;
            this.Close();
        }
        /// <summary>
        /// Stays false unless Accept was clicked, so any other way of closing reads as a refusal;
        /// callers should read this rather than DialogResult, since the Accept button sets none.
        /// </summary>
        public bool ReturnBool;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BoolInput));
            this.Accept = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Accept
            // 
            this.Accept.Location = new System.Drawing.Point(12, 12);
            this.Accept.Name = "Accept";
            this.Accept.Size = new System.Drawing.Size(117, 23);
            this.Accept.TabIndex = 0;
            this.Accept.Text = "Accept";
            this.Accept.UseVisualStyleBackColor = true;
            this.Accept.Click += new System.EventHandler(this.Accept_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(135, 12);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(117, 23);
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // BoolInput
            // 
            this.AcceptButton = this.Accept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(264, 47);
            this.ControlBox = false;
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Accept);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BoolInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Are your sure?";
            this.Load += new System.EventHandler(this.BoolInput_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button Accept;
        private System.Windows.Forms.Button Cancel;


    }
}
