namespace EPassportDeclare
{
    partial class Form_ChangeDWSF
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ChangeDWSF));
            this.txtChinaXing = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtChinaName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEnglishXing = new System.Windows.Forms.TextBox();
            this.txtEnglistName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.cbMinorityPot = new System.Windows.Forms.ComboBox();
            this.lbLastName = new System.Windows.Forms.ListBox();
            this.lbFamilyName = new System.Windows.Forms.ListBox();
            this.btnMinority = new System.Windows.Forms.Button();
            this.btnMinorityName = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtChinaXing
            // 
            this.txtChinaXing.Location = new System.Drawing.Point(73, 54);
            this.txtChinaXing.Name = "txtChinaXing";
            this.txtChinaXing.Size = new System.Drawing.Size(78, 21);
            this.txtChinaXing.TabIndex = 0;
            this.txtChinaXing.TextChanged += new System.EventHandler(this.txtChinaXing_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "将对外身份对应的***改为：";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(185, 147);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "确认";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "中文姓";
            // 
            // txtChinaName
            // 
            this.txtChinaName.Location = new System.Drawing.Point(251, 54);
            this.txtChinaName.Name = "txtChinaName";
            this.txtChinaName.Size = new System.Drawing.Size(78, 21);
            this.txtChinaName.TabIndex = 2;
            this.txtChinaName.TextChanged += new System.EventHandler(this.txtChinaName_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(204, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "中文名";
            // 
            // txtEnglishXing
            // 
            this.txtEnglishXing.Location = new System.Drawing.Point(73, 98);
            this.txtEnglishXing.Name = "txtEnglishXing";
            this.txtEnglishXing.Size = new System.Drawing.Size(117, 21);
            this.txtEnglishXing.TabIndex = 3;
            this.txtEnglishXing.TextChanged += new System.EventHandler(this.txtEnglishXing_TextChanged);
            // 
            // txtEnglistName
            // 
            this.txtEnglistName.Location = new System.Drawing.Point(251, 98);
            this.txtEnglistName.Name = "txtEnglistName";
            this.txtEnglistName.Size = new System.Drawing.Size(121, 21);
            this.txtEnglistName.TabIndex = 4;
            this.txtEnglistName.TextChanged += new System.EventHandler(this.txtEnglistName_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "拼音姓";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(204, 101);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "拼音名";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(271, 147);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 6;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // cbMinorityPot
            // 
            this.cbMinorityPot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinorityPot.FormattingEnabled = true;
            this.cbMinorityPot.Items.AddRange(new object[] {
            "",
            "·"});
            this.cbMinorityPot.Location = new System.Drawing.Point(271, 15);
            this.cbMinorityPot.Name = "cbMinorityPot";
            this.cbMinorityPot.Size = new System.Drawing.Size(36, 20);
            this.cbMinorityPot.TabIndex = 1;
            this.cbMinorityPot.Visible = false;
            // 
            // lbLastName
            // 
            this.lbLastName.FormattingEnabled = true;
            this.lbLastName.HorizontalScrollbar = true;
            this.lbLastName.ItemHeight = 12;
            this.lbLastName.Location = new System.Drawing.Point(251, 75);
            this.lbLastName.Name = "lbLastName";
            this.lbLastName.Size = new System.Drawing.Size(121, 64);
            this.lbLastName.TabIndex = 13;
            this.lbLastName.Visible = false;
            this.lbLastName.Click += new System.EventHandler(this.lbLastName_Click);
            // 
            // lbFamilyName
            // 
            this.lbFamilyName.FormattingEnabled = true;
            this.lbFamilyName.HorizontalScrollbar = true;
            this.lbFamilyName.ItemHeight = 12;
            this.lbFamilyName.Location = new System.Drawing.Point(73, 75);
            this.lbFamilyName.Name = "lbFamilyName";
            this.lbFamilyName.Size = new System.Drawing.Size(117, 64);
            this.lbFamilyName.TabIndex = 12;
            this.lbFamilyName.Visible = false;
            this.lbFamilyName.Click += new System.EventHandler(this.lbFamilyName_Click);
            // 
            // btnMinority
            // 
            this.btnMinority.Location = new System.Drawing.Point(154, 53);
            this.btnMinority.Name = "btnMinority";
            this.btnMinority.Size = new System.Drawing.Size(36, 23);
            this.btnMinority.TabIndex = 14;
            this.btnMinority.Text = "·";
            this.btnMinority.UseVisualStyleBackColor = true;
            this.btnMinority.Click += new System.EventHandler(this.btnMinority_Click);
            // 
            // btnMinorityName
            // 
            this.btnMinorityName.Location = new System.Drawing.Point(336, 53);
            this.btnMinorityName.Name = "btnMinorityName";
            this.btnMinorityName.Size = new System.Drawing.Size(36, 23);
            this.btnMinorityName.TabIndex = 15;
            this.btnMinorityName.Text = "·";
            this.btnMinorityName.UseVisualStyleBackColor = true;
            this.btnMinorityName.Click += new System.EventHandler(this.btnMinorityName_Click);
            // 
            // Form_ChangeDWSF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 200);
            this.Controls.Add(this.btnMinorityName);
            this.Controls.Add(this.btnMinority);
            this.Controls.Add(this.lbLastName);
            this.Controls.Add(this.lbFamilyName);
            this.Controls.Add(this.cbMinorityPot);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtEnglistName);
            this.Controls.Add(this.txtChinaName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtEnglishXing);
            this.Controls.Add(this.txtChinaXing);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(410, 238);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(410, 238);
            this.Name = "Form_ChangeDWSF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "更新用户对外身份";
            this.Load += new System.EventHandler(this.Form_ChangeDWSF_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtChinaXing;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtChinaName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtEnglishXing;
        private System.Windows.Forms.TextBox txtEnglistName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ComboBox cbMinorityPot;
        private System.Windows.Forms.ListBox lbLastName;
        private System.Windows.Forms.ListBox lbFamilyName;
        private System.Windows.Forms.Button btnMinority;
        private System.Windows.Forms.Button btnMinorityName;
    }
}
