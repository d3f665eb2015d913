namespace EPassportDeclare
{
    partial class ucGroup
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.grpBoxGroup = new System.Windows.Forms.GroupBox();
            this.cbContracter = new System.Windows.Forms.ComboBox();
            this.cbFeeSource = new System.Windows.Forms.ComboBox();
            this.cbPassAllCountryType = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.cbGrouptag = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbGroupPropertyChild = new System.Windows.Forms.ComboBox();
            this.cbGroupProperty = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbVisitDetail = new System.Windows.Forms.TextBox();
            this.tbSuggestionPaper = new System.Windows.Forms.TextBox();
            this.cbDispathDepartment = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbNoticeNo = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbCrossApproNo = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbReceivedNo = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tbCrossOrganUnit = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbCrossType = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cbVisitTask = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lblFeeSource = new System.Windows.Forms.Label();
            this.tdpExpectedDate = new System.Windows.Forms.DateTimePicker();
            this.lblExpectedDate = new System.Windows.Forms.Label();
            this.tbOrganizationUnit = new System.Windows.Forms.TextBox();
            this.lblOrganizationUnit = new System.Windows.Forms.Label();
            this.tbGroupName = new System.Windows.Forms.TextBox();
            this.tbContactTelephone = new System.Windows.Forms.TextBox();
            this.lblContactTelephone = new System.Windows.Forms.Label();
            this.lblContracter = new System.Windows.Forms.Label();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.btnSaveGrp = new System.Windows.Forms.Button();
            this.tbApprovalNo = new System.Windows.Forms.TextBox();
            this.cbVisitType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.lblTaskID = new System.Windows.Forms.Label();
            this.lblSendDep = new System.Windows.Forms.Label();
            this.grpBoxGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxGroup
            // 
            this.grpBoxGroup.Controls.Add(this.cbContracter);
            this.grpBoxGroup.Controls.Add(this.cbFeeSource);
            this.grpBoxGroup.Controls.Add(this.cbPassAllCountryType);
            this.grpBoxGroup.Controls.Add(this.label18);
            this.grpBoxGroup.Controls.Add(this.tbNote);
            this.grpBoxGroup.Controls.Add(this.cbGrouptag);
            this.grpBoxGroup.Controls.Add(this.label8);
            this.grpBoxGroup.Controls.Add(this.cbGroupPropertyChild);
            this.grpBoxGroup.Controls.Add(this.cbGroupProperty);
            this.grpBoxGroup.Controls.Add(this.label7);
            this.grpBoxGroup.Controls.Add(this.tbVisitDetail);
            this.grpBoxGroup.Controls.Add(this.tbSuggestionPaper);
            this.grpBoxGroup.Controls.Add(this.cbDispathDepartment);
            this.grpBoxGroup.Controls.Add(this.label17);
            this.grpBoxGroup.Controls.Add(this.tbNoticeNo);
            this.grpBoxGroup.Controls.Add(this.label15);
            this.grpBoxGroup.Controls.Add(this.tbCrossApproNo);
            this.grpBoxGroup.Controls.Add(this.label16);
            this.grpBoxGroup.Controls.Add(this.tbReceivedNo);
            this.grpBoxGroup.Controls.Add(this.label14);
            this.grpBoxGroup.Controls.Add(this.label13);
            this.grpBoxGroup.Controls.Add(this.tbCrossOrganUnit);
            this.grpBoxGroup.Controls.Add(this.label12);
            this.grpBoxGroup.Controls.Add(this.cbCrossType);
            this.grpBoxGroup.Controls.Add(this.label11);
            this.grpBoxGroup.Controls.Add(this.label10);
            this.grpBoxGroup.Controls.Add(this.cbVisitTask);
            this.grpBoxGroup.Controls.Add(this.label9);
            this.grpBoxGroup.Controls.Add(this.lblFeeSource);
            this.grpBoxGroup.Controls.Add(this.tdpExpectedDate);
            this.grpBoxGroup.Controls.Add(this.lblExpectedDate);
            this.grpBoxGroup.Controls.Add(this.tbOrganizationUnit);
            this.grpBoxGroup.Controls.Add(this.lblOrganizationUnit);
            this.grpBoxGroup.Controls.Add(this.tbGroupName);
            this.grpBoxGroup.Controls.Add(this.tbContactTelephone);
            this.grpBoxGroup.Controls.Add(this.lblContactTelephone);
            this.grpBoxGroup.Controls.Add(this.lblContracter);
            this.grpBoxGroup.Controls.Add(this.lblGroupName);
            this.grpBoxGroup.Controls.Add(this.btnSaveGrp);
            this.grpBoxGroup.Controls.Add(this.tbApprovalNo);
            this.grpBoxGroup.Controls.Add(this.cbVisitType);
            this.grpBoxGroup.Controls.Add(this.lblType);
            this.grpBoxGroup.Controls.Add(this.lblTaskID);
            this.grpBoxGroup.Controls.Add(this.lblSendDep);
            this.grpBoxGroup.Location = new System.Drawing.Point(8, 5);
            this.grpBoxGroup.Name = "grpBoxGroup";
            this.grpBoxGroup.Size = new System.Drawing.Size(604, 468);
            this.grpBoxGroup.TabIndex = 58;
            this.grpBoxGroup.TabStop = false;
            this.grpBoxGroup.Text = "团组信息";
            // 
            // cbContracter
            // 
            this.cbContracter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbContracter.FormattingEnabled = true;
            this.cbContracter.Location = new System.Drawing.Point(103, 310);
            this.cbContracter.Name = "cbContracter";
            this.cbContracter.Size = new System.Drawing.Size(137, 20);
            this.cbContracter.TabIndex = 16;
            this.cbContracter.SelectedIndexChanged += new System.EventHandler(this.cbContracter_SelectedIndexChanged);
            // 
            // cbFeeSource
            // 
            this.cbFeeSource.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbFeeSource.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbFeeSource.DropDownWidth = 200;
            this.cbFeeSource.FormattingEnabled = true;
            this.cbFeeSource.Location = new System.Drawing.Point(445, 340);
            this.cbFeeSource.Name = "cbFeeSource";
            this.cbFeeSource.Size = new System.Drawing.Size(139, 20);
            this.cbFeeSource.TabIndex = 19;
            // 
            // cbPassAllCountryType
            // 
            this.cbPassAllCountryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPassAllCountryType.FormattingEnabled = true;
            this.cbPassAllCountryType.Location = new System.Drawing.Point(103, 340);
            this.cbPassAllCountryType.MaxDropDownItems = 20;
            this.cbPassAllCountryType.Name = "cbPassAllCountryType";
            this.cbPassAllCountryType.Size = new System.Drawing.Size(137, 20);
            this.cbPassAllCountryType.TabIndex = 18;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 343);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(71, 12);
            this.label18.TabIndex = 149;
            this.label18.Text = "次数类型(*)";
            // 
            // tbNote
            // 
            this.tbNote.Location = new System.Drawing.Point(103, 370);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbNote.Size = new System.Drawing.Size(481, 34);
            this.tbNote.TabIndex = 20;
            // 
            // cbGrouptag
            // 
            this.cbGrouptag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGrouptag.FormattingEnabled = true;
            this.cbGrouptag.Location = new System.Drawing.Point(471, 15);
            this.cbGrouptag.Name = "cbGrouptag";
            this.cbGrouptag.Size = new System.Drawing.Size(113, 20);
            this.cbGrouptag.TabIndex = 1;
            this.cbGrouptag.SelectedIndexChanged += new System.EventHandler(this.cbGrouptag_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(394, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 12);
            this.label8.TabIndex = 146;
            this.label8.Text = "团组标示(*)";
            // 
            // cbGroupPropertyChild
            // 
            this.cbGroupPropertyChild.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupPropertyChild.FormattingEnabled = true;
            this.cbGroupPropertyChild.Location = new System.Drawing.Point(184, 143);
            this.cbGroupPropertyChild.MaxDropDownItems = 20;
            this.cbGroupPropertyChild.Name = "cbGroupPropertyChild";
            this.cbGroupPropertyChild.Size = new System.Drawing.Size(116, 20);
            this.cbGroupPropertyChild.TabIndex = 8;
            // 
            // cbGroupProperty
            // 
            this.cbGroupProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupProperty.FormattingEnabled = true;
            this.cbGroupProperty.Location = new System.Drawing.Point(103, 143);
            this.cbGroupProperty.MaxDropDownItems = 20;
            this.cbGroupProperty.Name = "cbGroupProperty";
            this.cbGroupProperty.Size = new System.Drawing.Size(73, 20);
            this.cbGroupProperty.TabIndex = 7;
            this.cbGroupProperty.SelectedIndexChanged += new System.EventHandler(this.cbGroupProperty_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 146);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 12);
            this.label7.TabIndex = 143;
            this.label7.Text = "团组性质(*)";
            // 
            // tbVisitDetail
            // 
            this.tbVisitDetail.Location = new System.Drawing.Point(103, 410);
            this.tbVisitDetail.Multiline = true;
            this.tbVisitDetail.Name = "tbVisitDetail";
            this.tbVisitDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbVisitDetail.Size = new System.Drawing.Size(375, 33);
            this.tbVisitDetail.TabIndex = 21;
            // 
            // tbSuggestionPaper
            // 
            this.tbSuggestionPaper.Location = new System.Drawing.Point(103, 226);
            this.tbSuggestionPaper.Name = "tbSuggestionPaper";
            this.tbSuggestionPaper.Size = new System.Drawing.Size(481, 21);
            this.tbSuggestionPaper.TabIndex = 12;
            this.tbSuggestionPaper.TextChanged += new System.EventHandler(this.tbSuggestionPaper_TextChanged);
            // 
            // cbDispathDepartment
            // 
            this.cbDispathDepartment.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbDispathDepartment.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbDispathDepartment.DropDownWidth = 500;
            this.cbDispathDepartment.FormattingEnabled = true;
            this.cbDispathDepartment.Location = new System.Drawing.Point(103, 64);
            this.cbDispathDepartment.MaxDropDownItems = 25;
            this.cbDispathDepartment.Name = "cbDispathDepartment";
            this.cbDispathDepartment.Size = new System.Drawing.Size(481, 20);
            this.cbDispathDepartment.TabIndex = 3;
            this.cbDispathDepartment.SelectedIndexChanged += new System.EventHandler(this.cbDispathDepartment_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 373);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 12);
            this.label17.TabIndex = 137;
            this.label17.Text = "备注";
            // 
            // tbNoticeNo
            // 
            this.tbNoticeNo.Location = new System.Drawing.Point(103, 282);
            this.tbNoticeNo.Name = "tbNoticeNo";
            this.tbNoticeNo.Size = new System.Drawing.Size(247, 21);
            this.tbNoticeNo.TabIndex = 14;
            this.tbNoticeNo.TextChanged += new System.EventHandler(this.tbNoticeNo_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 287);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(71, 12);
            this.label15.TabIndex = 135;
            this.label15.Text = "通知书号(*)";
            // 
            // tbCrossApproNo
            // 
            this.tbCrossApproNo.Location = new System.Drawing.Point(103, 254);
            this.tbCrossApproNo.Name = "tbCrossApproNo";
            this.tbCrossApproNo.Size = new System.Drawing.Size(481, 21);
            this.tbCrossApproNo.TabIndex = 13;
            this.tbCrossApproNo.TextChanged += new System.EventHandler(this.tbCrossApproNo_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 258);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(83, 12);
            this.label16.TabIndex = 133;
            this.label16.Text = "双跨批件号(*)";
            // 
            // tbReceivedNo
            // 
            this.tbReceivedNo.Location = new System.Drawing.Point(103, 39);
            this.tbReceivedNo.Name = "tbReceivedNo";
            this.tbReceivedNo.Size = new System.Drawing.Size(285, 21);
            this.tbReceivedNo.TabIndex = 2;
            this.tbReceivedNo.TextChanged += new System.EventHandler(this.tbReceivedNo_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 42);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(89, 12);
            this.label14.TabIndex = 131;
            this.label14.Text = "来文号及签发人";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 230);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(83, 12);
            this.label13.TabIndex = 129;
            this.label13.Text = "征求意见函(*)";
            // 
            // tbCrossOrganUnit
            // 
            this.tbCrossOrganUnit.Location = new System.Drawing.Point(103, 199);
            this.tbCrossOrganUnit.Name = "tbCrossOrganUnit";
            this.tbCrossOrganUnit.Size = new System.Drawing.Size(481, 21);
            this.tbCrossOrganUnit.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 202);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(95, 12);
            this.label12.TabIndex = 127;
            this.label12.Text = "双跨组团单位(*)";
            // 
            // cbCrossType
            // 
            this.cbCrossType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCrossType.FormattingEnabled = true;
            this.cbCrossType.Location = new System.Drawing.Point(103, 171);
            this.cbCrossType.MaxDropDownItems = 20;
            this.cbCrossType.Name = "cbCrossType";
            this.cbCrossType.Size = new System.Drawing.Size(197, 20);
            this.cbCrossType.TabIndex = 9;
            this.cbCrossType.SelectedIndexChanged += new System.EventHandler(this.cbCrossType_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 175);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 12);
            this.label11.TabIndex = 125;
            this.label11.Text = "团组类型(*)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 412);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 123;
            this.label10.Text = "出访详情";
            // 
            // cbVisitTask
            // 
            this.cbVisitTask.DropDownHeight = 250;
            this.cbVisitTask.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVisitTask.FormattingEnabled = true;
            this.cbVisitTask.IntegralHeight = false;
            this.cbVisitTask.Location = new System.Drawing.Point(103, 115);
            this.cbVisitTask.MaxDropDownItems = 20;
            this.cbVisitTask.Name = "cbVisitTask";
            this.cbVisitTask.Size = new System.Drawing.Size(197, 20);
            this.cbVisitTask.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 118);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 12);
            this.label9.TabIndex = 121;
            this.label9.Text = "出访任务(*)";
            // 
            // lblFeeSource
            // 
            this.lblFeeSource.AutoSize = true;
            this.lblFeeSource.Location = new System.Drawing.Point(361, 343);
            this.lblFeeSource.Name = "lblFeeSource";
            this.lblFeeSource.Size = new System.Drawing.Size(53, 12);
            this.lblFeeSource.TabIndex = 119;
            this.lblFeeSource.Text = "费用来源";
            // 
            // tdpExpectedDate
            // 
            this.tdpExpectedDate.Location = new System.Drawing.Point(448, 283);
            this.tdpExpectedDate.Name = "tdpExpectedDate";
            this.tdpExpectedDate.Size = new System.Drawing.Size(136, 21);
            this.tdpExpectedDate.TabIndex = 15;
            // 
            // lblExpectedDate
            // 
            this.lblExpectedDate.AutoSize = true;
            this.lblExpectedDate.Location = new System.Drawing.Point(361, 287);
            this.lblExpectedDate.Name = "lblExpectedDate";
            this.lblExpectedDate.Size = new System.Drawing.Size(83, 12);
            this.lblExpectedDate.TabIndex = 115;
            this.lblExpectedDate.Text = "预期出访日(*)";
            // 
            // tbOrganizationUnit
            // 
            this.tbOrganizationUnit.Location = new System.Drawing.Point(103, 88);
            this.tbOrganizationUnit.Name = "tbOrganizationUnit";
            this.tbOrganizationUnit.Size = new System.Drawing.Size(481, 21);
            this.tbOrganizationUnit.TabIndex = 4;
            // 
            // lblOrganizationUnit
            // 
            this.lblOrganizationUnit.AutoSize = true;
            this.lblOrganizationUnit.Location = new System.Drawing.Point(6, 92);
            this.lblOrganizationUnit.Name = "lblOrganizationUnit";
            this.lblOrganizationUnit.Size = new System.Drawing.Size(71, 12);
            this.lblOrganizationUnit.TabIndex = 113;
            this.lblOrganizationUnit.Text = "组团单位(*)";
            // 
            // tbGroupName
            // 
            this.tbGroupName.Location = new System.Drawing.Point(103, 15);
            this.tbGroupName.MaxLength = 40;
            this.tbGroupName.Name = "tbGroupName";
            this.tbGroupName.Size = new System.Drawing.Size(285, 21);
            this.tbGroupName.TabIndex = 0;
            this.tbGroupName.TextChanged += new System.EventHandler(this.tbGroupName_TextChanged);
            // 
            // tbContactTelephone
            // 
            this.tbContactTelephone.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbContactTelephone.Location = new System.Drawing.Point(445, 310);
            this.tbContactTelephone.Name = "tbContactTelephone";
            this.tbContactTelephone.Size = new System.Drawing.Size(139, 21);
            this.tbContactTelephone.TabIndex = 17;
            // 
            // lblContactTelephone
            // 
            this.lblContactTelephone.AutoSize = true;
            this.lblContactTelephone.Location = new System.Drawing.Point(361, 313);
            this.lblContactTelephone.Name = "lblContactTelephone";
            this.lblContactTelephone.Size = new System.Drawing.Size(71, 12);
            this.lblContactTelephone.TabIndex = 107;
            this.lblContactTelephone.Text = "联系电话(*)";
            // 
            // lblContracter
            // 
            this.lblContracter.AutoSize = true;
            this.lblContracter.Location = new System.Drawing.Point(6, 314);
            this.lblContracter.Name = "lblContracter";
            this.lblContracter.Size = new System.Drawing.Size(59, 12);
            this.lblContracter.TabIndex = 106;
            this.lblContracter.Text = "专办员(*)";
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Location = new System.Drawing.Point(6, 19);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(71, 12);
            this.lblGroupName.TabIndex = 92;
            this.lblGroupName.Text = "团组名称(*)";
            // 
            // btnSaveGrp
            // 
            this.btnSaveGrp.Location = new System.Drawing.Point(509, 410);
            this.btnSaveGrp.Name = "btnSaveGrp";
            this.btnSaveGrp.Size = new System.Drawing.Size(75, 34);
            this.btnSaveGrp.TabIndex = 23;
            this.btnSaveGrp.Text = "保 存";
            this.btnSaveGrp.UseVisualStyleBackColor = true;
            this.btnSaveGrp.Click += new System.EventHandler(this.btnSaveGrp_Click);
            // 
            // tbApprovalNo
            // 
            this.tbApprovalNo.Location = new System.Drawing.Point(389, 171);
            this.tbApprovalNo.Name = "tbApprovalNo";
            this.tbApprovalNo.Size = new System.Drawing.Size(195, 21);
            this.tbApprovalNo.TabIndex = 10;
            // 
            // cbVisitType
            // 
            this.cbVisitType.DropDownHeight = 250;
            this.cbVisitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVisitType.FormattingEnabled = true;
            this.cbVisitType.IntegralHeight = false;
            this.cbVisitType.Location = new System.Drawing.Point(389, 115);
            this.cbVisitType.MaxDropDownItems = 20;
            this.cbVisitType.Name = "cbVisitType";
            this.cbVisitType.Size = new System.Drawing.Size(195, 20);
            this.cbVisitType.TabIndex = 6;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(314, 118);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(71, 12);
            this.lblType.TabIndex = 58;
            this.lblType.Text = "出访类型(*)";
            // 
            // lblTaskID
            // 
            this.lblTaskID.AutoSize = true;
            this.lblTaskID.Location = new System.Drawing.Point(314, 175);
            this.lblTaskID.Name = "lblTaskID";
            this.lblTaskID.Size = new System.Drawing.Size(41, 12);
            this.lblTaskID.TabIndex = 59;
            this.lblTaskID.Text = "批件号";
            // 
            // lblSendDep
            // 
            this.lblSendDep.AutoSize = true;
            this.lblSendDep.Location = new System.Drawing.Point(6, 68);
            this.lblSendDep.Name = "lblSendDep";
            this.lblSendDep.Size = new System.Drawing.Size(71, 12);
            this.lblSendDep.TabIndex = 61;
            this.lblSendDep.Text = "申报单位(*)";
            // 
            // ucGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBoxGroup);
            this.Name = "ucGroup";
            this.Size = new System.Drawing.Size(615, 488);
            this.Load += new System.EventHandler(this.ucGroup_Load);
            this.grpBoxGroup.ResumeLayout(false);
            this.grpBoxGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpBoxGroup;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.Button btnSaveGrp;
        private System.Windows.Forms.TextBox tbApprovalNo;
        private System.Windows.Forms.ComboBox cbVisitType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblTaskID;
        private System.Windows.Forms.Label lblSendDep;
        private System.Windows.Forms.TextBox tbContactTelephone;
        private System.Windows.Forms.Label lblContactTelephone;
        private System.Windows.Forms.Label lblContracter;
        private System.Windows.Forms.TextBox tbGroupName;
        private System.Windows.Forms.TextBox tbOrganizationUnit;
        private System.Windows.Forms.Label lblOrganizationUnit;
        private System.Windows.Forms.DateTimePicker tdpExpectedDate;
        private System.Windows.Forms.Label lblExpectedDate;
        private System.Windows.Forms.Label lblFeeSource;
        private System.Windows.Forms.ComboBox cbVisitTask;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbCrossOrganUnit;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbCrossType;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbReceivedNo;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbNoticeNo;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbCrossApproNo;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cbDispathDepartment;
        private System.Windows.Forms.TextBox tbSuggestionPaper;
        private System.Windows.Forms.TextBox tbVisitDetail;
        private System.Windows.Forms.ComboBox cbGroupProperty;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbGrouptag;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbGroupPropertyChild;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.ComboBox cbPassAllCountryType;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cbFeeSource;
        private System.Windows.Forms.ComboBox cbContracter;
    }
}
