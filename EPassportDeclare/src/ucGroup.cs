/*
 * Runs the group-information entry panel. On load it fills the drop-down lists from
 * Helper._dicInfo, resets every field, sets tooltips and hooks Enter and Leave handlers on each
 * input. Validation marks fields through one shared ErrorProvider as the user types and again in
 * full when saving. OpenGroup fills the fields from the file at strGroupXMLPath. A save runs
 * CheckAll, then creates or renames the group folder, then writes the fields plus the data
 * returned by ucVisitPlaceInstance into Group.bin, and finally raises SaveGroup. strGroupDirectory
 * and strGroupXMLPath hold the current group between calls; an empty directory name means the
 * group is not saved yet.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using EPassportDeclare.Codes;
using EPassportDeclare.Print;

#endregion

namespace EPassportDeclare
{
    /// <summary>
    ///     团组信息管理
    /// </summary>
    public partial class ucGroup : UserControl
    {
        /// <summary>
        /// The single error marker for all validation. CheckInput and the change handlers set a
        /// message per control, and SetError with an empty string clears that control's mark.
        /// </summary>
        private ErrorProvider epGroup = new ErrorProvider();
        /// <summary>
        /// Name of the current group's folder. When it is empty, SaveGroupInfo creates a new
        /// folder; otherwise it may rename this one. It is public, so outside code can point the
        /// control at an existing group.
        /// </summary>
        public string strGroupDirectory = "";
        /// <summary>
        /// Full path of the group's Group.bin. OpenGroup reads it and SaveGroupXML writes it, and a
        /// folder rename rewrites it to match the new name.
        /// </summary>
        public string strGroupXMLPath = "";
        private ToolTip ttGroup = new ToolTip();
        /// <summary>
        /// Called with the old and new folder names after SaveGroupInfo moves a group folder, so
        /// outside code can follow the rename.
        /// </summary>
        public UpdateFloader updateFloader;
        /// <summary>
        /// Visit-place sub-control. ResetGroup, OpenGroup and SaveGroupXML all call it without a
        /// null check, so it has to be assigned before the control loads.
        /// </summary>
        public ucVisitPlace ucVisitPlaceInstance;

        public ucGroup()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it subscribes to events of controls created
            // there.
            InitEvent();
        }

        //20121109 增加 变更后自动弹出“团组信息录入对话框”事件
        public event EventHandler SaveGroup;

        /// <summary>
        ///     获取团组名称
        /// </summary>
        public string strGroupName
        {
            // Trimmed, so leading or trailing spaces never count as part of the name.
            get { return tbGroupName.Text.Trim(); }
        }


        /// <summary>
        /// Adds handlers on top of the designer's. Text boxes recheck the required rule on every
        /// keystroke. Combo boxes only clear their mark once something is selected, so a missing
        /// selection is reported only when saving.
        /// </summary>
        private void InitEvent()
        {
            cbContracter.TextChanged += IndexChanged;
            tbContactTelephone.TextChanged += TexChanged;
            tbGroupName.TextChanged += TexChanged;
            tbOrganizationUnit.TextChanged += TexChanged;
            tbCrossOrganUnit.TextChanged += TexChanged;
            tbReceivedNo.TextChanged += TexChanged;
            tbVisitDetail.TextChanged += TexChanged;

            cbVisitTask.SelectedIndexChanged += IndexChanged;
            // cbVisitType uses SelectedValueChanged instead of SelectedIndexChanged; IndexChanged
            // behaves the same either way, because it only reads SelectedIndex.
            cbVisitType.SelectedValueChanged += IndexChanged;
            cbCrossType.SelectedIndexChanged += IndexChanged;
            cbDispathDepartment.SelectedIndexChanged += IndexChanged;
            cbGroupProperty.SelectedIndexChanged += IndexChanged;
            cbGroupPropertyChild.SelectedIndexChanged += IndexChanged;
            cbGrouptag.SelectedIndexChanged += IndexChanged;
            cbPassAllCountryType.SelectedIndexChanged += IndexChanged;
        }

        /// <summary>
        /// Never sets an error, only clears one. Clearing a selection therefore leaves any existing
        /// mark as it was. The sender must be a ComboBox, or the cast yields null and reading
        /// SelectedIndex throws.
        /// </summary>
        private void IndexChanged(object sender, EventArgs e)
        {
            var cb = sender as ComboBox;
            if (cb.SelectedIndex != -1)
            {
                epGroup.SetError(cb, string.Empty);
            }
        }

        private void IntChanged(object sender, EventArgs e)
        {
            // Flag 2 is the positive-integer check in CheckInput.
            CheckInput(sender as Control, 2);
        }

        private void TexChanged(object sender, EventArgs e)
        {
            // Flag 1 is the required-text check, so emptying a field marks it right away.
            CheckInput(sender as Control, 1);
        }

        /// <summary>
        /// Order matters. Lists must be filled before ResetGroup selects values in them. Clearing
        /// the marks last removes the required-field errors that TexChanged raised while ResetGroup
        /// emptied the text boxes.
        /// </summary>
        private void ucGroup_Load(object sender, EventArgs e)
        {
            try
            {
                InitGroupBox();
                ResetGroup();
                InitToolTip();
                // Only direct children of grpBoxGroup are visited. Labels and the button match
                // none of the branches and get no handlers.
                foreach (var t in grpBoxGroup.Controls)
                {
                    if (t is TextBox)
                    {
                        (t as TextBox).KeyDown += EnterKeyDown;
                        (t as TextBox).Leave += ctrl_Leave;

                    }
                    else if (t is ComboBox)
                    {
                        (t as ComboBox).KeyDown += EnterKeyDown;
                        (t as ComboBox).Leave += ctrl_Leave;
                    }
                    else if (t is DateTimePicker)
                    {
                        (t as DateTimePicker).KeyDown += EnterKeyDown;
                        (t as DateTimePicker).Leave += ctrl_Leave;
                    }
                }

                epGroup.Clear();
            }
            catch (Exception ex)
            {
                // A failure here skips the remaining setup steps; it is reported only as a message
                // box.
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region 转换方法

        /// <summary>
        /// Returns 0 for text that does not parse, because TryParse sets the out value to 0 on
        /// failure. For example, "12a" gives 0.
        /// </summary>
        private int TextToInt(string strValue)
        {
            int iReturnValue;
            int.TryParse(strValue, out iReturnValue);

            return iReturnValue;
        }

        /// <summary>
        ///     离开控件时转换输入文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrl_Leave(object sender, EventArgs e)
        {
            try
            {
                // Setting Text raises TextChanged, so a text box is validated again after it is
                // converted. Any exception is swallowed, so leaving a field never raises an error.
                var ctrl = sender as Control;
                ctrl.Text = GlobalHelper.ToDBS(ctrl.Text.Trim());
            }
            catch
            {
            }
        }

        //回车键
        private void EnterKeyDown(object sender, KeyEventArgs e)
        {
            // Simulates Tab, so Enter moves focus to the next control in TabIndex order.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        #endregion

        /// <summary>
        ///     初始化提示
        /// </summary>
        private void InitToolTip()
        {
            // Values are in milliseconds: tips appear after 0.2 s and stay for 5 s. ShowAlways
            // shows them even while the form is inactive.
            ttGroup.AutoPopDelay = 5000;
            ttGroup.InitialDelay = 200;
            ttGroup.ReshowDelay = 200;
            ttGroup.ShowAlways = true;
            ttGroup.SetToolTip(tbApprovalNo, "垂管和自审批单位填写，如需申办任务件的垂管单位和自审批单位无需填写");
            ttGroup.SetToolTip(tbCrossApproNo, "应填写组团单位的批件号");
            ttGroup.SetToolTip(tbNote, "如超过规定天数、人数及计划外请填写");
            ttGroup.SetToolTip(tbReceivedNo, "自审批单位不需填写");
            ttGroup.SetToolTip(tbVisitDetail, "执行***任务,执行和任务两个词不要在此填写");
        }

        /// <summary>
        ///     初始化下拉数据
        /// </summary>
        public void InitGroupBox()
        {
            epGroup.BlinkStyle = ErrorBlinkStyle.NeverBlink; //不闪烁

            Helper.InitCbox(cbVisitTask, Helper.CopyList(Helper._dicInfo["VisitTask"])); //出访任务
            Helper.InitCbox(cbVisitType, Helper.CopyList(Helper._dicInfo["VisitType"])); //出访类型
            Helper.InitCbox(cbCrossType, Helper.CopyList(Helper._dicInfo["CrossType"])); //团组类型
            Helper.InitCbox(cbDispathDepartment, Helper.CopyList(Helper._dicInfo["OrganizationCode"]));

            // CompanyId is trimmed so that padding does not stop it matching an item value.
            cbDispathDepartment.SelectedValue = Helper.CompanyId.Trim();

            Helper.InitCbox(cbGroupProperty, Helper.CopyList(Helper._dicInfo["GroupProperty"])); //团组性质
            Helper.InitCbox(cbGrouptag, Helper.CopyList(Helper._dicInfo["GroupTag"])); //团组标示
            Helper.InitCbox(cbPassAllCountryType, Helper.CopyList(Helper._dicInfo["PassCountryType"])); //个人所持官照入哪一类
            // Needed because setting SelectedIndex to 0 on an empty ComboBox throws
            // ArgumentOutOfRangeException.
            if (cbPassAllCountryType.Items.Count > 0) //默认第一类
            {
                cbPassAllCountryType.SelectedIndex = 0;
            }

            Helper.InitCbox(cbFeeSource, Helper.CopyList(Helper._dicInfo["FeeSource"]));
        }

        /// <summary>
        /// Rebinds the declaring-unit list and selects CompanyId again. The organizing-unit box is
        /// emptied first because cbDispathDepartment_SelectedIndexChanged only fills that box when
        /// it is blank.
        /// </summary>
        public void InitDepartment()
        {
            tbOrganizationUnit.Text = string.Empty;
            Helper.InitCbox(cbDispathDepartment, Helper.CopyList(Helper._dicInfo["OrganizationCode"]));
            cbDispathDepartment.SelectedValue = Helper.CompanyId.Trim();
        }

        /// <summary>
        /// Returns every field to the state of a new group. strGroupDirectory and strGroupXMLPath
        /// are not touched, so the next save still targets the previous folder unless the caller
        /// clears them.
        /// </summary>
        public void ResetGroup()
        {
            tbNote.Text = "";
            Helper.ClearSelection(cbGroupProperty);
            Helper.ClearSelection(cbGroupPropertyChild);
            Helper.ClearSelection(cbGrouptag);
            if (cbPassAllCountryType.Items.Count > 0) //默认第一类
            {
                cbPassAllCountryType.SelectedIndex = 0;
            }
            // The visit-place sub-control is reset together with the group fields.
            ucVisitPlaceInstance.ResetVisitPlace();

            // The organizing unit is filled before the department is selected, so the department
            // handler sees non-empty text and leaves it alone.
            tbOrganizationUnit.Text = Helper.CompanyName;
            tbApprovalNo.Text = string.Empty;
            cbDispathDepartment.SelectedValue = Helper.CompanyId; //申报单位
            // Contacts display PersonName and carry Tel as their value. When binding selects an
            // item, cbContracter_SelectedIndexChanged copies that Tel into the phone box.
            cbContracter.DataSource = Helper.GetContacter();
            cbContracter.DisplayMember = "PersonName";
            cbContracter.ValueMember = "Tel";
            tbGroupName.Text = String.Empty;
            // .Date removes the time of day, so the picker shows today at midnight.
            tdpExpectedDate.Value = DateTime.Now.Date;
            Helper.ClearSelection(cbVisitTask);
            Helper.ClearSelection(cbVisitType);
            Helper.ClearSelection(cbCrossType);
            tbVisitDetail.Text = String.Empty;
            // cbFeeSource is not a DropDownList, so it can hold free text; the text is cleared
            // rather than the selection.
            cbFeeSource.Text = String.Empty;
            tbCrossOrganUnit.Text = String.Empty;
            tbSuggestionPaper.Text = String.Empty;
            tbReceivedNo.Text = String.Empty;
            tbCrossApproNo.Text = String.Empty;
            tbNoticeNo.Text = String.Empty;
            tbNote.Text = string.Empty;

            // Processes queued window messages first, so that marks raised by events they trigger
            // are also removed by the Clear that follows.
            Application.DoEvents();
            epGroup.Clear();
        }

        /// <summary>
        ///     打开
        /// </summary>
        public void OpenGroup()
        {
            // Fields are filled from the parsed file. The order matters for linked controls; see
            // the notes on each step below.
            var dicGroup = PrintHelper.ParseGroupXML(strGroupXMLPath);
            tbApprovalNo.Text = dicGroup["ApprovalNo"];
            cbDispathDepartment.SelectedValue = dicGroup["ReportUnit"];
            // Contact is set before the phone number. If that changes the selection, the handler's
            // copied Tel is then replaced by the stored number.
            cbContracter.Text = dicGroup["Contracter"];
            tbContactTelephone.Text = dicGroup["ContactTelephone"];
            tbGroupName.Text = dicGroup["GroupName"];
            tbOrganizationUnit.Text = dicGroup["OrganizationUnit"];
            DateTime dExpectedDate;
            // A missing or unparseable date falls back to today. For example, an empty string
            // shows today's date.
            if (!DateTime.TryParse(dicGroup["ExpectedDate"], out dExpectedDate))
            {
                dExpectedDate = DateTime.Now.Date;
            }
            tdpExpectedDate.Value = dExpectedDate;
            cbVisitTask.SelectedValue = dicGroup["VisitTask"];
            cbVisitType.SelectedValue = dicGroup["VisitType"];
            tbVisitDetail.Text = dicGroup["VisitDetail"];
            // Cross type is set before the four cross fields below, because its handler empties
            // those boxes. Filling them afterwards keeps the loaded values.
            cbCrossType.SelectedValue = dicGroup["CrossType"];
            cbFeeSource.Text = dicGroup["FeeSource"];
            tbCrossOrganUnit.Text = dicGroup["CrossOrganUnit"];
            tbSuggestionPaper.Text = dicGroup["SuggestionPaper"];
            tbReceivedNo.Text = dicGroup["ReceivedNo"];
            tbCrossApproNo.Text = dicGroup["CrossApproNo"];
            tbNoticeNo.Text = dicGroup["NoticeNo"];
            tbNote.Text = dicGroup["Note"];

            // Property is set before its child, because the property handler rebinds the child
            // list. The child value is then chosen from the correct list.
            cbGroupProperty.SelectedValue = dicGroup["GroupProperty"];
            cbGroupPropertyChild.SelectedValue = dicGroup["GroupPropertyChild"];
            cbGrouptag.SelectedValue = dicGroup["Grouptag"];
            cbPassAllCountryType.SelectedValue = dicGroup["PassAllCountryType"];

            string strPdf417 = dicGroup["VisitPlaceInfoPDF417"];
            // The stored visit-place string is handed back to the sub-control, which rebuilds its
            // own entries from it.
            ucVisitPlaceInstance.ParseVisitPlace(strPdf417);
        }

        /// <summary>
        ///     保存团组
        /// </summary>
        private void btnSaveGrp_Click(object sender, EventArgs e)
        {
            // isInfo turns true only after validation and the folder step both pass. So the
            // failure message appears only when writing the file fails; validation failures show
            // only their field marks.
            bool isInfo = false;
            if (!SaveGroupInfo(ref isInfo))
            {
                //若xml保存失败
                if (isInfo)
                {
                    MessageBox.Show(AppConstant.SAVEGROUPFAIL, AppConstant.TIPTITLE);
                }
            }
            else
            {
                if (isInfo)
                {
                    MessageBox.Show(AppConstant.SAVEGROUPSUCCESS, AppConstant.TIPTITLE);
                }
                // Listeners are told only after a successful write.
                if (SaveGroup != null)
                {
                    SaveGroup(sender, e);
                }
            }
        }

        /// <summary>
        /// 关闭时保存当前团组信息
        /// </summary>
        public void ForceSave()
        {
            // Same save path, but the result is ignored and no message box is shown.
            bool isInfo = false;
            SaveGroupInfo(ref isInfo);
        }

        /// <summary>
        ///     保存团组
        /// </summary>
        private bool SaveGroupInfo(ref bool iNeedMsgBox)
        {
            // Validation runs first, so an invalid form never creates or renames a folder.
            if (!CheckAll())
            {
                return false;
            }

            if (Helper.CompanyId.Length == 0 || Helper.CompanyName.Length == 0)
            {
                MessageBox.Show(AppConstant.DEPARTMENTNULL, AppConstant.TIPTITLE, MessageBoxButtons.OK);
                return false;
            }

            //Group_20150414_112903
            string dirName = tbGroupName.Text.Trim() + "_" +
                             DateTime.Now.ToString("yyyyMMddHHmmss");

            // A new group's folder is named: group name, an underscore, and a 14-digit timestamp
            // down to the second. That keeps two saves under the same name in separate folders.
            if (strGroupDirectory == "") //如果是新建团组，则新建
            {
                strGroupDirectory = dirName;
                // Group.bin sits directly inside the new folder under GlobalHelper.XMLPath.
                strGroupXMLPath = Path.Combine(Path.Combine(GlobalHelper.XMLPath, dirName), "Group.bin");
                IOHelper.CreateFolder(dirName);
            }
            else
            {
                // Group.bin is not deleted first; SaveFile replaces it, so a failed move leaves the
                // saved group in place.
                var strStart = tbGroupName.Text.Trim() + "_";
                // Renames are done relative to the GroupInformation folder under the application
                // base directory.
                var path = AppDomain.CurrentDomain.BaseDirectory + "GroupInformation\\";
                // This keeps everything after the last underscore of the current folder name and
                // puts the new group name in front of it. Example: "Old_20150414112903" renamed to
                // "New" becomes "New_20150414112903".
                var newfileName = strStart + strGroupDirectory.Substring(strGroupDirectory.LastIndexOf("_") + 1);
                // Skipped when the folder already begins with the current name plus an underscore.
                // So saving again without renaming moves nothing.
                if (!strGroupDirectory.StartsWith(strStart))
                {
                    Directory.Move(path + strGroupDirectory, path + newfileName);

                    // The old folder name is swapped inside the stored path string, so later reads
                    // and writes follow the moved folder.
                    strGroupXMLPath = strGroupXMLPath.Replace(strGroupDirectory, newfileName);
                    if (updateFloader != null)
                    {
                        updateFloader(strGroupDirectory, newfileName);
                    }
                    // Updated after the callback, so the callback still receives the old name as
                    // its first argument.
                    strGroupDirectory = newfileName;
                }
            }

            // Set only once validation and the folder step have both passed.
            iNeedMsgBox = true;
            return SaveGroupXML(strGroupXMLPath);
        }

        /// <summary>
        ///     保存团组XML
        /// </summary>
        /// <param name="sGrpXmlPath"></param>
        /// <returns></returns>
        private bool SaveGroupXML(string sGrpXmlPath)
        {
            try
            {
                // These keys are the same ones OpenGroup reads back.
                var dicGroup = new Dictionary<string, string>();
                dicGroup.Add("GroupName", tbGroupName.Text.Trim());
                dicGroup.Add("ApprovalNo", tbApprovalNo.Text.Trim());
                dicGroup.Add("ReportUnit",
                    cbDispathDepartment.SelectedValue == null ? string.Empty : cbDispathDepartment.SelectedValue.ToString().Trim());
                dicGroup.Add("OrganizationUnit", tbOrganizationUnit.Text.Trim());
                dicGroup.Add("VisitType", cbVisitType.SelectedValue == null ? string.Empty : cbVisitType.SelectedValue.ToString().Trim());
                dicGroup.Add("VisitTask", cbVisitTask.SelectedValue == null ? string.Empty : cbVisitTask.SelectedValue.ToString().Trim());
                dicGroup.Add("ExpectedDate", tdpExpectedDate.Value.ToString("yyyy-MM-dd"));
                dicGroup.Add("VisitDetail", tbVisitDetail.Text.Trim());
                dicGroup.Add("Contracter", cbContracter.Text.Trim());
                dicGroup.Add("ContactTelephone", tbContactTelephone.Text.Trim());
                dicGroup.Add("CrossType", cbCrossType.SelectedValue == null ? string.Empty : cbCrossType.SelectedValue.ToString().Trim());
                dicGroup.Add("FeeSource", cbFeeSource.Text.Trim());
                dicGroup.Add("CrossOrganUnit", tbCrossOrganUnit.Text.Trim());
                dicGroup.Add("SuggestionPaper", tbSuggestionPaper.Text.Trim());
                dicGroup.Add("ReceivedNo", tbReceivedNo.Text.Trim());
                dicGroup.Add("CrossApproNo", tbCrossApproNo.Text.Trim());
                dicGroup.Add("NoticeNo", tbNoticeNo.Text.Trim());
                dicGroup.Add("Note", tbNote.Text.Trim());
                dicGroup.Add("GroupProperty",
                    cbGroupProperty.SelectedValue == null ? string.Empty : cbGroupProperty.SelectedValue.ToString().Trim());
                dicGroup.Add("GroupPropertyChild",
                    cbGroupPropertyChild.SelectedValue == null ? string.Empty : cbGroupPropertyChild.SelectedValue.ToString().Trim());
                dicGroup.Add("Grouptag", cbGrouptag.SelectedValue == null ? string.Empty : cbGrouptag.SelectedValue.ToString().Trim());
                dicGroup.Add("PassAllCountryType",
                    cbPassAllCountryType.SelectedValue == null ? string.Empty : cbPassAllCountryType.SelectedValue.ToString().Trim());
                // These two entries are always written empty.
                dicGroup.Add("VisitProperty", string.Empty);
                dicGroup.Add("VisitUnit", string.Empty);

                string strTable = string.Empty;
                string strPDf417 = string.Empty;
                int iDays;
                // The sub-control supplies the table text, the PDF417 string and a day count. The
                // day count is stored as ApproveNumDays.
                ucVisitPlaceInstance.GetVisitPlaceString(out strTable, out strPDf417, out iDays);
                dicGroup.Add("ApproveNumDays", iDays.ToString());
                dicGroup.Add("VisitPlaceInfoTable", strTable);
                dicGroup.Add("VisitPlaceInfoPDF417", strPDf417);

                // The dictionary is encoded by CPDF417.GetGroupPDF417String and written to the
                // path. Any exception from building, encoding or writing returns false.
                Helper.SaveFile(sGrpXmlPath, CPDF417.GetGroupPDF417String(dicGroup));

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        ///     整体验证
        /// </summary>
        /// <returns></returns>
        private bool CheckAll()
        {
            // Uses single & instead of &&, so every check runs and every empty field is marked in
            // one pass. With && the checks would stop at the first failure and leave later fields
            // unmarked.
            bool b1 = CheckInput(tbContactTelephone, 1) & CheckInput(tbGroupName, 1) & CheckInput(tbOrganizationUnit, 1) & CheckInput(tbCrossOrganUnit, 1) &
                      CheckInput(tbVisitDetail, 1);

            bool b2 = CheckInput(cbContracter, 3) & CheckInput(cbVisitTask, 3) &
                      CheckInput(cbVisitType, 3) & CheckInput(cbCrossType, 3) & CheckInput(cbGroupProperty, 3) &
                      CheckInput(cbGroupPropertyChild, 3) & CheckInput(cbGrouptag, 3) & CheckInput(cbPassAllCountryType, 3);

            // Flag 4 works on three fixed text boxes and ignores its control argument, so null is
            // passed.
            bool bFour = CheckInput(null, 4);
            bool bDepartment = CheckInput(cbDispathDepartment, 5);
            bool bReceivedFile = true;
            // ReceivedNo is required only when a group tag is selected and its value is not
            // "080003". With no tag selected, the tag's own check in b2 already fails.
            if (cbGrouptag.SelectedValue != null && cbGrouptag.SelectedValue.ToString() != "080003")
            {
                bReceivedFile = CheckInput(tbReceivedNo, 1);
            }
            return b1 && b2 && bFour && bDepartment && bReceivedFile;
        }

        /// <summary>
        ///     输入校验
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="iFlag"></param>
        /// <returns></returns>
        private bool CheckInput(Control ctrl, int iFlag)
        {
            // Flags: 1 requires text, 2 a positive integer, 3 a selection, 4 the cross-document
            // rule, 5 a listed declaring unit. Any other flag returns false and sets no mark.
            bool b = false;

            switch (iFlag)
            {
                case 1:
                    // An empty field passes when it is disabled. For example, the cross fields
                    // that cbCrossType_SelectedIndexChanged disables are never required.
                    if (String.IsNullOrEmpty(ctrl.Text.Trim()) && ctrl.Enabled)
                    {
                        epGroup.SetError(ctrl, AppConstant.INFOREQUIRED);
                    }
                    else
                    {
                        epGroup.SetError(ctrl, string.Empty);
                        b = true;
                    }
                    break;

                case 2:
                    try
                    {
                        // Empty or non-numeric text makes Convert throw, and that is caught as an
                        // error. "0" or "-3" is marked as an error; "5" passes.
                        int s = Convert.ToInt32(ctrl.Text.Trim());
                        if (s > 0)
                        {
                            epGroup.SetError(ctrl, string.Empty);
                            b = true;
                        }
                        else
                        {
                            epGroup.SetError(ctrl, AppConstant.INTREQUIRED);
                        }
                    }
                    catch
                    {
                        epGroup.SetError(ctrl, AppConstant.INTREQUIRED);
                    }
                    break;

                case 3:
                    var cb = ctrl as ComboBox;
                    // A combo with no DataSource or an empty list passes. For example,
                    // cbGroupPropertyChild before any property is chosen passes, while
                    // cbGroupProperty itself is marked.
                    if (cb.DataSource != null && cb.Items.Count > 0)
                    {
                        if (cb.SelectedValue == null || cb.SelectedValue.ToString().Trim().Length == 0)
                        {
                            epGroup.SetError(ctrl, AppConstant.INFOREQUIRED);
                            break;
                        }
                    }
                    epGroup.SetError(ctrl, string.Empty);
                    b = true;
                    break;
                case 4: //征求意见函、双跨批件号、通知书号
                    // The rule applies only when all three boxes are enabled;
                    // cbCrossType_SelectedIndexChanged enables all three only in the 031002
                    // branch.
                    if (tbCrossApproNo.Enabled && tbNoticeNo.Enabled && tbSuggestionPaper.Enabled)
                    {
                        if (tbCrossApproNo.Text.Trim().Length == 0 && tbNoticeNo.Text.Trim().Length == 0 && tbSuggestionPaper.Text.Trim().Length == 0)
                        {
                            epGroup.SetError(tbCrossApproNo, "征求意见函、双跨批件号、通知书号 不能都为空");
                            epGroup.SetError(tbNoticeNo, "征求意见函、双跨批件号、通知书号 不能都为空");
                            epGroup.SetError(tbSuggestionPaper, "征求意见函、双跨批件号、通知书号 不能都为空");
                            b = false;
                        }
                        else if (tbCrossApproNo.Text.Trim().Length > 0 && tbNoticeNo.Text.Trim().Length == 0)
                        {
                            epGroup.SetError(tbCrossApproNo, "");
                            epGroup.SetError(tbNoticeNo, "必须填写");
                            epGroup.SetError(tbSuggestionPaper, "");
                        }
                        else if (tbCrossApproNo.Text.Trim().Length == 0 && tbNoticeNo.Text.Trim().Length > 0)
                        {
                            epGroup.SetError(tbCrossApproNo, "必须填写");
                            epGroup.SetError(tbNoticeNo, "");
                            epGroup.SetError(tbSuggestionPaper, "");
                        }
                        else
                        {
                            epGroup.SetError(tbCrossApproNo, "");
                            epGroup.SetError(tbNoticeNo, "");
                            epGroup.SetError(tbSuggestionPaper, "");
                            b = true;
                        }
                    }
                    else
                    {
                        epGroup.SetError(tbCrossApproNo, "");
                        epGroup.SetError(tbNoticeNo, "");
                        epGroup.SetError(tbSuggestionPaper, "");
                        b = true;
                    }
                    break;
               
                case 5://申报单位
                    // Same test as flag 3 with a different message. This combo accepts typed text,
                    // and text that matches no list item leaves no selected value.
                    cb = ctrl as ComboBox;
                    if (cb.DataSource != null && cb.Items.Count > 0)
                    {
                        if (cb.SelectedValue == null || cb.SelectedValue.ToString().Trim().Length == 0)
                        {
                            epGroup.SetError(ctrl, "必须是列表中的选项");
                            break;
                        }
                    }
                    epGroup.SetError(ctrl, string.Empty);
                    b = true;
                    break;
            }
            return b;
        }

        /// <summary>
        ///     打印
        /// </summary>
        private void btnPrintGrp_Click(object sender, EventArgs e)
        {
            var isInfo = false;
            if (SaveGroupInfo(ref isInfo))
            {
                try
                {
                    // Printing runs only after a successful save and reads the same Group.bin that
                    // was just written.
                    PrintTable.PrintGroup(strGroupXMLPath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        internal void FirstFocus()
        {
            tbGroupName.Focus();
        }

        /// <summary>
        /// Every branch empties all four cross fields and only changes which of them are enabled. A
        /// value that matches no branch leaves their state unchanged.
        /// </summary>
        private void cbCrossType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCrossType.SelectedItem == null)
            {
                tbCrossOrganUnit.Enabled = false;
                tbCrossOrganUnit.Text = string.Empty;
                tbSuggestionPaper.Enabled = false;
                tbSuggestionPaper.Text = string.Empty;
                tbCrossApproNo.Enabled = false;
                tbCrossApproNo.Text = string.Empty;
                tbNoticeNo.Enabled = false;
                tbNoticeNo.Text = string.Empty;
            }
            else if (cbCrossType.SelectedValue.ToString() == "031005") //不需要双跨
            {
                tbCrossOrganUnit.Enabled = false;
                tbCrossOrganUnit.Text = string.Empty;
                tbSuggestionPaper.Enabled = false;
                tbSuggestionPaper.Text = string.Empty;
                tbCrossApproNo.Enabled = false;
                tbCrossApproNo.Text = string.Empty;
                tbNoticeNo.Enabled = false;
                tbNoticeNo.Text = string.Empty;
            }
            else if (cbCrossType.SelectedValue.ToString() == "031001") //单跨
            {
                tbCrossOrganUnit.Enabled = true;
                tbCrossOrganUnit.Text = string.Empty;
                tbSuggestionPaper.Enabled = false;
                tbSuggestionPaper.Text = string.Empty;
                tbCrossApproNo.Enabled = false;
                tbCrossApproNo.Text = string.Empty;
                tbNoticeNo.Enabled = false;
                tbNoticeNo.Text = string.Empty;
            }
            else if (cbCrossType.SelectedValue.ToString() == "031002") //双跨
            {
                tbCrossOrganUnit.Enabled = true;
                tbCrossOrganUnit.Text = string.Empty;
                tbSuggestionPaper.Enabled = true;
                tbSuggestionPaper.Text = string.Empty;
                tbCrossApproNo.Enabled = true;
                tbCrossApproNo.Text = string.Empty;
                tbNoticeNo.Enabled = true;
                tbNoticeNo.Text = string.Empty;
            }
            // Rechecks the four boxes under the new enabled states. Switching to 031002 marks all
            // four at once, since they were just emptied and enabled; disabled ones lose their
            // marks.
            CheckInput(tbCrossOrganUnit, 1);
            CheckInput(tbCrossApproNo, 1);
            CheckInput(tbNoticeNo, 1);
            CheckInput(tbSuggestionPaper, 1);
        }

        private void cbDispathDepartment_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only fills a blank organizing unit, so text the user entered is kept.
            if (tbOrganizationUnit.Text.Trim().Length == 0)
            {
                tbOrganizationUnit.Text = cbDispathDepartment.Text.Trim();
            }
            // Flag 5 marks typed text that does not match any list item.
            CheckInput(cbDispathDepartment, 5);
        }

        private void cbGroupProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbGroupProperty.SelectedIndex != -1)
                {
                    // The child list is looked up by "GroupProperty_" plus the selected value; a
                    // value of "X" reads "GroupProperty_X". Any failure in the lookup or binding
                    // shows the message below.
                    Helper.InitCbox(cbGroupPropertyChild, Helper._dicInfo["GroupProperty_" + cbGroupProperty.SelectedValue.ToString().Trim()]);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("获取团组属性子项失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void tbGroupName_TextChanged(object sender, EventArgs e)
        {
            // The name becomes part of the folder name in SaveGroupInfo, so it is passed through
            // ReplaceBadCharOfFileName on every change. Assigning Text moves the caret, so the
            // next line puts it back at the end.
            tbGroupName.Text = Helper.ReplaceBadCharOfFileName(tbGroupName.Text);
            tbGroupName.SelectionStart = tbGroupName.Text.Length;
        }

        private void cbContracter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbContracter.SelectedValue != null)
            {
                // The contact's Tel, which is the ValueMember, fills the phone box; the user can
                // still edit it afterwards.
                tbContactTelephone.Text = cbContracter.SelectedValue.ToString();
            }
        }

        private void tbSuggestionPaper_TextChanged(object sender, EventArgs e)
        {
            // All three boxes share one combined rule, so each change rechecks all three marks.
            CheckInput(null, 4);
        }

        private void tbCrossApproNo_TextChanged(object sender, EventArgs e)
        {
            CheckInput(null, 4);
        }

        private void tbNoticeNo_TextChanged(object sender, EventArgs e)
        {
            CheckInput(null, 4);
        }

        private void tbReceivedNo_TextChanged(object sender, EventArgs e)
        {
            // Same condition as in CheckAll, so the mark shown while typing matches the result of
            // a save.
            if (cbGrouptag.SelectedValue != null && cbGrouptag.SelectedValue.ToString() != "080003")
            {
                CheckInput(tbReceivedNo, 1);
            }
            else
            {
                epGroup.SetError(tbReceivedNo, string.Empty);
            }
        }

        private void cbGrouptag_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the tag rechecks ReceivedNo right away, or clears its mark when the number
            // is no longer required.
            if (cbGrouptag.SelectedValue != null && cbGrouptag.SelectedValue.ToString() != "080003")
            {
                CheckInput(tbReceivedNo, 1);
            }
            else
            {
                epGroup.SetError(tbReceivedNo, string.Empty);
            }
        }
    }
}
