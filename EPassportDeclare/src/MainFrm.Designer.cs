namespace EPassportDeclare
{
    partial class MainFrm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.groupSetting = new System.Windows.Forms.GroupBox();
            this.lblGrpName = new System.Windows.Forms.Label();
            this.txtGrpName = new System.Windows.Forms.TextBox();
            this.btnSetting = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtGrpID = new System.Windows.Forms.TextBox();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.grpID = new System.Windows.Forms.GroupBox();
            this.gbPrint = new System.Windows.Forms.GroupBox();
            this.btnPrintAllApproval = new System.Windows.Forms.Button();
            this.btnGroupView = new System.Windows.Forms.Button();
            this.btnPrintSelectPerson = new System.Windows.Forms.Button();
            this.btnGroupNew = new System.Windows.Forms.Button();
            this.btnGroupOpen = new System.Windows.Forms.Button();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblGroupState = new System.Windows.Forms.Label();
            this.grpPersonList = new System.Windows.Forms.GroupBox();
            this.btnContinueApproval = new System.Windows.Forms.Button();
            this.btnContiueApply = new System.Windows.Forms.Button();
            this.btnPersonDel = new System.Windows.Forms.Button();
            this.btnAddPerson = new System.Windows.Forms.Button();
            this.btnPersonEdit = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPervious = new System.Windows.Forms.Button();
            this.personLst = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblGroupPersonAmount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tabInfo = new System.Windows.Forms.TabControl();
            this.tabGroup = new System.Windows.Forms.TabPage();
            this.tabVisitPlace = new System.Windows.Forms.TabPage();
            this.tabPerson = new System.Windows.Forms.TabPage();
            this.pnlPerson = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.pnlLeft.SuspendLayout();
            this.groupSetting.SuspendLayout();
            this.grpID.SuspendLayout();
            this.gbPrint.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpPersonList.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tabInfo.SuspendLayout();
            this.tabPerson.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.groupSetting);
            this.pnlLeft.Controls.Add(this.splitter3);
            this.pnlLeft.Controls.Add(this.grpID);
            this.pnlLeft.Controls.Add(this.splitter2);
            this.pnlLeft.Controls.Add(this.groupBox3);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 136);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(12);
            this.pnlLeft.Size = new System.Drawing.Size(234, 516);
            this.pnlLeft.TabIndex = 1;
            // 
            // groupSetting
            // 
            this.groupSetting.Controls.Add(this.lblGrpName);
            this.groupSetting.Controls.Add(this.txtGrpName);
            this.groupSetting.Controls.Add(this.btnSetting);
            this.groupSetting.Controls.Add(this.label4);
            this.groupSetting.Controls.Add(this.txtGrpID);
            this.groupSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupSetting.Location = new System.Drawing.Point(12, 318);
            this.groupSetting.Name = "groupSetting";
            this.groupSetting.Size = new System.Drawing.Size(210, 189);
            this.groupSetting.TabIndex = 65;
            this.groupSetting.TabStop = false;
            this.groupSetting.Text = "单位设置";
            // 
            // lblGrpName
            // 
            this.lblGrpName.AutoSize = true;
            this.lblGrpName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGrpName.Location = new System.Drawing.Point(10, 61);
            this.lblGrpName.Name = "lblGrpName";
            this.lblGrpName.Size = new System.Drawing.Size(89, 12);
            this.lblGrpName.TabIndex = 25;
            this.lblGrpName.Text = "申报单位名称：";
            // 
            // txtGrpName
            // 
            this.txtGrpName.Enabled = false;
            this.txtGrpName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtGrpName.Location = new System.Drawing.Point(12, 82);
            this.txtGrpName.MaxLength = 500;
            this.txtGrpName.Multiline = true;
            this.txtGrpName.Name = "txtGrpName";
            this.txtGrpName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtGrpName.Size = new System.Drawing.Size(192, 46);
            this.txtGrpName.TabIndex = 10;
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new System.Drawing.Point(109, 141);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(97, 34);
            this.btnSetting.TabIndex = 11;
            this.btnSetting.Text = "设置";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(10, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 22;
            this.label4.Text = "申报单位编号：";
            this.label4.Visible = false;
            // 
            // txtGrpID
            // 
            this.txtGrpID.Enabled = false;
            this.txtGrpID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtGrpID.Location = new System.Drawing.Point(12, 36);
            this.txtGrpID.MaxLength = 100;
            this.txtGrpID.Name = "txtGrpID";
            this.txtGrpID.Size = new System.Drawing.Size(192, 21);
            this.txtGrpID.TabIndex = 9;
            this.txtGrpID.Visible = false;
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter3.Enabled = false;
            this.splitter3.Location = new System.Drawing.Point(12, 308);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(210, 10);
            this.splitter3.TabIndex = 67;
            this.splitter3.TabStop = false;
            // 
            // grpID
            // 
            this.grpID.Controls.Add(this.gbPrint);
            this.grpID.Controls.Add(this.btnGroupNew);
            this.grpID.Controls.Add(this.btnGroupOpen);
            this.grpID.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpID.Location = new System.Drawing.Point(12, 76);
            this.grpID.Name = "grpID";
            this.grpID.Size = new System.Drawing.Size(210, 232);
            this.grpID.TabIndex = 63;
            this.grpID.TabStop = false;
            this.grpID.Text = "团组操作";
            // 
            // gbPrint
            // 
            this.gbPrint.Controls.Add(this.btnPrintAllApproval);
            this.gbPrint.Controls.Add(this.btnGroupView);
            this.gbPrint.Controls.Add(this.btnPrintSelectPerson);
            this.gbPrint.Location = new System.Drawing.Point(7, 58);
            this.gbPrint.Name = "gbPrint";
            this.gbPrint.Size = new System.Drawing.Size(194, 168);
            this.gbPrint.TabIndex = 10;
            this.gbPrint.TabStop = false;
            this.gbPrint.Text = "打印操作";
            // 
            // btnPrintAllApproval
            // 
            this.btnPrintAllApproval.Location = new System.Drawing.Point(25, 100);
            this.btnPrintAllApproval.Name = "btnPrintAllApproval";
            this.btnPrintAllApproval.Size = new System.Drawing.Size(144, 34);
            this.btnPrintAllApproval.TabIndex = 9;
            this.btnPrintAllApproval.Text = "所有任务审批表";
            this.btnPrintAllApproval.UseVisualStyleBackColor = true;
            this.btnPrintAllApproval.Visible = false;
            this.btnPrintAllApproval.Click += new System.EventHandler(this.btnPrintAllApproval_Click);
            // 
            // btnGroupView
            // 
            this.btnGroupView.Location = new System.Drawing.Point(25, 20);
            this.btnGroupView.Name = "btnGroupView";
            this.btnGroupView.Size = new System.Drawing.Size(144, 34);
            this.btnGroupView.TabIndex = 3;
            this.btnGroupView.Text = "出国（境）团组信息表";
            this.btnGroupView.UseVisualStyleBackColor = true;
            this.btnGroupView.Click += new System.EventHandler(this.btnGroupView_Click);
            // 
            // btnPrintSelectPerson
            // 
            this.btnPrintSelectPerson.Location = new System.Drawing.Point(26, 60);
            this.btnPrintSelectPerson.Name = "btnPrintSelectPerson";
            this.btnPrintSelectPerson.Size = new System.Drawing.Size(143, 34);
            this.btnPrintSelectPerson.TabIndex = 8;
            this.btnPrintSelectPerson.Text = "团组及所有人员信息表";
            this.btnPrintSelectPerson.UseVisualStyleBackColor = true;
            this.btnPrintSelectPerson.Click += new System.EventHandler(this.btnPrintSelectPerson_Click);
            // 
            // btnGroupNew
            // 
            this.btnGroupNew.Location = new System.Drawing.Point(6, 18);
            this.btnGroupNew.Name = "btnGroupNew";
            this.btnGroupNew.Size = new System.Drawing.Size(97, 34);
            this.btnGroupNew.TabIndex = 1;
            this.btnGroupNew.Text = "新建团组";
            this.btnGroupNew.UseVisualStyleBackColor = true;
            this.btnGroupNew.Click += new System.EventHandler(this.btnGroupNew_Click);
            // 
            // btnGroupOpen
            // 
            this.btnGroupOpen.Location = new System.Drawing.Point(110, 18);
            this.btnGroupOpen.Name = "btnGroupOpen";
            this.btnGroupOpen.Size = new System.Drawing.Size(97, 34);
            this.btnGroupOpen.TabIndex = 2;
            this.btnGroupOpen.Text = "打开团组";
            this.btnGroupOpen.UseVisualStyleBackColor = true;
            this.btnGroupOpen.Click += new System.EventHandler(this.btnGroupOpen_Click);
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Enabled = false;
            this.splitter2.Location = new System.Drawing.Point(12, 66);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(210, 10);
            this.splitter2.TabIndex = 62;
            this.splitter2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblGroupState);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(210, 54);
            this.groupBox3.TabIndex = 66;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "团组当前状态";
            // 
            // lblGroupState
            // 
            this.lblGroupState.AutoSize = true;
            this.lblGroupState.Location = new System.Drawing.Point(10, 26);
            this.lblGroupState.Name = "lblGroupState";
            this.lblGroupState.Size = new System.Drawing.Size(53, 12);
            this.lblGroupState.TabIndex = 57;
            this.lblGroupState.Text = "lblGrpID";
            // 
            // grpPersonList
            // 
            this.grpPersonList.Controls.Add(this.btnContinueApproval);
            this.grpPersonList.Controls.Add(this.btnContiueApply);
            this.grpPersonList.Controls.Add(this.btnPersonDel);
            this.grpPersonList.Controls.Add(this.btnAddPerson);
            this.grpPersonList.Controls.Add(this.btnPersonEdit);
            this.grpPersonList.Controls.Add(this.btnLast);
            this.grpPersonList.Controls.Add(this.btnFirst);
            this.grpPersonList.Controls.Add(this.btnNext);
            this.grpPersonList.Controls.Add(this.btnPervious);
            this.grpPersonList.Controls.Add(this.personLst);
            this.grpPersonList.Controls.Add(this.label3);
            this.grpPersonList.Controls.Add(this.lblGroupPersonAmount);
            this.grpPersonList.Controls.Add(this.label1);
            this.grpPersonList.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpPersonList.Location = new System.Drawing.Point(0, 0);
            this.grpPersonList.Name = "grpPersonList";
            this.grpPersonList.Size = new System.Drawing.Size(188, 490);
            this.grpPersonList.TabIndex = 64;
            this.grpPersonList.TabStop = false;
            this.grpPersonList.Text = "团组成员列表";
            // 
            // btnContinueApproval
            // 
            this.btnContinueApproval.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnContinueApproval.Location = new System.Drawing.Point(6, 451);
            this.btnContinueApproval.Name = "btnContinueApproval";
            this.btnContinueApproval.Size = new System.Drawing.Size(176, 29);
            this.btnContinueApproval.TabIndex = 16;
            this.btnContinueApproval.Text = "指定处往下打印任务审批表";
            this.btnContinueApproval.UseVisualStyleBackColor = true;
            this.btnContinueApproval.Visible = false;
            this.btnContinueApproval.Click += new System.EventHandler(this.btnContinueApproval_Click);
            // 
            // btnContiueApply
            // 
            this.btnContiueApply.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnContiueApply.Location = new System.Drawing.Point(3, 410);
            this.btnContiueApply.Name = "btnContiueApply";
            this.btnContiueApply.Size = new System.Drawing.Size(176, 29);
            this.btnContiueApply.TabIndex = 15;
            this.btnContiueApply.Text = "指定处往下打印人员信息表";
            this.btnContiueApply.UseVisualStyleBackColor = true;
            this.btnContiueApply.Click += new System.EventHandler(this.btnContiueApply_Click);
            // 
            // btnPersonDel
            // 
            this.btnPersonDel.Location = new System.Drawing.Point(83, 379);
            this.btnPersonDel.Name = "btnPersonDel";
            this.btnPersonDel.Size = new System.Drawing.Size(67, 23);
            this.btnPersonDel.TabIndex = 14;
            this.btnPersonDel.Text = "删除";
            this.btnPersonDel.UseVisualStyleBackColor = true;
            this.btnPersonDel.Click += new System.EventHandler(this.btnPersonDel_Click);
            // 
            // btnAddPerson
            // 
            this.btnAddPerson.Location = new System.Drawing.Point(6, 379);
            this.btnAddPerson.Name = "btnAddPerson";
            this.btnAddPerson.Size = new System.Drawing.Size(67, 23);
            this.btnAddPerson.TabIndex = 13;
            this.btnAddPerson.Text = "新增";
            this.btnAddPerson.UseVisualStyleBackColor = true;
            this.btnAddPerson.Click += new System.EventHandler(this.btnAddPerson_Click);
            // 
            // btnPersonEdit
            // 
            this.btnPersonEdit.Location = new System.Drawing.Point(49, 451);
            this.btnPersonEdit.Name = "btnPersonEdit";
            this.btnPersonEdit.Size = new System.Drawing.Size(67, 23);
            this.btnPersonEdit.TabIndex = 12;
            this.btnPersonEdit.Text = "编辑";
            this.btnPersonEdit.UseVisualStyleBackColor = true;
            this.btnPersonEdit.Visible = false;
            this.btnPersonEdit.Click += new System.EventHandler(this.btnPersonEdit_Click);
            // 
            // btnLast
            // 
            this.btnLast.BackColor = System.Drawing.Color.Transparent;
            this.btnLast.BackgroundImage = global::EPassportDeclare.Properties.Resources.last;
            this.btnLast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLast.Location = new System.Drawing.Point(153, 162);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(32, 32);
            this.btnLast.TabIndex = 11;
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnFirst
            // 
            this.btnFirst.BackColor = System.Drawing.Color.Transparent;
            this.btnFirst.BackgroundImage = global::EPassportDeclare.Properties.Resources.first;
            this.btnFirst.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFirst.Location = new System.Drawing.Point(153, 48);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(32, 32);
            this.btnFirst.TabIndex = 10;
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.BackgroundImage = global::EPassportDeclare.Properties.Resources.next;
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNext.Location = new System.Drawing.Point(153, 124);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(32, 32);
            this.btnNext.TabIndex = 9;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPervious
            // 
            this.btnPervious.BackColor = System.Drawing.Color.Transparent;
            this.btnPervious.BackgroundImage = global::EPassportDeclare.Properties.Resources.previous;
            this.btnPervious.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPervious.Location = new System.Drawing.Point(153, 86);
            this.btnPervious.Name = "btnPervious";
            this.btnPervious.Size = new System.Drawing.Size(32, 32);
            this.btnPervious.TabIndex = 8;
            this.btnPervious.UseVisualStyleBackColor = false;
            this.btnPervious.Click += new System.EventHandler(this.btnPervious_Click);
            // 
            // personLst
            // 
            this.personLst.FormattingEnabled = true;
            this.personLst.ItemHeight = 12;
            this.personLst.Location = new System.Drawing.Point(6, 34);
            this.personLst.Name = "personLst";
            this.personLst.Size = new System.Drawing.Size(144, 340);
            this.personLst.TabIndex = 4;
            this.personLst.SelectedIndexChanged += new System.EventHandler(this.personLst_SelectedIndexChanged);
            this.personLst.DoubleClick += new System.EventHandler(this.personLst_DoubleClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(133, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "人";
            // 
            // lblGroupPersonAmount
            // 
            this.lblGroupPersonAmount.AutoSize = true;
            this.lblGroupPersonAmount.Location = new System.Drawing.Point(105, 15);
            this.lblGroupPersonAmount.Name = "lblGroupPersonAmount";
            this.lblGroupPersonAmount.Size = new System.Drawing.Size(11, 12);
            this.lblGroupPersonAmount.TabIndex = 5;
            this.lblGroupPersonAmount.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(77, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "共";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tabInfo);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(234, 136);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(670, 516);
            this.pnlMain.TabIndex = 2;
            // 
            // tabInfo
            // 
            this.tabInfo.Controls.Add(this.tabGroup);
            this.tabInfo.Controls.Add(this.tabVisitPlace);
            this.tabInfo.Controls.Add(this.tabPerson);
            this.tabInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabInfo.Location = new System.Drawing.Point(0, 0);
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.SelectedIndex = 0;
            this.tabInfo.Size = new System.Drawing.Size(670, 516);
            this.tabInfo.TabIndex = 0;
            // 
            // tabGroup
            // 
            this.tabGroup.BackColor = System.Drawing.SystemColors.Control;
            this.tabGroup.Location = new System.Drawing.Point(4, 22);
            this.tabGroup.Name = "tabGroup";
            this.tabGroup.Padding = new System.Windows.Forms.Padding(3);
            this.tabGroup.Size = new System.Drawing.Size(662, 490);
            this.tabGroup.TabIndex = 0;
            this.tabGroup.Text = "团组信息";
            // 
            // tabVisitPlace
            // 
            this.tabVisitPlace.BackColor = System.Drawing.SystemColors.Control;
            this.tabVisitPlace.Location = new System.Drawing.Point(4, 22);
            this.tabVisitPlace.Name = "tabVisitPlace";
            this.tabVisitPlace.Padding = new System.Windows.Forms.Padding(3);
            this.tabVisitPlace.Size = new System.Drawing.Size(662, 490);
            this.tabVisitPlace.TabIndex = 1;
            this.tabVisitPlace.Text = "出访地信息";
            // 
            // tabPerson
            // 
            this.tabPerson.BackColor = System.Drawing.SystemColors.Control;
            this.tabPerson.Controls.Add(this.pnlPerson);
            this.tabPerson.Controls.Add(this.grpPersonList);
            this.tabPerson.Location = new System.Drawing.Point(4, 22);
            this.tabPerson.Name = "tabPerson";
            this.tabPerson.Size = new System.Drawing.Size(662, 490);
            this.tabPerson.TabIndex = 2;
            this.tabPerson.Text = "个人信息";
            // 
            // pnlPerson
            // 
            this.pnlPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPerson.Location = new System.Drawing.Point(188, 0);
            this.pnlPerson.Name = "pnlPerson";
            this.pnlPerson.Size = new System.Drawing.Size(474, 490);
            this.pnlPerson.TabIndex = 65;
            // 
            // picLogo
            // 
            this.picLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.picLogo.Image = global::EPassportDeclare.Properties.Resources.head2;
            this.picLogo.Location = new System.Drawing.Point(0, 0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(904, 136);
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 652);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.picLogo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(920, 700);
            this.MinimumSize = new System.Drawing.Size(920, 690);
            this.Name = "MainFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "电子护照申报终端";
            this.Load += new System.EventHandler(this.MainFrm_Load);
            this.pnlLeft.ResumeLayout(false);
            this.groupSetting.ResumeLayout(false);
            this.groupSetting.PerformLayout();
            this.grpID.ResumeLayout(false);
            this.gbPrint.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grpPersonList.ResumeLayout(false);
            this.grpPersonList.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.tabInfo.ResumeLayout(false);
            this.tabPerson.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.GroupBox groupSetting;
        private System.Windows.Forms.Label lblGrpName;
        private System.Windows.Forms.TextBox txtGrpName;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtGrpID;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.GroupBox grpPersonList;
        private System.Windows.Forms.ListBox personLst;
        private System.Windows.Forms.Button btnPrintSelectPerson;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblGroupPersonAmount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpID;
        private System.Windows.Forms.Button btnGroupView;
        private System.Windows.Forms.Button btnGroupNew;
        private System.Windows.Forms.Button btnGroupOpen;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblGroupState;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnPrintAllApproval;
        private System.Windows.Forms.TabControl tabInfo;
        private System.Windows.Forms.TabPage tabGroup;
        private System.Windows.Forms.TabPage tabVisitPlace;
        private System.Windows.Forms.TabPage tabPerson;
        private System.Windows.Forms.Panel pnlPerson;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPervious;
        private System.Windows.Forms.Button btnPersonDel;
        private System.Windows.Forms.Button btnAddPerson;
        private System.Windows.Forms.Button btnPersonEdit;
        private System.Windows.Forms.Button btnContiueApply;
        private System.Windows.Forms.Button btnContinueApproval;
        private System.Windows.Forms.GroupBox gbPrint;
    }
}
