/*
 * Shows a person's name and telephone number in two read-only text boxes beside a selection
 * checkbox, as one 409 by 29 row. Callers fill the boxes through PersonName and Tel, read them
 * back trimmed, and read the tick through IsSelected.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace EPassportDeclare
{
    public class ucContracter : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Both text boxes are ReadOnly, so the user cannot type into them and their text changes
        /// only through code such as the property setters.
        /// </summary>
        private TextBox tbContactTelephone;
        private System.Windows.Forms.Label lblContactTelephone;
        private TextBox tbContracter;
        private System.Windows.Forms.Label lblContracter;
        private System.Windows.Forms.CheckBox chkIsSelected;

        protected override void Dispose(bool disposing)
        {
            // components stays null unless designer-added components create it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the five children are created and placed, then run once by
        /// PerformLayout after all bounds are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbContactTelephone = new System.Windows.Forms.TextBox();
            this.lblContactTelephone = new System.Windows.Forms.Label();
            this.tbContracter = new System.Windows.Forms.TextBox();
            this.lblContracter = new System.Windows.Forms.Label();
            this.chkIsSelected = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // tbContactTelephone
            // 
            this.tbContactTelephone.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbContactTelephone.Location = new System.Drawing.Point(263, 3);
            this.tbContactTelephone.Name = "tbContactTelephone";
            this.tbContactTelephone.ReadOnly = true;
            this.tbContactTelephone.Size = new System.Drawing.Size(122, 21);
            this.tbContactTelephone.TabIndex = 109;
            // 
            // lblContactTelephone
            // 
            this.lblContactTelephone.AutoSize = true;
            this.lblContactTelephone.Location = new System.Drawing.Point(191, 7);
            this.lblContactTelephone.Name = "lblContactTelephone";
            this.lblContactTelephone.Size = new System.Drawing.Size(71, 12);
            this.lblContactTelephone.TabIndex = 111;
            this.lblContactTelephone.Text = "联系电话(*)";
            // 
            // tbContracter
            // 
            this.tbContracter.Location = new System.Drawing.Point(83, 3);
            this.tbContracter.Name = "tbContracter";
            this.tbContracter.ReadOnly = true;
            this.tbContracter.Size = new System.Drawing.Size(102, 21);
            this.tbContracter.TabIndex = 108;
            // 
            // lblContracter
            // 
            this.lblContracter.AutoSize = true;
            this.lblContracter.Location = new System.Drawing.Point(21, 7);
            this.lblContracter.Name = "lblContracter";
            this.lblContracter.Size = new System.Drawing.Size(59, 12);
            this.lblContracter.TabIndex = 110;
            this.lblContracter.Text = "专办员(*)";
            // 
            // chkIsSelected
            // 
            this.chkIsSelected.AutoSize = true;
            this.chkIsSelected.Location = new System.Drawing.Point(3, 6);
            this.chkIsSelected.Name = "chkIsSelected";
            this.chkIsSelected.Size = new System.Drawing.Size(15, 14);
            this.chkIsSelected.TabIndex = 112;
            this.chkIsSelected.UseVisualStyleBackColor = true;
            // 
            // ucContracter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkIsSelected);
            this.Controls.Add(this.tbContactTelephone);
            this.Controls.Add(this.lblContactTelephone);
            this.Controls.Add(this.tbContracter);
            this.Controls.Add(this.lblContracter);
            this.Name = "ucContracter";
            this.Size = new System.Drawing.Size(409, 29);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// InitializeComponent must run before any property is used, since PersonName, Tel and
        /// IsSelected read fields it creates.
        /// </summary>
        public ucContracter()
        {
            InitializeComponent();
        }

        public string PersonName
        {
            get
            {
                // The getter trims but the setter stores the value as given, so reading back may
                // differ from what was set.
                return tbContracter.Text.Trim();
            }
            set
            {
                this.tbContracter.Text = value;
            }
        }
        public string Tel
        {
            get
            {
                // Tel trims on read just as PersonName does, so whitespace-only text reads back as
                // an empty string.
                return tbContactTelephone.Text.Trim();
            }
            set
            {
                this.tbContactTelephone.Text = value;
            }
        }
        /// <summary>
        /// Read-only here; only the user ticking the checkbox changes it.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return chkIsSelected.Checked;
            }
        }
    }
}
