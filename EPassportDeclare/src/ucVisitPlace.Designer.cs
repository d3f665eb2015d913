namespace EPassportDeclare
{
    partial class ucVisitPlace
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbVisitPlace = new System.Windows.Forms.GroupBox();
            this.pnlVisitPlace = new System.Windows.Forms.Panel();
            this.btnSaveVisitPlace = new System.Windows.Forms.Button();
            this.cbVisitType_S = new System.Windows.Forms.ComboBox();
            this.btnAddCountry = new System.Windows.Forms.Button();
            this.grpBoxCountyList = new System.Windows.Forms.GroupBox();
            this.lbVisitPlace = new System.Windows.Forms.ListBox();
            this.btnDelCountry = new System.Windows.Forms.Button();
            this.cbVisitTask_S = new System.Windows.Forms.ComboBox();
            this.cbVisitPlace = new System.Windows.Forms.ComboBox();
            this.tbVisitCity = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbPassCountryType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbInvitUnit = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkIspass = new System.Windows.Forms.CheckBox();
            this.nuDays = new System.Windows.Forms.NumericUpDown();
            this.lblCountryName = new System.Windows.Forms.Label();
            this.gbVisitPlace.SuspendLayout();
            this.pnlVisitPlace.SuspendLayout();
            this.grpBoxCountyList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuDays)).BeginInit();
            this.SuspendLayout();
            // 
            // gbVisitPlace
            // 
            this.gbVisitPlace.Controls.Add(this.pnlVisitPlace);
            this.gbVisitPlace.Location = new System.Drawing.Point(12, 14);
            this.gbVisitPlace.Name = "gbVisitPlace";
            this.gbVisitPlace.Size = new System.Drawing.Size(534, 463);
            this.gbVisitPlace.TabIndex = 139;
            this.gbVisitPlace.TabStop = false;
            this.gbVisitPlace.Text = "出访地信息";
            // 
            // pnlVisitPlace
            // 
            this.pnlVisitPlace.AutoScroll = true;
            this.pnlVisitPlace.Controls.Add(this.btnSaveVisitPlace);
            this.pnlVisitPlace.Controls.Add(this.cbVisitType_S);
            this.pnlVisitPlace.Controls.Add(this.btnAddCountry);
            this.pnlVisitPlace.Controls.Add(this.grpBoxCountyList);
            this.pnlVisitPlace.Controls.Add(this.btnDelCountry);
            this.pnlVisitPlace.Controls.Add(this.cbVisitTask_S);
            this.pnlVisitPlace.Controls.Add(this.cbVisitPlace);
            this.pnlVisitPlace.Controls.Add(this.tbVisitCity);
            this.pnlVisitPlace.Controls.Add(this.label6);
            this.pnlVisitPlace.Controls.Add(this.cbPassCountryType);
            this.pnlVisitPlace.Controls.Add(this.label5);
            this.pnlVisitPlace.Controls.Add(this.label3);
            this.pnlVisitPlace.Controls.Add(this.label4);
            this.pnlVisitPlace.Controls.Add(this.label1);
            this.pnlVisitPlace.Controls.Add(this.tbInvitUnit);
            this.pnlVisitPlace.Controls.Add(this.label2);
            this.pnlVisitPlace.Controls.Add(this.chkIspass);
            this.pnlVisitPlace.Controls.Add(this.nuDays);
            this.pnlVisitPlace.Controls.Add(this.lblCountryName);
            this.pnlVisitPlace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVisitPlace.Location = new System.Drawing.Point(3, 17);
            this.pnlVisitPlace.Name = "pnlVisitPlace";
            this.pnlVisitPlace.Size = new System.Drawing.Size(528, 443);
            this.pnlVisitPlace.TabIndex = 0;
            // 
            // btnSaveVisitPlace
            // 
            this.btnSaveVisitPlace.Location = new System.Drawing.Point(255, 386);
            this.btnSaveVisitPlace.Name = "btnSaveVisitPlace";
            this.btnSaveVisitPlace.Size = new System.Drawing.Size(75, 34);
            this.btnSaveVisitPlace.TabIndex = 9;
            this.btnSaveVisitPlace.Text = "保 存";
            this.btnSaveVisitPlace.UseVisualStyleBackColor = true;
            this.btnSaveVisitPlace.Click += new System.EventHandler(this.btnSaveVisitPlace_Click);
            // 
            // cbVisitType_S
            // 
            this.cbVisitType_S.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVisitType_S.FormattingEnabled = true;
            this.cbVisitType_S.Location = new System.Drawing.Point(295, 166);
            this.cbVisitType_S.Name = "cbVisitType_S";
            this.cbVisitType_S.Size = new System.Drawing.Size(146, 20);
            this.cbVisitType_S.TabIndex = 6;
            this.cbVisitType_S.SelectedIndexChanged += new System.EventHandler(this.cbVisitType_S_SelectedIndexChanged);
            // 
            // btnAddCountry
            // 
            this.btnAddCountry.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddCountry.Location = new System.Drawing.Point(13, 239);
            this.btnAddCountry.Name = "btnAddCountry";
            this.btnAddCountry.Size = new System.Drawing.Size(55, 24);
            this.btnAddCountry.TabIndex = 70;
            this.btnAddCountry.Text = "增加";
            this.btnAddCountry.UseVisualStyleBackColor = true;
            this.btnAddCountry.Click += new System.EventHandler(this.btnAddCountry_Click);
            // 
            // grpBoxCountyList
            // 
            this.grpBoxCountyList.Controls.Add(this.lbVisitPlace);
            this.grpBoxCountyList.Location = new System.Drawing.Point(10, 279);
            this.grpBoxCountyList.Name = "grpBoxCountyList";
            this.grpBoxCountyList.Size = new System.Drawing.Size(203, 153);
            this.grpBoxCountyList.TabIndex = 68;
            this.grpBoxCountyList.TabStop = false;
            this.grpBoxCountyList.Text = "已选国家列表";
            // 
            // lbVisitPlace
            // 
            this.lbVisitPlace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbVisitPlace.FormattingEnabled = true;
            this.lbVisitPlace.ItemHeight = 12;
            this.lbVisitPlace.Location = new System.Drawing.Point(3, 17);
            this.lbVisitPlace.Name = "lbVisitPlace";
            this.lbVisitPlace.Size = new System.Drawing.Size(197, 124);
            this.lbVisitPlace.TabIndex = 0;
            this.lbVisitPlace.SelectedIndexChanged += new System.EventHandler(this.lbVisitPlace_SelectedIndexChanged);
            // 
            // btnDelCountry
            // 
            this.btnDelCountry.Location = new System.Drawing.Point(79, 239);
            this.btnDelCountry.Name = "btnDelCountry";
            this.btnDelCountry.Size = new System.Drawing.Size(55, 24);
            this.btnDelCountry.TabIndex = 8;
            this.btnDelCountry.Text = "删除";
            this.btnDelCountry.UseVisualStyleBackColor = true;
            this.btnDelCountry.Click += new System.EventHandler(this.btnDelCountry_Click);
            // 
            // cbVisitTask_S
            // 
            this.cbVisitTask_S.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVisitTask_S.FormattingEnabled = true;
            this.cbVisitTask_S.Location = new System.Drawing.Point(69, 166);
            this.cbVisitTask_S.Name = "cbVisitTask_S";
            this.cbVisitTask_S.Size = new System.Drawing.Size(146, 20);
            this.cbVisitTask_S.TabIndex = 5;
            this.cbVisitTask_S.SelectedIndexChanged += new System.EventHandler(this.cbVisitTask_S_SelectedIndexChanged);
            // 
            // cbVisitPlace
            // 
            this.cbVisitPlace.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbVisitPlace.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbVisitPlace.FormattingEnabled = true;
            this.cbVisitPlace.Location = new System.Drawing.Point(53, 8);
            this.cbVisitPlace.Name = "cbVisitPlace";
            this.cbVisitPlace.Size = new System.Drawing.Size(156, 20);
            this.cbVisitPlace.TabIndex = 0;
            this.cbVisitPlace.SelectedIndexChanged += new System.EventHandler(this.cbVisitPlace_SelectedIndexChanged);
            this.cbVisitPlace.Leave += new System.EventHandler(this.cbVisitPlace_Leave);
            // 
            // tbVisitCity
            // 
            this.tbVisitCity.Location = new System.Drawing.Point(12, 55);
            this.tbVisitCity.Multiline = true;
            this.tbVisitCity.Name = "tbVisitCity";
            this.tbVisitCity.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbVisitCity.Size = new System.Drawing.Size(429, 40);
            this.tbVisitCity.TabIndex = 3;
            this.tbVisitCity.TextChanged += new System.EventHandler(this.tbVisitCity_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 36);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(185, 12);
            this.label6.TabIndex = 128;
            this.label6.Text = "出访城市（多个城市请用、隔开）";
            // 
            // cbPassCountryType
            // 
            this.cbPassCountryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPassCountryType.FormattingEnabled = true;
            this.cbPassCountryType.Location = new System.Drawing.Point(68, 200);
            this.cbPassCountryType.Name = "cbPassCountryType";
            this.cbPassCountryType.Size = new System.Drawing.Size(146, 20);
            this.cbPassCountryType.TabIndex = 7;
            this.cbPassCountryType.SelectedIndexChanged += new System.EventHandler(this.cbPassCountryType_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 205);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 127;
            this.label5.Text = "次数类型";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 171);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 125;
            this.label3.Text = "出访任务";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(237, 171);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 123;
            this.label4.Text = "出访类型";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(325, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 79;
            this.label1.Text = "出访天数(*)";
            // 
            // tbInvitUnit
            // 
            this.tbInvitUnit.Location = new System.Drawing.Point(12, 121);
            this.tbInvitUnit.Multiline = true;
            this.tbInvitUnit.Name = "tbInvitUnit";
            this.tbInvitUnit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbInvitUnit.Size = new System.Drawing.Size(429, 40);
            this.tbInvitUnit.TabIndex = 4;
            this.tbInvitUnit.TextChanged += new System.EventHandler(this.tbInvitUnit_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(185, 12);
            this.label2.TabIndex = 77;
            this.label2.Text = "邀请单位（多个单位请用、隔开）";
            // 
            // chkIspass
            // 
            this.chkIspass.AutoSize = true;
            this.chkIspass.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIspass.Location = new System.Drawing.Point(232, 10);
            this.chkIspass.Name = "chkIspass";
            this.chkIspass.Size = new System.Drawing.Size(72, 16);
            this.chkIspass.TabIndex = 1;
            this.chkIspass.Text = "是否过境";
            this.chkIspass.UseVisualStyleBackColor = true;
            this.chkIspass.CheckedChanged += new System.EventHandler(this.chkIspass_CheckedChanged);
            // 
            // nuDays
            // 
            this.nuDays.Location = new System.Drawing.Point(405, 6);
            this.nuDays.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nuDays.Name = "nuDays";
            this.nuDays.Size = new System.Drawing.Size(36, 21);
            this.nuDays.TabIndex = 2;
            this.nuDays.ValueChanged += new System.EventHandler(this.nuDays_ValueChanged);
            // 
            // lblCountryName
            // 
            this.lblCountryName.AutoSize = true;
            this.lblCountryName.Location = new System.Drawing.Point(10, 11);
            this.lblCountryName.Name = "lblCountryName";
            this.lblCountryName.Size = new System.Drawing.Size(29, 12);
            this.lblCountryName.TabIndex = 72;
            this.lblCountryName.Text = "国家";
            // 
            // ucVisitPlace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbVisitPlace);
            this.Name = "ucVisitPlace";
            this.Size = new System.Drawing.Size(559, 492);
            this.gbVisitPlace.ResumeLayout(false);
            this.pnlVisitPlace.ResumeLayout(false);
            this.pnlVisitPlace.PerformLayout();
            this.grpBoxCountyList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nuDays)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbVisitPlace;
        private System.Windows.Forms.Panel pnlVisitPlace;
        private System.Windows.Forms.ComboBox cbVisitType_S;
        private System.Windows.Forms.Button btnAddCountry;
        private System.Windows.Forms.GroupBox grpBoxCountyList;
        private System.Windows.Forms.ListBox lbVisitPlace;
        private System.Windows.Forms.Button btnDelCountry;
        private System.Windows.Forms.ComboBox cbVisitTask_S;
        private System.Windows.Forms.ComboBox cbVisitPlace;
        private System.Windows.Forms.TextBox tbVisitCity;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbPassCountryType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbInvitUnit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkIspass;
        private System.Windows.Forms.NumericUpDown nuDays;
        private System.Windows.Forms.Label lblCountryName;
        private System.Windows.Forms.Button btnSaveVisitPlace;
    }
}
