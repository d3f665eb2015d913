/*
 * This user control edits one person's passport-declaration record and keeps it in a file of its
 * own. The constructor fills the list boxes from Helper._dicInfo, and Load fills the dependent
 * lists and sets defaults through ResetPerson. While the user types, the change handlers call
 * CheckInput to set or clear ErrorProvider icons, turn the Chinese name into pinyin, and let a
 * valid ID number fill in the birthday and sex. Saving runs CheckAll, packs every field into a
 * barcode string in a new .bin file under the group directory, deletes the old file, and then
 * raises updateIndexEvent and SavePerson. OpenPerson reverses this by reading strPersonXMLPath
 * back into the controls, and ucGroupInstance must be set before saving or printing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.IO;

using EPassportDeclare.Codes;
using EPassportDeclare.Print;
using EPassportDeclare.Codes.Idcard;

using System.Xml.Serialization;

namespace EPassportDeclare
{
    /// <summary>
    /// The person's fields are held only in the child controls. SavePersonXML copies them into a
    /// dictionary when writing, and OpenPerson writes them back from the parsed file.
    /// </summary>
    public class ucPerson : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The lists are bound right after InitializeComponent, so Load, ResetPerson and OpenPerson
        /// can select values in them from the first call.
        /// </summary>
        public ucPerson()
        {
            InitializeComponent();
            Helper.InitCbox(cbCertificateType, Helper._dicInfo["CertificateType"]);
            Helper.InitCbox(cbSex, Helper._dicInfo["Sex"]);
            Helper.InitCbox(cbNation, Helper._dicInfo["Nationality"]);
            // Lists that are later changed per instance are copied so the shared dictionary
            // entries stay untouched.
            Helper.InitCbox(cbCebsus, Helper.CopyList(Helper._dicInfo["Cebsus"]));
            // 410000 is set here as the default household location, and ResetPerson selects the
            // same value again on every reset.
            cbCebsus.SelectedValue = "410000";
            // The fee type list gets its own copy, like the household and unit lists, so changes
            // to this control's list do not reach other instances.
            Helper.InitCbox(cbFeeType, Helper.CopyList(Helper._dicInfo["FeeType"]));
            // The career property list starts with no post level list behind it. InitPostLevel
            // builds that list once a property is selected.
            Helper.InitCbox(cbCareerProperty, Helper._dicInfo["CareerProperty"]);

            Helper.InitCbox(cbBirthPlaceType, Helper._dicInfo["BirthPlaceType"]);
            Helper.InitCbox(cbUpperUnit, Helper.CopyList(Helper._dicInfo["OrganizationCode"]));
        }

        /// <summary>
        /// Clears the two unit text boxes and rebuilds the unit list itself, not just its
        /// selection. Codes added to the shared OrganizationCode entry since construction therefore
        /// appear.
        /// </summary>
        public void InitUpperUnit()
        {
            // Clearing the outer unit lets the next tbWorkUnit_Leave copy the work unit into it
            // again, because that copy happens only while the outer unit is empty.
            tbWorkUnit.Text = string.Empty;
            tbOuterUnit.Text = string.Empty;

            // The unit list is rebuilt from a fresh copy and reselects the company, and the work
            // and outer units are cleared with it.
            Helper.InitCbox(cbUpperUnit, Helper.CopyList(Helper._dicInfo["OrganizationCode"]));
            // When this changes the selected index, cbUpperUnit_SelectedIndexChanged runs the
            // unit-list check on the new selection.
            cbUpperUnit.SelectedValue = Helper.CompanyId;
        }

        /// <summary>
        /// Raised by btnSavePerson_Click only after SavePersonInfo returns true. It passes on the
        /// button's own sender and event args.
        /// </summary>
        public event EventHandler SavePerson;
        /// <summary>
        /// One provider holds the error icon of every field. SetError with an empty string removes
        /// a single icon, and Clear in ResetPerson removes all of them.
        /// </summary>
        ErrorProvider epPerson = new ErrorProvider();
        /// <summary>
        /// Set up with delays and texts in InitToolTip, which Load calls.
        /// </summary>
        ToolTip ttPerson = new ToolTip();
        #region "UserControl Event Handlers"

        /// <summary>
        /// Static, so photo numbers are shared by every instance of this control and the duplicate
        /// check spans all people in the process.
        /// </summary>
        public static Dictionary<string, string> _dicPhotoNum = new Dictionary<string, string>();

        /// <summary>
        /// Load runs after the constructor has bound the lists, so InitPersonBox and ResetPerson
        /// can select values in them.
        /// </summary>
        private void ucPerson_Load(object sender, System.EventArgs e)
        {
            // The lists are filled before the reset so the default selections made by ResetPerson
            // exist in them.
            InitPersonBox();
            // true is passed, but ResetPerson does not read its argument, so every reset clears
            // the same fields.
            ResetPerson(true);
            // Tooltips are attached after the reset. Their content does not depend on field
            // values.
            InitToolTip();

            // Only direct children of the group box get Enter and Leave handling; controls nested
            // deeper are not included.
            foreach (Control ctrl in grpBoxPerson.Controls)
            {
                // Buttons, list boxes and labels in the group box are skipped. Only editable
                // fields move focus on Enter and get normalized on leave.
                if (ctrl is TextBox || ctrl is System.Windows.Forms.ComboBox || ctrl is System.Windows.Forms.DateTimePicker)
                {
                    // These are attached in code rather than in the designer so every editable
                    // field gets them without wiring each one by hand.
                    ctrl.KeyDown += new KeyEventHandler(EnterKeyDown);
                    // Attached in addition to any designer Leave handler, such as tbWorkUnit_Leave
                    // or tbPost_Leave. Both run when the field loses focus.
                    ctrl.Leave += ctrl_Leave;
                }
            }
        }
        #endregion

        /// <summary>
        /// Leaving any text, combo or date field trims it and converts it with ToDBS; any error is
        /// ignored so leaving a field never raises.
        /// </summary>
        void ctrl_Leave(object sender, EventArgs e)
        {
            try
            {
                // Every sender here is an editable field from the Load loop, so the cast gives the
                // field that just lost focus.
                Control ctrl = sender as Control;
                // Setting Text raises that field's TextChanged when the value differs, so the
                // field's live check runs again on the normalized text.
                ctrl.Text = GlobalHelper.ToDBS( ctrl.Text.Trim());
            }
            catch
            { }
        }

        #region "公共函数"

        public void FirstFocus()
        {
        }

        /// <summary>
        /// 焦点按下回车键焦点移
        /// </summary>
        private void EnterKeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts like Tab so data entry can move field to field from the keyboard.
            if (e.KeyCode == Keys.Return)
            {
                // SendKeys queues a Tab keystroke for the active window, so focus moves to the
                // next control in TabIndex order, as a real Tab key press would.
                SendKeys.Send("{TAB}");
            }
        }

        #endregion

        /// <summary>
        /// 鼠标悬浮显示提示
        /// </summary>
        private void InitToolTip()
        {
            // Delays are in milliseconds: a tip stays 5 seconds and appears after 0.2 seconds,
            // both on first hover and when moving between controls.
            ttPerson.AutoPopDelay = 5000;
            ttPerson.InitialDelay = 200;
            ttPerson.ReshowDelay = 200;
            // ShowAlways lets tips appear even when the containing form is not the active window.
            ttPerson.ShowAlways = true;

            // SetToolTip works per control, so the two separator buttons and the two pinyin boxes
            // each get their own call even where the text is the same.
            ttPerson.SetToolTip(cbPostLevel, "选择不同的职业属性此处列出不同的职务，请先选择职业属性后再选择此项");
            ttPerson.SetToolTip(tbDigitalPhoto, "电子护照指定照相点照相后分配的编号");
            ttPerson.SetToolTip(tbFamilyName, "无姓氏的人员可不填写此项，但姓和名必须有一个填写");
            ttPerson.SetToolTip(tbFamilyNamePinYin,"软件拼写可能不准确，请仔细核实");
            ttPerson.SetToolTip(tbLastName, "无名字的人员可不填写此项，但姓和名必须有一个填写");
            ttPerson.SetToolTip(tbLastNamePinYin, "软件拼写可能不准确，请仔细核实");
            ttPerson.SetToolTip(btnMinority, "点击按钮可输入少数民族人名之间的点号");
            ttPerson.SetToolTip(btnMinorityName, "点击按钮可输入少数民族人名之间的点号");
            ttPerson.SetToolTip(cbFeeType, "国家公务员和参公事业单位人员必须填写");
            ttPerson.SetToolTip(tbBubget, "国家公务员和参公事业单位人员必须填写");
        }

        #region "人员信息的方法"

        /// <summary>
        /// 初始化人员页面控件
        /// </summary>
        private void InitPersonBox()
        {
            // NeverBlink keeps the icons steady. Error icons stay until SetError clears them or
            // epPerson.Clear runs.
            epPerson.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            // The buttons show the same separator that their click handlers append, so the caption
            // and the inserted text stay identical.
            btnMinority.Text = AppConstant.MINORITY;
            btnMinorityName.Text = AppConstant.MINORITY;

            // Uses whatever career property is selected at this moment. With none selected, the
            // post level list stays unbound until cbCareerProperty_SelectedIndexChanged calls this
            // again.
            InitPostLevel();
            // When this changes the index, cbBirthPlaceType_SelectedIndexChanged already rebuilds
            // the list through InitBirthPlace. The next line builds it once more for the case
            // where the index was already 0.
            cbBirthPlaceType.SelectedIndex = 0;
            InitBirthPlace();
            // The drop-down opens at twice the box width, for example 142 pixels for the 71-pixel
            // designer width, so long place names fit.
            cbBirthPlace.DropDownWidth = cbBirthPlace.Width * 2;
        }

        /// <summary>
        /// 初始化出生地列表
        /// </summary>
        private void InitBirthPlace()
        {
            try
            {
                // Index 0 of the type selects the domestic birth place list; any other index
                // selects the country list.
                int iType = cbBirthPlaceType.SelectedIndex;
                // The test uses the index, not the selected value, so the order of the
                // BirthPlaceType list decides which list is shown.
                if (iType == 0)
                {
                    // Both choices bind a fresh copy, so switching type back and forth never edits
                    // the shared BirthPlace or Country lists.
                    Helper.InitCbox(cbBirthPlace, Helper.CopyList(Helper._dicInfo["BirthPlace"]));
                }
                else
                {
                    Helper.InitCbox(cbBirthPlace, Helper.CopyList(Helper._dicInfo["Country"]));
                }
            }
            catch (Exception e)
            {
                // The error is shown and written to the error log, and the method then returns
                // normally, so its callers continue.
                System.Windows.Forms.MessageBox.Show(e.Message, "提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
                GlobalHelper.ErrorLog.WriteLine("初始化出生地列表出错" , e.Message);
            }
        }

        /// <summary>
        /// 初始化职务列表
        /// </summary>
        private void InitPostLevel()
        {
            try
            {
                // Without a selected career property there is no matching post level list, so the
                // current list is kept.
                if (cbCareerProperty.SelectedValue == null) return;
                // The post level list is looked up by the key "PostLevel_" plus the career
                // property value.
                Helper.InitCbox(cbPostLevel, Helper._dicInfo["PostLevel_" + cbCareerProperty.SelectedValue.ToString()]);
            }
            catch (Exception e)
            {
                // A failure reading or binding the post level list does not stop the career
                // property change that triggered it.
                System.Windows.Forms.MessageBox.Show(e.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                GlobalHelper.ErrorLog.WriteLine("通过职业属性初始化职务列表出错", e.Message);
            }
        }

        /// <summary>
        /// 清除责任人的信息
        /// </summary>
        public void ResetPerson(bool IsAll)
        {
            // The unit combo is reset before the work unit text is cleared; DoEvents lets its
            // change handlers run first.
            tbOuterUnit.Text = string.Empty;
            cbUpperUnit.SelectedValue = Helper.CompanyId;
            // DoEvents handles every message already queued, including pending user input, before
            // the reset goes on.
            Application.DoEvents();
            tbWorkUnit.Text = string.Empty;
            // Each assignment raises that box's TextChanged when the text changes. The name
            // handlers therefore re-run pinyin conversion and the name check while the form is
            // being cleared.
            this.tbLastName.Text = this.tbLastNamePinYin.Text = this.tbFamilyName.Text = this.tbFamilyNamePinYin.Text =this.tbNote.Text = "";
            this.tbFamilyNamePY.Text = string.Empty;
            this.tbLastNamePY.Text = string.Empty;
            // When the ID card type is still selected, clearing the number runs txtID_TextChanged,
            // which colours the now-empty box red until the type is cleared.
            this.tbCertificateID.Text = string.Empty;
            this.tbDigitalPhoto.Text = string.Empty;
            // Clearing the certificate type raises comBoxCertificationType_SelectedIndexChanged.
            // It does nothing once SelectedValue is null, so the number's colour is left as set
            // above.
            Helper.ClearSelection(this.cbCertificateType);
            Helper.ClearSelection(this.cbSex);
            Helper.ClearSelection(this.cbNation);
            // Birth place type goes back to the first entry, which reloads the birth place list
            // before a default is chosen in it.
            cbBirthPlaceType.SelectedIndex = 0;
            // 410000 is the same default value used for the household combo, selected after the
            // domestic list has been rebuilt.
            cbBirthPlace.SelectedValue = "410000";
            Helper.ClearSelection(this.cbCareerProperty);
            Helper.ClearSelection(this.cbPostLevel);
            // The fee type goes back to its first entry rather than to no selection, because the
            // fee type box is a drop-down list that needs a valid entry.
            this.cbFeeType.SelectedIndex = 0;
            tbPost.Text = string.Empty;
            tbBubget.Text = string.Empty;
            txtExternalPost.Text = string.Empty;
            // ClearSelection above has already cleared the nation. Setting -1 again makes sure no
            // entry stays selected, and any required icon this raises is removed by Clear below.
            cbNation.SelectedIndex = -1;
            cbCebsus.SelectedValue = "410000";

            // The birthday is reset to today, which fails the birth date rule until a real date is
            // entered.
            this.dtpBirthday.Value = DateTime.Now;

            // Runs last on purpose. The resets above raise change handlers that flag empty
            // required fields, and a blank form should open without those icons.
            epPerson.Clear();
        }

        /// <summary>
        /// 打开人员信息
        /// </summary>
        public void OpenPerson()
        {
            // Every key below is read directly, so a file missing any field throws here; PersonNo
            // alone falls back to 0 when it is not a number.
            Dictionary<string, string> dicPerson = PrintHelper.ParsePersonXML(strPersonXMLPath);
            // PersonNo becomes iPersonIndex, the owner key that the photo-number duplicate check
            // and the next save use for this opened person.
            try
            {
                iPersonIndex = Convert.ToInt32(dicPerson["PersonNo"]);
            }
            catch
            {
                iPersonIndex = 0;
            }

            // The spaced surname pinyin is read once and reused for both pinyin boxes below.
            string strPinYinName = dicPerson["FamilyNamePY"];

            // Setting the Chinese name raises txtLastName_TextChanged, which fills the pinyin
            // boxes from the converter. The stored pinyin written below then replaces that
            // generated value.
            tbFamilyName.Text = dicPerson["FamilyNameCN"];
            tbLastName.Text = dicPerson["LastNameCN"];
            // The PinYin box gets the stored pinyin without spaces and the PY box keeps it spaced,
            // matching how the text-change handlers fill them.
            tbFamilyNamePinYin.Text = strPinYinName.Replace(" ", "").Replace(AppConstant.MINORITY, AppConstant.MINORITYPinYin);
            tbFamilyNamePY.Text = strPinYinName.Replace(AppConstant.MINORITY, AppConstant.MINORITYPinYin);
            tbLastNamePinYin.Text =dicPerson["LastNamePY"].Replace(" ", "").Replace(AppConstant.MINORITY, AppConstant.MINORITYPinYin);
            tbLastNamePY.Text = dicPerson["LastNamePY"].Replace( AppConstant.MINORITY, AppConstant.MINORITYPinYin);
            
            // The certificate type is set before the number, so txtID_TextChanged applies the
            // ID-card rule when the number arrives.
            cbCertificateType.SelectedValue = dicPerson["CertificateType"];
            
            // For an ID-card number this may overwrite sex and birthday through CheckPersonNO. The
            // stored sex and birthday are set afterwards, so the file's values win.
            tbCertificateID.Text = dicPerson["CertificateID"];
            cbSex.SelectedValue = dicPerson["Sex"];
            // Birth place type is set before birth place, because changing the type reloads the
            // birth place list.
            cbBirthPlaceType.SelectedValue = (dicPerson["BirthPlaceType"]);
            cbBirthPlace.SelectedValue = dicPerson["BirthPlace"];
            // DateTime.Parse reads the yyyy-MM-dd text written by SavePersonXML. Unlike PersonNo,
            // a value that cannot be parsed is not caught and throws out of OpenPerson.
            dtpBirthday.Value = DateTime.Parse(dicPerson["Birthday"]);
            // The work unit text is set before the unit combo. Neither one's change handler writes
            // the other, so this order does not change either value.
            tbWorkUnit.Text = dicPerson["WorkUnit"];

            cbCebsus.SelectedValue = (dicPerson["Cebsus"]);
            tbPost.Text = dicPerson["Post"];
            cbFeeType.SelectedValue = (dicPerson["FeeType"]);

            tbBubget.Text = dicPerson["Bubget"];
            txtExternalPost.Text = dicPerson["ExternalPost"];
            // Career property is set before post level, because changing the property reloads the
            // post level list.
            cbCareerProperty.SelectedValue = (dicPerson["CareerProperty"]);
            cbPostLevel.SelectedValue = dicPerson["PostLevel"];
            // Selecting the stored unit raises cbUpperUnit_SelectedIndexChanged, which checks that
            // a list entry is selected.
            cbUpperUnit.SelectedValue = dicPerson["UpperUnit"];

            tbNote.Text = dicPerson["Note"];
            // Setting the photo number does not check it. It is validated only when CheckAll runs
            // at save or print time.
            tbDigitalPhoto.Text =  dicPerson["DigitalPhoto"];
            cbNation.SelectedValue = (dicPerson["Nationality"]);
            tbOuterUnit.Text = dicPerson["OuterUnit"];
            // tbPersonNo is hidden and written only here, holding the raw PersonNo text as read
            // from the file.
            tbPersonNo.Text = dicPerson["PersonNo"];
            
        }

        /// <summary>
        /// 通过值取checkbox的下标
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private int GetCheckBoxIndex(System.Windows.Forms.ComboBox cbox, string strValue)
        {
            // When no item's text matches, 0 is returned, so the first item is the fallback rather
            // than no selection.
            int iIndex = 0;///默认值
            for (int i = 0; i < cbox.Items.Count; i++)
            {
                // The match is exact and case-sensitive on each item's ToString. For items A and B
                // and a value of "b", no item matches and 0 is returned.
                if (cbox.Items[i].ToString() == strValue)
                {
                    iIndex = i;
                    // The loop stops at the first match, so with duplicate item texts the lowest
                    // index is returned.
                    break;
                }
            }
            return iIndex;
        }

        /*小写 转化成 大写*/
        private void txtLastNameLetter_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Lowercase letters are turned to uppercase as they are typed by subtracting 32, e.g.
            // 'a' (97) becomes 'A' (65); other keys pass through.
            if (e.KeyChar <= 'z' && e.KeyChar >= 'a')
            {
                e.KeyChar = Convert.ToChar(e.KeyChar - 32);
            }
        }

        /// <summary>
        /// Does the same uppercase conversion for the given-name pinyin box tbLastNamePinYin, while
        /// txtLastNameLetter_KeyPress serves the surname pinyin box.
        /// </summary>
        private void txtFirstNameLetter_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar <= 'z' && e.KeyChar >= 'a')//如果是小写   
            {
                e.KeyChar = Convert.ToChar(e.KeyChar - 32);//e.KeyChar -=(char)32,自动切换为大写   
            }
        }
        /// <summary>
        /// 姓文字变化将转换为拼音
        /// </summary>
        private void txtLastName_TextChanged(object sender, EventArgs e)
        {
            // While the separator button has focus its own text change is skipped, so the appended
            // dot is not stripped or re-converted.
            if (btnMinority.Focused) return;
            // In the designer this handler is attached to tbFamilyName, the Chinese surname box,
            // although its name says otherwise.
            TextBox txt = sender as TextBox;
            // Half-width and full-width spaces are removed; setting Text raises TextChanged again,
            // which finds nothing left to replace and settles.
            txt.Text = txt.Text.Replace(" ", string.Empty);
            txt.Text = txt.Text.Replace("　", string.Empty);
            // Setting Text moves the caret to the start, so it is put back at the end to keep
            // typing natural.
            txt.SelectionStart = txt.Text.Length;
            // The name check runs before the pinyin boxes are refreshed, so it sees the old
            // pinyin. Setting the pinyin boxes below runs their own handlers, which check the
            // names again with the new values.
            CheckInput(txt, 3);
            // Any earlier choice list is hidden first. It is shown again only when this text still
            // has several readings.
            lbFamilyName.Visible = false;

            // The converter may return several readings for a name with polyphonic characters; the
            // first is used and the rest offered in the list.
            ArrayList inStringArray = PinYin.ConvertAll(txt.Text.Trim());
            // With exactly one reading, both boxes are filled from it and the choice list stays
            // hidden.
            if (inStringArray.Count == 1)
            {
                // The PinYin box holds the pinyin without spaces for display, while the PY box
                // keeps the spaced form that is saved.
                tbFamilyNamePinYin.Text = inStringArray[0].ToString().Replace(" ", "").Replace(AppConstant.MINORITY, AppConstant.MINORITYPinYin);
                tbFamilyNamePY.Text = inStringArray[0].ToString().Replace(AppConstant.MINORITY, AppConstant.MINORITYPinYin);
            }
            else if (inStringArray.Count > 1)
            {
                tbFamilyNamePinYin.Text = inStringArray[0].ToString().Replace(" ", "").Replace(AppConstant.MINORITY, AppConstant.MINORITYPinYin);
                tbFamilyNamePY.Text = inStringArray[0].ToString().Replace(AppConstant.MINORITY, AppConstant.MINORITYPinYin);
                // The list is cleared before refilling, so only the readings of the current text
                // are offered.
                this.lbFamilyName.Items.Clear();
                foreach (string str in inStringArray)
                {
                    this.lbFamilyName.Items.Add(str.Replace(AppConstant.MINORITY, AppConstant.MINORITYPinYin));
                }
                // The choice list pops up only while the user is typing in the Chinese box, not
                // when text is set from code such as OpenPerson.
                if (tbFamilyName.Focused)
                {
                    lbFamilyName.Visible = true;
                }
            }
            else
            {
                // When the converter returns no reading, as for empty text, both pinyin boxes are
                // cleared, and the name check flags them only if the Chinese text is not empty.
                tbFamilyNamePinYin.Text = "";
                tbFamilyNamePY.Text = "";
            }

            // Names longer than three characters in total turn both pinyin boxes blue, e.g. a
            // two-character surname with a two-character given name.
            if (tbFamilyName.Text.Trim().Length + tbLastName.Text.Trim().Length > 3)
            {
                tbFamilyNamePinYin.ForeColor = Color.Blue;
                tbLastNamePinYin.ForeColor = Color.Blue;
            }
            else
            {
                tbFamilyNamePinYin.ForeColor = Color.Black;
                tbLastNamePinYin.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// 点击姓备选项将备选项选择到拼音框中
        /// </summary>
        private void lbFamilyName_Click(object sender, EventArgs e)
        {
            // The handler reads the current selection on a click, so a click on empty space with
            // nothing selected changes nothing.
            System.Windows.Forms.ListBox.SelectedIndexCollection selIndexs = this.lbFamilyName.SelectedIndices;
            if (selIndexs.Count > 0)
            {
                // Only the first selected index is used, so a single choice fills both boxes.
                int selIndex = selIndexs[0];
                // The listed item keeps its spaces. They are removed for the display box and kept
                // for the hidden PY box that is saved.
                tbFamilyNamePinYin.Text = this.lbFamilyName.Items[selIndex].ToString().Replace(" ","").Replace(AppConstant.MINORITY, AppConstant.MINORITYPinYin);
                tbFamilyNamePY.Text = this.lbFamilyName.Items[selIndex].ToString().Replace(AppConstant.MINORITY, AppConstant.MINORITYPinYin);
                // The list is hidden after a choice. It comes back only when the given text
                // produces several readings again.
                lbFamilyName.Visible = false;
            }
        }
        /// <summary>
        /// 名文字变化将转换为拼音
        /// </summary>
        private void txtFirstName_TextChanged(object sender, EventArgs e)
        {
            // While the separator button has focus its own text change is skipped, so the appended
            // dot is not stripped or re-converted.
            if (btnMinorityName.Focused) return;
            // In the designer this handler is attached to tbLastName, the Chinese given-name box.
            TextBox txt = sender as TextBox;
            txt.Text = txt.Text.Replace(" ", string.Empty);
            txt.Text = txt.Text.Replace("　", string.Empty);
            txt.SelectionStart = txt.Text.Length;
            // As with the surname, the name check runs here against the old pinyin and again when
            // the pinyin boxes change.
            CheckInput(txt, 3);
            lbLastName.Visible =false;
            // The first reading fills the boxes and all readings are listed when there is more
            // than one.
            ArrayList inStringArray = PinYin.ConvertAll(txt.Text.Trim());
            if (inStringArray.Count == 1)
            {
                tbLastNamePinYin.Text = inStringArray[0].ToString().Replace(" ", "").Replace(AppConstant.MINORITY, AppConstant.MINORITYPinYin);
                tbLastNamePY.Text = inStringArray[0].ToString().Replace(AppConstant.MINORITY, AppConstant.MINORITYPinYin);
            }
            else if (inStringArray.Count > 1)
            {
                tbLastNamePinYin.Text = inStringArray[0].ToString().Replace(" ", "").Replace(AppConstant.MINORITY, AppConstant.MINORITYPinYin);
                tbLastNamePY.Text = inStringArray[0].ToString().Replace(AppConstant.MINORITY, AppConstant.MINORITYPinYin);
                this.lbLastName.Items.Clear();
                foreach (string str in inStringArray)
                {
                    this.lbLastName.Items.Add(str.Replace( AppConstant.MINORITY, AppConstant.MINORITYPinYin));
                }
                // The choice list pops up only while the given-name box has focus, so loading a
                // record from code does not open it.
                if (tbLastName.Focused)
                {
                    lbLastName.Visible = true;
                }
            }
            else
            {
                tbLastNamePinYin.Text = "";
                tbLastNamePY.Text = "";
            }
            // The colour rule uses the combined length of both Chinese parts, so it is evaluated
            // in both name handlers with the same result.
            if (tbFamilyName.Text.Trim().Length + tbLastName.Text.Trim().Length > 3)
            {
                tbFamilyNamePinYin.ForeColor = Color.Blue;
                tbLastNamePinYin.ForeColor = Color.Blue;
            }
            else
            {
                tbFamilyNamePinYin.ForeColor = Color.Black;
                tbLastNamePinYin.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// 点击名备选项将备选项选择到拼音框中
        /// </summary>
        private void lbLastName_Click(object sender, EventArgs e)
        {
            // The given-name counterpart of lbFamilyName_Click, filling tbLastNamePinYin and
            // tbLastNamePY from the chosen reading.
            System.Windows.Forms.ListBox.SelectedIndexCollection selIndexs = this.lbLastName.SelectedIndices;
            if (selIndexs.Count > 0)
            {
                int selIndex = selIndexs[0] ;
                // The item's spaces are removed for the display box and kept for the hidden PY
                // box.
                tbLastNamePinYin.Text = this.lbLastName.Items[selIndex].ToString().Replace(" ", "" ).Replace(AppConstant.MINORITY, AppConstant.MINORITYPinYin);
                tbLastNamePY.Text = this.lbLastName.Items[selIndex].ToString().Replace(AppConstant.MINORITY, AppConstant.MINORITYPinYin);
                lbLastName.Visible = false;
            }
        }

        //检测所有输入
        private bool CheckAll()
        {
            // Every check runs even after one fails, using the non-short-circuit & and separate
            // flags, so all error icons are shown at once.
            bool b1 = CheckInput(null, 3);
            // b2 stays true when no certificate type is selected. The missing type itself is
            // flagged by the combo checks in b3.
            bool b2 = true;
            if (cbCertificateType.SelectedValue != null)
            {
                // The code treats 010001 as the ID card type and applies the ID-number rule only
                // then; any other type just requires a value.
                if (cbCertificateType.SelectedValue.ToString() == "010001")//身份证
                {
                    b2 = CheckInput(tbCertificateID, 4);
                }
                else
                {
                    b2 = CheckInput(tbCertificateID, 1);
                }
            }
            bool b3 = CheckInput(cbCertificateType, 7) & CheckInput(cbSex, 7) & CheckInput(cbNation, 7) & CheckInput(cbBirthPlaceType, 7) & CheckInput(cbBirthPlace, 7) & CheckInput(cbCebsus, 7) & CheckInput(cbCareerProperty, 7) & CheckInput(cbPostLevel, 7) & CheckInput(cbFeeType, 7);
            // Work unit and post must be non-empty, unless their box is disabled, which case 1
            // treats as valid.
            bool b4 = CheckInput(tbWorkUnit, 1) & CheckInput(tbPost, 1);
            bool b5 = true;
            // The photo number is optional; its format is checked only when something is entered.
            if (tbDigitalPhoto.Text.Trim().Length > 0)
            {
                // A non-empty photo number must be 20 characters long and must not belong to
                // another person in _dicPhotoNum.
                b5 = CheckInput(tbDigitalPhoto, 5);
            }
            bool b6 = true;
            // A budget typed in for any fee type must be a number greater than zero.
            if (tbBubget.Text.Trim().Length > 0)
            {
                b6 = CheckInput(tbBubget, 10);
            }
            bool b7 = true;
            // For fee type 01 the budget becomes required, and a budget typed for any other fee
            // type is still checked.
            if (cbFeeType.SelectedValue != null && cbFeeType.SelectedValue.ToString().Trim() == "01")  //国家公务员和参公事业单位需要填写预算 
            {
                // For fee type 01 an empty budget fails here, because case 10 cannot convert empty
                // text.
                b7 = CheckInput(tbBubget, 10);
            }
            // The birthday must fall before today, so the default of today set by ResetPerson
            // fails until a real date is chosen.
            bool b8 = CheckInput(dtpBirthday, 8);

            // The unit combo must have a selected value whenever its list has items.
            bool b9 = CheckInput(cbUpperUnit, 9);

            // The result is true only when all nine flags pass. A false result leaves the failing
            // fields marked with icons and shows no message.
            if (b1 && b2 && b3 && b4 && b5 && b6 && b7 && b8 && b9)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 检测输入合法性
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="iFlag">检测类型，1为非空检测，2为数字检测，3为姓名检测，4为身份证，5为数字照片编号，6为护照号码，7为下拉列表选择检测,8为出生日期检测，9为单位选择检测</param>
        /// <returns>成功返回true，失败返回false</returns>
        private bool CheckInput(Control ctrl, int iFlag)
        {
                // Each case sets true only on success. A flag with no case, such as 0, returns
                // false and touches no icon.
                bool isValid = false;
                switch (iFlag)
                {
                    // An empty but disabled control is treated as valid.
                    case 1://非空
                        // Trim runs before the empty test, so text of spaces only counts as empty.
                        if (string.IsNullOrEmpty(ctrl.Text.Trim()) && ctrl.Enabled)
                        {
                            epPerson.SetError(ctrl, AppConstant.INFOREQUIRED);
                        }
                        else
                        {
                            epPerson.SetError(ctrl, "");
                            isValid = true;
                        }
                        break;
                    case 2://数字
                        try
                        {
                            // Text that is empty, not a whole number, or outside the Int32 range
                            // throws into the catch below. "0" and "-3" convert but fail the
                            // greater-than-zero test.
                            Int32 iNum = Convert.ToInt32(ctrl.Text.Trim());
                            if (iNum > 0)
                            {
                                epPerson.SetError(ctrl, "");
                                isValid = true;
                            }
                            else
                            {
                                epPerson.SetError(ctrl, AppConstant.INTREQUIRED);
                            }
                        }
                        catch
                        {
                            epPerson.SetError(ctrl, AppConstant.INTREQUIRED);
                        }
                        break;
                    // The name check ignores its control argument and always re-checks all four
                    // name boxes, so it can be called with null, as CheckAll does.
                    case 3://姓名
                        {
                            // All four name icons are cleared first, so an icon from an earlier
                            // failing rule goes away once that rule passes.
                            epPerson.SetError(tbFamilyName, "");
                            epPerson.SetError(tbLastName, "");
                            epPerson.SetError(tbFamilyNamePinYin, "");
                            epPerson.SetError(tbLastNamePinYin, "");
                            // Only the first failing rule is flagged: a Chinese part without
                            // pinyin or pinyin without Chinese, then both Chinese parts empty,
                            // then lengths over 50 combined.
                            if (string.IsNullOrEmpty(tbFamilyName.Text.Trim()) && !string.IsNullOrEmpty(tbFamilyNamePinYin.Text.Trim()))//姓
                            {
                                epPerson.SetError(tbFamilyName, AppConstant.INFOREQUIRED);
                            }
                            else if (string.IsNullOrEmpty(tbFamilyNamePinYin.Text.Trim()) && !string.IsNullOrEmpty(tbFamilyName.Text.Trim()))//姓
                            {
                                epPerson.SetError(tbFamilyNamePinYin, AppConstant.INFOREQUIRED);
                            }
                            else if (string.IsNullOrEmpty(tbLastName.Text.Trim()) && !string.IsNullOrEmpty(tbLastNamePinYin.Text.Trim()))//名
                            {
                                epPerson.SetError(tbLastName, AppConstant.INFOREQUIRED);
                            }
                            else if (string.IsNullOrEmpty(tbLastNamePinYin.Text.Trim()) && !string.IsNullOrEmpty(tbLastName.Text.Trim()) )//名
                            {
                                epPerson.SetError(tbLastNamePinYin, AppConstant.INFOREQUIRED);
                            }
                            else if (string.IsNullOrEmpty(tbFamilyName.Text.Trim()) && string.IsNullOrEmpty(tbLastName.Text.Trim()))//名
                            {
                                epPerson.SetError(tbFamilyName, AppConstant.INFOREQUIRED);
                                epPerson.SetError(tbLastName, AppConstant.INFOREQUIRED);
                            }
                            else if (tbFamilyName.Text.Trim().Length + tbLastName.Text.Trim().Length > 50)//姓名长度
                            {
                                epPerson.SetError(tbFamilyName, AppConstant.NAMELENGTHERROR);
                                epPerson.SetError(tbLastName, AppConstant.NAMELENGTHERROR);
                            }
                            else if (tbFamilyNamePinYin.Text.Trim().Length + tbLastNamePinYin.Text.Trim().Length > 50)//姓名长度
                            {
                                epPerson.SetError(tbFamilyNamePinYin, AppConstant.PINYINLENGTHERROR);
                                epPerson.SetError(tbLastNamePinYin, AppConstant.PINYINLENGTHERROR);
                            }
                            else
                            {
                                epPerson.SetError(tbFamilyName, "");
                                epPerson.SetError(tbLastName, "");
                                epPerson.SetError(tbFamilyNamePinYin, "");
                                epPerson.SetError(tbLastNamePinYin, "");
                                isValid = true;
                            }
                        }
                        break;
                    case 4://身份证
                        // The ID rule is whatever GlobalHelper.IsIDCard accepts, checked on the
                        // trimmed text.
                        if (GlobalHelper.IsIDCard(ctrl.Text.Trim()))
                        {
                            epPerson.SetError(ctrl, "");
                            isValid = true;
                        }
                        else
                        {
                            epPerson.SetError(ctrl, AppConstant.IDERROR);
                        }
                        break;
                    case 5://照片编号
                        // The length check counts characters only, so exactly 20 characters of any
                        // kind pass here.
                        if (ctrl.Text.Trim().Length != 20)
                        {
                            epPerson.SetError(ctrl, "照片编号必须是20为数字");
                        }
                        else
                        {
                            // A photo number already in the shared table is a duplicate only when
                            // it belongs to another person; the owner key is the next sequence
                            // number for a new person or the loaded PersonNo for an opened one.
                            if (_dicPhotoNum.ContainsKey(ctrl.Text.Trim()) )
                            {
                                // For a new person personCYXH + 1 is compared because the number
                                // is not taken until SavePersonInfo increments personCYXH.
                                if (_dicPhotoNum[ctrl.Text.Trim()] != ((strPersonXMLPath == "") ? Convert.ToString(personCYXH + 1) : iPersonIndex.ToString()))
                                {
                                    epPerson.SetError(ctrl, "照片编号重复");
                                    break;
                                }      
                            }
                            
                            epPerson.SetError(ctrl, "");
                            isValid = true;
                        }
                        break;
                    case 6://护照号码
                        // Only length is tested: any 9 characters pass.
                        if (ctrl.Text.Trim().Length != 9)
                        {
                            epPerson.SetError(ctrl, "护照号必须是9位");
                        }
                        else
                        {
                            epPerson.SetError(ctrl, "");
                            isValid = true;
                        }
                        break;
                    // A combo with no data source or no items counts as valid, so an empty
                    // dependent list such as the post level never blocks saving.
                    case 7:///检测是否选择list里的项
                        {
                            // The control is cast to ComboBox, so this case expects a combo box as
                            // its control.
                            System.Windows.Forms.ComboBox cbo = ctrl as System.Windows.Forms.ComboBox;
                            if (cbo.DataSource != null && (cbo.Items.Count > 0))
                            {
                                if (cbo.SelectedValue == null || cbo.SelectedValue.ToString().Trim().Length == 0)
                                {
                                    epPerson.SetError(ctrl, AppConstant.INFOREQUIRED);
                                    break;
                                }
                            }
                            epPerson.SetError(ctrl, "");
                            isValid = true;
                        }
                        break;
                    case 8://出生日期
                        {
                            DateTime dtBitrh = dtpBirthday.Value;
                            // Today's date is rejected as well as future dates; only dates
                            // strictly before today pass.
                            if (dtBitrh.Date >= DateTime.Now.Date)
                            {
                                epPerson.SetError(ctrl, "出生日期不能晚于当天日期");
                            }
                            else
                            {
                                epPerson.SetError(ctrl, "");
                                isValid = true;
                            }
                        }
                        break;
                    case 9://检测是否选择list里的项
                        {
                            System.Windows.Forms.ComboBox cbo = ctrl as System.Windows.Forms.ComboBox;
                            // The same test as case 7, but with a message saying the value must be
                            // taken from the list.
                            if (cbo.DataSource != null && (cbo.Items.Count > 0))
                            {
                                if (cbo.SelectedValue == null || cbo.SelectedValue.ToString().Trim().Length == 0)
                                {
                                    epPerson.SetError(ctrl, "必须是列表中的选项");
                                    break;
                                }
                            }
                            epPerson.SetError(ctrl, "");
                            isValid = true;
                        }
                        break;
                    // Budget must parse as a number greater than zero, so 0, negative values and
                    // text all fail with the same message.
                    case 10://金额
                        try
                        {
                            // Convert.ToSingle uses the current culture. "1.5" passes where the
                            // dot is the decimal separator, "0" fails, and text or an empty box
                            // throws into the catch.
                            float iNum = Convert.ToSingle(ctrl.Text.Trim());
                            if (iNum > 0)
                            {
                                epPerson.SetError(ctrl, "");
                                isValid = true;
                            }
                            else
                            {
                                epPerson.SetError(ctrl, AppConstant.INTREQUIRED);
                            }
                        }
                        catch
                        {
                            epPerson.SetError(ctrl, AppConstant.INTREQUIRED);
                        }
                        break;
                }
            return isValid;
        }

        /// <summary>
        /// 中文姓名转成拼音时，联动改变拼音次序
        /// </summary>
        private void txtLastNameLetter_TextChanged(object sender, EventArgs e)
        {
            // Attached to tbFamilyNamePinYin, the visible surname pinyin box. Its spaces are
            // removed, unlike the hidden PY box.
            TextBox txt = sender as TextBox;
            txt.Text = txt.Text.Replace(" ", string.Empty);
            txt.Text = txt.Text.Replace("　", string.Empty);

            // The pinyin is uppercase, so NV and LV are rewritten as NYU and LYU; setting Text
            // re-enters this handler, and the loop stops because NYU and LYU contain no V to
            // replace.
            txt.Text = txt.Text.Replace("NV", "NYU");
            txt.Text = txt.Text.Replace("LV", "LYU");

            txt.SelectionStart = txt.Text.Length;
            // Each edit of the pinyin re-runs the full name check, so a pinyin box cleared by hand
            // is flagged at once when its Chinese part is filled.
            CheckInput(txt, 3);
        }

        /// <summary>
        /// 中文姓名转成拼音时，联动改变拼音次序
        /// </summary>
        private void txtFirstNameLetter_TextChanged(object sender, EventArgs e)
        {
            // Attached to tbLastNamePinYin, the visible given-name pinyin box, with the same space
            // removal and letter rewrites.
            TextBox txt = sender as TextBox;
            txt.Text = txt.Text.Replace(" ", string.Empty); 
            txt.Text = txt.Text.Replace("　", string.Empty);

            txt.Text = txt.Text.Replace("NV", "NYU");
            txt.Text = txt.Text.Replace("LV", "LYU");

            txt.SelectionStart = txt.Text.Length;
            CheckInput(txt, 3);
        }

        /// <summary>
        /// 中文姓名转成拼音时，联动改变拼音次序
        /// </summary>
        private void tbFamilyNamePY_TextChanged(object sender, EventArgs e)
        {
            // Attached to the hidden tbFamilyNamePY. Spaces are kept here because this spaced form
            // is what SavePersonXML stores.
            TextBox txt = sender as TextBox;

            txt.Text = txt.Text.Replace("NV", "NYU");
            txt.Text = txt.Text.Replace("LV", "LYU");
            
            txt.SelectionStart = txt.Text.Length;
            CheckInput(txt, 3);
        }

        /// <summary>
        /// 中文姓名转成拼音时，联动改变拼音次序
        /// </summary>
        private void tbLastNamePY_TextChanged(object sender, EventArgs e)
        {
            // Attached to the hidden tbLastNamePY, which keeps the spaced given-name pinyin for
            // saving.
            TextBox txt = sender as TextBox;

            txt.Text = txt.Text.Replace("NV", "NYU");
            txt.Text = txt.Text.Replace("LV", "LYU");

            txt.SelectionStart = txt.Text.Length;
            CheckInput(txt, 3);
        }

        /// <summary>
        /// 身份证文字变化检测身份证合法性,如果是身份证则检测出生日期是否一致，性别是否一致
        /// </summary>
        private void txtID_TextChanged(object sender, EventArgs e)
        {
            // With the ID card type the text is coloured green or red live as it is typed and may
            // fill the birthday and sex; other types only need a value.
            if (cbCertificateType.SelectedValue != null && cbCertificateType.SelectedValue.ToString() == "010001")
            {
                TextBox txt = sender as TextBox;
                // The ID check sets or clears the error icon. CheckPersonNO then runs the same
                // IsIDCard test again to decide the colour and to fill birthday and sex.
                CheckInput(txt, 4);
                try
                {
                    if (CheckPersonNO(tbCertificateID.Text.Trim()))
                    {
                        tbCertificateID.ForeColor = Color.Green;
                    }
                    else
                    {
                        tbCertificateID.ForeColor = Color.Red;
                    }
                }
                catch (System.Exception err)
                {
                    // Any exception while filling birthday or sex is shown and logged on each
                    // keystroke that raises it. The text stays as typed.
                    MessageBox.Show(err.Message, "提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
                    GlobalHelper.ErrorLog.WriteLine(err.Message);
                }
            }
            else
            {
                // For any other type the colour is reset, because green and red apply only to ID
                // card numbers.
                tbCertificateID.ForeColor = Color.Black;
                CheckInput(sender as Control, 1);
            }
        }

        /// <summary>
        /// 判断身份证正常不正常
        /// </summary>
        private bool CheckPersonNO(string PersonNo)
        {
            // Only a number that passes the ID check updates the birthday and sex, so a half-typed
            // number leaves them as they are.
            if (GlobalHelper.IsIDCard(PersonNo))
            {
                // Set to now only as a starting value. VerifyDate receives it by ref, and it is
                // used only when VerifyDate returns "0".
                DateTime time = DateTime.Now;
                // VerifyDate returns "0" when it could read a date; only then is the birthday
                // overwritten from the number.
                string strVerify = Full.VerifyDate(PersonNo, ref time);
                if (strVerify == "0")
                {
                    // Changing the birthday raises dtpBirthday_ValueChanged, which re-runs the
                    // birth date check on the date from the number.
                    this.dtpBirthday.Value = time;
                }
                string strSexCode = "";
                // The sex digits sit at positions 15-17 of an 18-character number and 13-15 of a
                // 15-character one; an even value sets F and odd sets M, e.g. "123" gives M.
                if (PersonNo.Length == 18)
                {
                    strSexCode = PersonNo.Substring(14, 3);
                }
                if (PersonNo.Length == 15)
                {
                    strSexCode = PersonNo.Substring(12, 3);
                }
                try
                {
                    // If IsIDCard accepts a length other than 15 or 18, strSexCode stays empty,
                    // int.Parse throws, and the catch below sets M.
                    if ((int.Parse(strSexCode) % 2) == 0)
                    {

                        // Setting the sex raises cbSex_SelectedIndexChanged, which clears the sex
                        // field's required icon.
                        this.cbSex.SelectedValue = "F";
                    }
                    else
                    {
                        this.cbSex.SelectedValue = "M";
                    }
                }
                catch
                {
                    this.cbSex.SelectedValue = "M";
                }
                // true tells the caller to colour the number green. It is returned even when
                // VerifyDate could not read a date.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检测出生地
        /// </summary>
        private void txtBirthAddress_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            CheckInput(txt, 1);
        }

        /// <summary>
        /// 检测工作单位
        /// </summary>
        private void txtWorkCompany_TextChanged(object sender, EventArgs e)
        {
            // Attached to tbWorkUnit in the designer, so an empty work unit is flagged as soon as
            // its text changes.
            TextBox txt = sender as TextBox;
            CheckInput(txt, 1);
        }

        /// <summary>
        /// 检测职务
        /// </summary>
        private void txtPosition_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            CheckInput(txt, 1);
        }

        /// <summary>
        /// 检测证件类型
        /// </summary>
        private void comBoxCertificationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCertificateType.SelectedValue != null)
            {
                // Only 010001, the ID card, is validated as an ID number, as everywhere else; any
                // other type just requires a value.
                if (cbCertificateType.SelectedValue.ToString().Trim() != "010001")
                {
                    // The number's colour is reset to black for other types, because only ID
                    // numbers are coloured green or red.
                    CheckInput(tbCertificateID, 1);
                    tbCertificateID.ForeColor = Color.Black;
                }
                else
                {
                    CheckInput(tbCertificateID, 4);
                    // Switching to the ID card type with a valid number already typed overwrites
                    // the birthday and sex from that number.
                    if (CheckPersonNO(tbCertificateID.Text.Trim()))
                    {
                        tbCertificateID.ForeColor = Color.Green;
                    }
                    else
                    {
                        tbCertificateID.ForeColor = Color.Red;
                    }
                }

                // The type's own icon is set here after the number has been handled, so both
                // fields show their state after a change.
                if (cbCertificateType.SelectedIndex == -1)
                {
                    epPerson.SetError(cbCertificateType, AppConstant.INFOREQUIRED);
                }
                else
                {
                    epPerson.SetError(cbCertificateType, "");
                }
            }
        }
        #endregion

        #region "人员的操作"

        /// <summary>
        /// 保存人员信息
        /// </summary>
        private void btnSavePerson_Click(object sender, EventArgs e)
        {
            // The person is stored under the group's directory, so the group has to be saved
            // first. An empty group path stops here with a message.
            if (String.IsNullOrEmpty(ucGroupInstance.strGroupXMLPath))
            {
                MessageBox.Show(AppConstant.GROUPINFOFIRST, AppConstant.TIPTITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // SavePersonInfo sets this flag to true once validation has passed. A false value
            // after a failed save means only the field icons report the problem.
            bool iNeedMsgBox=false;
            if (!SavePersonInfo(ref iNeedMsgBox))
            {
                if (iNeedMsgBox)
                {
                    // This failure message appears only when writing the file failed after
                    // validation. The handler returns without raising SavePerson.
                    MessageBox.Show(AppConstant.SAVEPERSONFAIL, AppConstant.TIPTITLE);
                    return;
                }
            }
            else
            {
                if (iNeedMsgBox)
                {
                    MessageBox.Show(AppConstant.SAVEPERSONSUCCESS, AppConstant.TIPTITLE);
                }
                // SavePerson is raised only after the file, the path and the index have all been
                // updated.
                if (SavePerson != null)
                {
                    SavePerson(sender, e);///保存后执行事件
                }
            }
            
        }

        /// <summary>
        /// 更新本地团组索引表指向事件
        /// </summary>
        public event UpdateIndextable updateIndexEvent;


        /// <summary>
        /// An empty value marks an unsaved new person. SavePersonInfo replaces it after each
        /// successful write, and OpenPerson reads from it, so it must be set before OpenPerson is
        /// called.
        /// </summary>
        public string strPersonXMLPath = ""; ///人员信息位置

        /// <summary>
        /// The sequence number saved as PersonNo. It comes from OpenPerson for a loaded person and
        /// from ++personCYXH for a new one.
        /// </summary>
        private int iPersonIndex;

        private List<Degree> lstDegree;

        /// <summary>
        /// 保存人员信息
        /// </summary>
        /// <param name="iNeedMsgBox">是否需要弹出保存成功对话框</param>
        /// <returns>是否保存成功</returns>
        private bool SavePersonInfo(ref bool iNeedMsgBox)
        {
            // Validation runs before anything touches disk, so a failed check leaves the old file
            // and the index untouched and iNeedMsgBox stays false.
            if (!CheckAll())
            {
                return false;
            }

            string familyName = tbFamilyName.Text.Trim();            //姓
            // An empty path marks a new person, who takes the next sequence number; an opened
            // person keeps the PersonNo read from the file.
            if (strPersonXMLPath == "")                              //表示为新建的
            {
                // Pre-increment: with personCYXH at 4, both personCYXH and iPersonIndex become 5.
                // This matches the personCYXH + 1 key used by the photo-number check.
                iPersonIndex = ++personCYXH;
            }

            // The old path is kept so subscribers can repoint their index entry from the old file
            // to the new one.
            string strOldPath = strPersonXMLPath;
            // The name is surname, given name and a seconds-resolution timestamp, e.g. a save at
            // 14:05:09 on the 3rd of a month ends "_yyyyMM03140509"; two saves of the same name
            // within one second would share a file name.
            string strFileName = familyName + tbLastName.Text.Trim() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");

            // The file goes to XMLPath, then the group directory, then the file name with .bin,
            // for example a subfolder of XMLPath named after strGroupDirectory.
            string strNewPath = Path.Combine(Path.Combine(GlobalHelper.XMLPath, ucGroupInstance.strGroupDirectory), strFileName + ".bin");

            // From here on the caller shows a message either way. A failed write leaves the old
            // file, the path and the index as they were.
            iNeedMsgBox = true;
            if (!SavePersonXML(strNewPath))
            {
                return false;
            }
            // Each save writes a new file named with the current time rather than overwriting, so
            // the old file is deleted once the new one is written.
            if (strOldPath != "" && strOldPath != strNewPath)
            {
                // The delete happens only after the new file was written, so a failed write never
                // loses the previous record.
                IOHelper.DeleteFile(strOldPath);//删除原来信息
            }
            // From here on this person counts as opened, so later saves keep iPersonIndex and
            // replace this file in turn.
            strPersonXMLPath = strNewPath;

            if (updateIndexEvent != null)
            {
                // For a new person the old path is empty, which tells subscribers to add an entry
                // instead of replacing one.
                updateIndexEvent(strOldPath, strPersonXMLPath);///更新哈希表团组人员索引
            }
            return true;
        }

        /// <summary>
        /// 保存人员信息XML
        /// </summary>
        /// <param name="sPersonXmlPath">保存路径</param>
        /// <returns>是否保存成功</returns>
        private bool SavePersonXML(String sPersonXmlPath)
        {
            try
            {
                // Every key is added once. A second Add with the same key would throw and end in
                // the catch as a false result.
                Dictionary<string, string> diclist = new Dictionary<string, string>();

                #region "从控件获取内容"

                // The group name is read from ucGroupInstance. If that field is null, the
                // exception is caught below and the save reports false.
                diclist.Add("GroupName", ucGroupInstance.strGroupName);

                diclist.Add("FamilyNameCN", tbFamilyName.Text.Trim());
                diclist.Add("LastNameCN", tbLastName.Text.Trim());
                diclist.Add("FamilyNamePY", tbFamilyNamePY.Text.Trim());
                diclist.Add("LastNamePY", tbLastNamePY.Text.Trim());
                // A combo with no selection is stored as an empty string rather than left out, so
                // every key is present in what CPDF417 receives.
                diclist.Add("Sex", cbSex.SelectedValue == null ? string.Empty : cbSex.SelectedValue.ToString().Trim());
                diclist.Add("CertificateType", cbCertificateType.SelectedValue == null ? string.Empty : cbCertificateType.SelectedValue.ToString().Trim());
                diclist.Add("CertificateID", tbCertificateID.Text.Trim());
                diclist.Add("BirthPlace", cbBirthPlace.SelectedValue ==null?string.Empty:cbBirthPlace.SelectedValue.ToString().Trim() );
                diclist.Add("BirthPlaceType", cbBirthPlaceType.SelectedValue == null ? string.Empty : cbBirthPlaceType.SelectedValue.ToString().Trim());
                // The birthday is stored as yyyy-MM-dd regardless of how the picker displays it,
                // so OpenPerson can set it back through the picker's Text.
                diclist.Add("Birthday", dtpBirthday.Value.ToString("yyyy-MM-dd"));
                diclist.Add("WorkUnit", tbWorkUnit.Text.Trim());
                diclist.Add("Cebsus", cbCebsus.SelectedValue == null ? string.Empty : cbCebsus.SelectedValue.ToString().Trim());
                diclist.Add("UpperUnit", cbUpperUnit.SelectedValue == null ? string.Empty : cbUpperUnit.SelectedValue.ToString().Trim());
                diclist.Add("CareerProperty", cbCareerProperty.SelectedValue == null ? string.Empty : cbCareerProperty.SelectedValue.ToString().Trim());
                diclist.Add("PostLevel", cbPostLevel.SelectedValue == null ? string.Empty : cbPostLevel.SelectedValue.ToString().Trim());
                diclist.Add("Post", tbPost.Text.Trim());
                // PersonNo is written from iPersonIndex, which is also what the photo-number
                // duplicate check compares against.
                diclist.Add("PersonNo", iPersonIndex.ToString());
                diclist.Add("FeeType", cbFeeType.SelectedValue == null ? string.Empty : cbFeeType.SelectedValue.ToString().Trim());
                diclist.Add("Bubget", tbBubget.Text.Trim());
                diclist.Add("ExternalPost", this.txtExternalPost.Text.Trim());
                diclist.Add("DigitalPhoto", tbDigitalPhoto.Text.Trim());
                diclist.Add("Note", tbNote.Text.Trim());
                diclist.Add("Nationality", cbNation.SelectedValue ==null?string.Empty:cbNation.SelectedValue.ToString().Trim());
                diclist.Add("OuterUnit", tbOuterUnit.Text.Trim());
                #endregion

                // Every field is packed into one PDF417 barcode string, and that string, not XML,
                // is the file content despite the method name.
                Helper.SaveFile(sPersonXmlPath, CPDF417.GetMemberPDF417String(diclist));

                // true means the file was written through Helper.SaveFile. SavePersonInfo then
                // deletes the old file and updates the index.
                return true;
            }
            catch (Exception)
            {
                // Any failure while collecting or writing is reported only as false; the caller
                // decides whether to show a message.
                return false;
            }
        }

        /// <summary>
        /// Optional callback from the owner that gives a person's position by file path. When it is
        /// not set, printing numbers the person as member 1.
        /// </summary>
        public GetMemberIndex getMemberIndex;

        /// <summary>
        /// The appearance sequence counter. SavePersonInfo increments it for each new person, and
        /// the photo-number check reads it plus one for unsaved people.
        /// </summary>
        public int personCYXH = 0;//人的出场序号
        /// <summary>
        /// The owning group control. Saving and printing read its XML path, directory and name, so
        /// it must be set before either runs.
        /// </summary>
        public ucGroup ucGroupInstance;////保存团组引用

        #endregion

        #region "打印处理"

        /// <summary>
        /// 打印个人护照申请表 - 外交
        /// </summary>
        private void btnPrintPerson_Click(object sender, EventArgs e)
        {
            // Same group guard as saving: nothing is printed until the group has a saved file.
            if (String.IsNullOrEmpty(ucGroupInstance.strGroupXMLPath))
            {
                MessageBox.Show(AppConstant.GROUPINFOFIRST, AppConstant.TIPTITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Prints with the application form configuration. btnApprovalTable_Click shares the
            // same path with a different configuration file.
            PrintPersonTable(XMLHelper.MEMBER_APPLY_CONFIG);
        }

        /// <summary>
        /// 打印个人任务审批申请表
        /// </summary>
        private void btnApprovalTable_Click(object sender, EventArgs e)
        {
            // This button is hidden in the designer, so this handler runs only if the button is
            // made visible.
            if (String.IsNullOrEmpty(ucGroupInstance.strGroupXMLPath))
            {
                MessageBox.Show(AppConstant.GROUPINFOFIRST, AppConstant.TIPTITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The approval configuration goes through the same validation, save and print steps in
            // PrintPersonTable.
            PrintPersonTable(XMLHelper.MEMBER_APPROVAL_CONFIG);
        }

        /// <summary>
        /// 打印个人信息表
        /// </summary>
        private void PrintPersonTable(string strConfigFile)
        {
            // Printing needs the same validation as saving. A failed check leaves only the field
            // icons and prints nothing.
            if (!CheckAll())
            {
                return;
            }

            // Printing re-saves to the current path first so the printed form matches what is on
            // screen; for a person never saved, that path is still empty.
            if (!SavePersonXML(strPersonXMLPath))
            {
                MessageBox.Show("个人信息保存失败!", "提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
                return;
            }

            try
            {
                // 0 is the fallback when no getMemberIndex callback is set, so the form prints
                // member number 1.
                int iMemberIndex = 0;
                if (this.getMemberIndex != null)
                {
                    // The member index comes from the owner through the delegate and is
                    // zero-based, so the printed number is one higher, e.g. index 2 prints as
                    // member 3.
                    iMemberIndex = getMemberIndex(strPersonXMLPath);
                }
                // PrintTable reads the person from the file just written, so the printout follows
                // the saved content rather than the controls.
                PrintTable.PrintPerson(strPersonXMLPath, strConfigFile, iMemberIndex + 1);
            }
            catch (Exception e)
            {
                // Print errors are shown to the user, and the file written just before stays on
                // disk.
                MessageBox.Show(e.Message, "提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
        }

        #endregion

        /// <summary>
        /// Attached to the KeyPress of tbLastName, the Chinese given-name box.
        /// </summary>
        private void txtFirstName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The middle dot is refused in the given name so the separator only appears in the
            // surname.
            if (e.KeyChar == AppConstant.MINORITY[0])
            {
                MessageBox.Show("中文名中不能包含\"·\"，请把\"·\"放在中文姓中！", AppConstant.TIPTITLE);
                // Setting Handled discards the typed character, so it never reaches the box.
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 职业属性改变，职务级别联动改变
        /// </summary>
        private void cbCareerProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is read only when an index is selected, which keeps ToString from
            // running on a null value.
            if (cbCareerProperty.SelectedIndex != -1)
            {
                // For career property 027007 any post level error is cleared before the list is
                // reloaded.
                if (cbCareerProperty.SelectedValue.ToString() == "027007")//其他
                {
                    epPerson.SetError(cbPostLevel, "");
                }
                // A selected career property clears its own required icon. With no selection, the
                // icon is set instead.
                epPerson.SetError(cbCareerProperty, "");
            }
            else
            {
                epPerson.SetError(cbCareerProperty, AppConstant.INFOREQUIRED);
            }
            // The post level list is reloaded on every career property change, including a change
            // to no selection, where InitPostLevel returns early.
            InitPostLevel();
        }

        private void tbPoliticExaminNO_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            CheckInput(txt, 1);
        }

        private void tbOldPassportNO_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            CheckInput(txt, 1);
        }

        private void cbBirthPlaceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each type change rebuilds the birth place list from a fresh copy of the domestic or
            // country list.
            InitBirthPlace();
        }

        private void btnMinority_Click(object sender, EventArgs e)
        {
            // Clicking the button gives it focus, so txtLastName_TextChanged returns early and the
            // appended dot is not re-converted to pinyin.
            this.tbFamilyName.Text += AppConstant.MINORITY;
            // The separator's pinyin form is appended to both pinyin boxes, so the display and
            // saved forms stay in step with the Chinese text.
            this.tbFamilyNamePinYin.Text += AppConstant.MINORITYPinYin;
            this.tbFamilyNamePY.Text += AppConstant.MINORITYPinYin;

        }

        /// <summary>
        /// 添加少数民族人名间的分隔符·
        /// </summary>
        private void btnMinorityName_Click(object sender, EventArgs e)
        {
            // The given-name version of btnMinority_Click. The button's focus makes
            // txtFirstName_TextChanged return early.
            this.tbLastName.Text += AppConstant.MINORITY;
            this.tbLastNamePinYin.Text += AppConstant.MINORITYPinYin;
            this.tbLastNamePY.Text += AppConstant.MINORITYPinYin;
        }

        /// <summary>
        /// 国籍改变检测
        /// </summary>
        private void cbNation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1, as after ClearSelection, flags the nation as required. Any selected
            // entry clears the icon.
            if (cbNation.SelectedIndex != -1)
            {
                epPerson.SetError(cbNation, "");
            }
            else
            {
                epPerson.SetError(cbNation, AppConstant.INFOREQUIRED);
            }
        }

        /// <summary>
        /// 职务等级改变检测
        /// </summary>
        private void cbPostLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A missing selection is flagged only when the post level list actually has items.
            if (cbPostLevel.DataSource != null && cbPostLevel.Items.Count > 0)
            {
              // This runs only when the list is bound and not empty. An empty dependent list never
              // shows a required icon.
              if (cbPostLevel.SelectedIndex == -1)
              {
                  epPerson.SetError(cbPostLevel, AppConstant.INFOREQUIRED);
              }
              else
              {
                  epPerson.SetError(cbPostLevel, "");
              }
            }
            else
            {
                epPerson.SetError(cbPostLevel, "");
            }
        }

        /// <summary>
        /// 性别改变检测
        /// </summary>
        private void cbSex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fired when CheckPersonNO sets the sex from an ID number, clearing the required
            // icon.
            if (cbSex.SelectedIndex != -1)
            {
                epPerson.SetError(cbSex, "");
            }
            else
            {
                epPerson.SetError(cbSex, AppConstant.INFOREQUIRED);
            }
        }

        /// <summary>
        /// 出生地改变检测
        /// </summary>
        private void cbBirthPlace_SelectedIndexChanged(object sender, EventArgs e)
        {
            // After the birth place type changes and the list is rebuilt, this sets or clears the
            // required icon to match the new selection.
            if (cbBirthPlace.SelectedIndex != -1)
            {
                epPerson.SetError(cbBirthPlace, "");
            }
            else
            {
                epPerson.SetError(cbBirthPlace, AppConstant.INFOREQUIRED);
            }
        }

        /// <summary>
        /// 户口所在地改变检测
        /// </summary>
        private void cbCebsus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The household combo is required. An index of -1 sets the icon.
            if (cbCebsus.SelectedIndex != -1)
            {
                epPerson.SetError(cbCebsus, "");
            }
            else
            {
                epPerson.SetError(cbCebsus, AppConstant.INFOREQUIRED);
            }
        }

        private void cbFeeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The fee type itself must have a selection whenever its list is bound and not empty.
            CheckInput(cbFeeType, 7);
            // The fee type and budget handlers apply the same rule, so whichever changes last
            // decides the budget error.
            if ((cbFeeType.SelectedValue != null && cbFeeType.SelectedValue.ToString().Trim()=="01") || tbBubget.Text.Trim().Length>0)///为01强制输入
            {
                // Example: fee type 01 with an empty budget flags the budget. Another fee type
                // with an empty budget clears the flag.
                CheckInput(tbBubget, 10);
            }
            else
            {
                // The budget icon is cleared only when the budget is neither required nor filled
                // in.
                epPerson.SetError(tbBubget, "");
            }
        }

        private void tbBubget_TextChanged(object sender, EventArgs e)
        {
            // The same rule as in cbFeeType_SelectedIndexChanged, run on each keystroke in the
            // budget.
            if ((cbFeeType.SelectedValue != null && cbFeeType.SelectedValue.ToString().Trim() == "01") || tbBubget.Text.Trim().Length > 0)///为01强制输入
            {
                CheckInput(tbBubget, 10);
            }
            else
            {
                epPerson.SetError(tbBubget, "");
            }
        }

        private void cbUpperUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every unit selection change, including the one made by ResetPerson and
            // InitUpperUnit.
            CheckInput(cbUpperUnit, 9);
        }

        private void dtpBirthday_ValueChanged(object sender, EventArgs e)
        {
            // Also fires when CheckPersonNO sets the date from an ID number, so a date of today or
            // later read from the number is flagged.
            CheckInput(dtpBirthday, 8);
        }

        private void txtExternalPost_TextChanged(object sender, EventArgs e)
        {
            // This live check is the only one for the external post. CheckAll does not include it,
            // so an empty external post does not block saving.
            CheckInput(txtExternalPost, 1);
        }

        private void tbPost_TextChanged(object sender, EventArgs e)
        {
            // Post is also required by CheckAll through b4, so this gives the same result while
            // typing.
            CheckInput(tbPost, 1);
        }

        /// <summary>
        /// 对外单位为空时复制为工作单位
        /// </summary>
        private void tbWorkUnit_Leave(object sender, EventArgs e)
        {
            // The outer unit copies the work unit only while it is empty, so a value entered by
            // hand is never overwritten.
            if (tbOuterUnit.Text.Trim().Length == 0)
                tbOuterUnit.Text = tbWorkUnit.Text;
        }

        private void tbPost_Leave(object sender, EventArgs e)
        {
            // The external post copies the post only while it is empty, so a value entered by hand
            // is never overwritten.
            if (txtExternalPost.Text.Trim().Length == 0)
            {
                // Copies the post text as it stands. Leaving an empty post copies empty text,
                // which keeps the external post empty.
                txtExternalPost.Text = tbPost.Text;
            }

        }

        #region "组件构造"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here. The child controls are disposed by base.Dispose
            // through the Controls collection.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpBoxPerson = new System.Windows.Forms.GroupBox();
            this.btnApprovalTable = new System.Windows.Forms.Button();
            this.lbLastName = new System.Windows.Forms.ListBox();
            this.lbFamilyName = new System.Windows.Forms.ListBox();
            this.tbLastNamePY = new System.Windows.Forms.TextBox();
            this.tbOuterUnit = new System.Windows.Forms.TextBox();
            this.tbFamilyNamePY = new System.Windows.Forms.TextBox();
            this.tbPersonNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbUpperUnit = new System.Windows.Forms.ComboBox();
            this.txtExternalPost = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbBubget = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbFeeType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbPost = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbCebsus = new System.Windows.Forms.ComboBox();
            this.lbNation = new System.Windows.Forms.Label();
            this.cbNation = new System.Windows.Forms.ComboBox();
            this.btnMinorityName = new System.Windows.Forms.Button();
            this.btnMinority = new System.Windows.Forms.Button();
            this.cbBirthPlaceType = new System.Windows.Forms.ComboBox();
            this.cbBirthPlace = new System.Windows.Forms.ComboBox();
            this.cbPostLevel = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.tbDigitalPhoto = new System.Windows.Forms.TextBox();
            this.btnSavePerson = new System.Windows.Forms.Button();
            this.btnPrintPerson = new System.Windows.Forms.Button();
            this.dtpBirthday = new System.Windows.Forms.DateTimePicker();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.tbWorkUnit = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.tbLastNamePinYin = new System.Windows.Forms.TextBox();
            this.tbCertificateID = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tbLastName = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cbCareerProperty = new System.Windows.Forms.ComboBox();
            this.cbSex = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.tbFamilyNamePinYin = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.tbFamilyName = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.cbCertificateType = new System.Windows.Forms.ComboBox();
            this.grpBoxPerson.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxPerson
            // 
            this.grpBoxPerson.Controls.Add(this.btnApprovalTable);
            this.grpBoxPerson.Controls.Add(this.lbLastName);
            this.grpBoxPerson.Controls.Add(this.lbFamilyName);
            this.grpBoxPerson.Controls.Add(this.tbLastNamePY);
            this.grpBoxPerson.Controls.Add(this.tbOuterUnit);
            this.grpBoxPerson.Controls.Add(this.tbFamilyNamePY);
            this.grpBoxPerson.Controls.Add(this.tbPersonNo);
            this.grpBoxPerson.Controls.Add(this.label3);
            this.grpBoxPerson.Controls.Add(this.cbUpperUnit);
            this.grpBoxPerson.Controls.Add(this.txtExternalPost);
            this.grpBoxPerson.Controls.Add(this.label9);
            this.grpBoxPerson.Controls.Add(this.tbBubget);
            this.grpBoxPerson.Controls.Add(this.label7);
            this.grpBoxPerson.Controls.Add(this.cbFeeType);
            this.grpBoxPerson.Controls.Add(this.label8);
            this.grpBoxPerson.Controls.Add(this.tbPost);
            this.grpBoxPerson.Controls.Add(this.label6);
            this.grpBoxPerson.Controls.Add(this.label1);
            this.grpBoxPerson.Controls.Add(this.cbCebsus);
            this.grpBoxPerson.Controls.Add(this.lbNation);
            this.grpBoxPerson.Controls.Add(this.cbNation);
            this.grpBoxPerson.Controls.Add(this.btnMinorityName);
            this.grpBoxPerson.Controls.Add(this.btnMinority);
            this.grpBoxPerson.Controls.Add(this.cbBirthPlaceType);
            this.grpBoxPerson.Controls.Add(this.cbBirthPlace);
            this.grpBoxPerson.Controls.Add(this.cbPostLevel);
            this.grpBoxPerson.Controls.Add(this.label2);
            this.grpBoxPerson.Controls.Add(this.label28);
            this.grpBoxPerson.Controls.Add(this.tbDigitalPhoto);
            this.grpBoxPerson.Controls.Add(this.btnSavePerson);
            this.grpBoxPerson.Controls.Add(this.btnPrintPerson);
            this.grpBoxPerson.Controls.Add(this.dtpBirthday);
            this.grpBoxPerson.Controls.Add(this.tbNote);
            this.grpBoxPerson.Controls.Add(this.label21);
            this.grpBoxPerson.Controls.Add(this.label22);
            this.grpBoxPerson.Controls.Add(this.tbWorkUnit);
            this.grpBoxPerson.Controls.Add(this.label23);
            this.grpBoxPerson.Controls.Add(this.label24);
            this.grpBoxPerson.Controls.Add(this.tbLastNamePinYin);
            this.grpBoxPerson.Controls.Add(this.tbCertificateID);
            this.grpBoxPerson.Controls.Add(this.label26);
            this.grpBoxPerson.Controls.Add(this.tbLastName);
            this.grpBoxPerson.Controls.Add(this.label27);
            this.grpBoxPerson.Controls.Add(this.cbCareerProperty);
            this.grpBoxPerson.Controls.Add(this.cbSex);
            this.grpBoxPerson.Controls.Add(this.label37);
            this.grpBoxPerson.Controls.Add(this.tbFamilyNamePinYin);
            this.grpBoxPerson.Controls.Add(this.label36);
            this.grpBoxPerson.Controls.Add(this.label29);
            this.grpBoxPerson.Controls.Add(this.tbFamilyName);
            this.grpBoxPerson.Controls.Add(this.label35);
            this.grpBoxPerson.Controls.Add(this.label30);
            this.grpBoxPerson.Controls.Add(this.label40);
            this.grpBoxPerson.Controls.Add(this.label31);
            this.grpBoxPerson.Controls.Add(this.cbCertificateType);
            this.grpBoxPerson.Font = new System.Drawing.Font("宋体", 9F);
            this.grpBoxPerson.Location = new System.Drawing.Point(7, 13);
            this.grpBoxPerson.Name = "grpBoxPerson";
            this.grpBoxPerson.Size = new System.Drawing.Size(470, 470);
            this.grpBoxPerson.TabIndex = 57;
            this.grpBoxPerson.TabStop = false;
            this.grpBoxPerson.Text = "个人信息";
            // 
            // btnApprovalTable
            // 
            this.btnApprovalTable.Location = new System.Drawing.Point(74, 430);
            this.btnApprovalTable.Name = "btnApprovalTable";
            this.btnApprovalTable.Size = new System.Drawing.Size(130, 34);
            this.btnApprovalTable.TabIndex = 162;
            this.btnApprovalTable.Text = "打印任务审批申请表";
            this.btnApprovalTable.UseVisualStyleBackColor = true;
            this.btnApprovalTable.Visible = false;
            this.btnApprovalTable.Click += new System.EventHandler(this.btnApprovalTable_Click);
            // 
            // lbLastName
            // 
            this.lbLastName.FormattingEnabled = true;
            this.lbLastName.HorizontalScrollbar = true;
            this.lbLastName.ItemHeight = 12;
            this.lbLastName.Location = new System.Drawing.Point(307, 42);
            this.lbLastName.Name = "lbLastName";
            this.lbLastName.Size = new System.Drawing.Size(141, 64);
            this.lbLastName.TabIndex = 7;
            this.lbLastName.Visible = false;
            this.lbLastName.Click += new System.EventHandler(this.lbLastName_Click);
            // 
            // lbFamilyName
            // 
            this.lbFamilyName.FormattingEnabled = true;
            this.lbFamilyName.HorizontalScrollbar = true;
            this.lbFamilyName.ItemHeight = 12;
            this.lbFamilyName.Location = new System.Drawing.Point(94, 43);
            this.lbFamilyName.Name = "lbFamilyName";
            this.lbFamilyName.Size = new System.Drawing.Size(126, 64);
            this.lbFamilyName.TabIndex = 134;
            this.lbFamilyName.Visible = false;
            this.lbFamilyName.Click += new System.EventHandler(this.lbFamilyName_Click);
            // 
            // tbLastNamePY
            // 
            this.tbLastNamePY.Location = new System.Drawing.Point(155, -7);
            this.tbLastNamePY.Name = "tbLastNamePY";
            this.tbLastNamePY.Size = new System.Drawing.Size(45, 21);
            this.tbLastNamePY.TabIndex = 161;
            this.tbLastNamePY.Visible = false;
            this.tbLastNamePY.TextChanged += new System.EventHandler(this.tbLastNamePY_TextChanged);
            // 
            // tbOuterUnit
            // 
            this.tbOuterUnit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbOuterUnit.Location = new System.Drawing.Point(94, 284);
            this.tbOuterUnit.Name = "tbOuterUnit";
            this.tbOuterUnit.Size = new System.Drawing.Size(126, 21);
            this.tbOuterUnit.TabIndex = 13;
            // 
            // tbFamilyNamePY
            // 
            this.tbFamilyNamePY.Location = new System.Drawing.Point(122, -9);
            this.tbFamilyNamePY.Name = "tbFamilyNamePY";
            this.tbFamilyNamePY.Size = new System.Drawing.Size(27, 21);
            this.tbFamilyNamePY.TabIndex = 160;
            this.tbFamilyNamePY.Visible = false;
            this.tbFamilyNamePY.TextChanged += new System.EventHandler(this.tbFamilyNamePY_TextChanged);
            // 
            // tbPersonNo
            // 
            this.tbPersonNo.Location = new System.Drawing.Point(74, -9);
            this.tbPersonNo.Name = "tbPersonNo";
            this.tbPersonNo.Size = new System.Drawing.Size(33, 21);
            this.tbPersonNo.TabIndex = 157;
            this.tbPersonNo.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(16, 288);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 159;
            this.label3.Text = "对外单位";
            // 
            // cbUpperUnit
            // 
            this.cbUpperUnit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbUpperUnit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbUpperUnit.DropDownWidth = 500;
            this.cbUpperUnit.FormattingEnabled = true;
            this.cbUpperUnit.Location = new System.Drawing.Point(94, 171);
            this.cbUpperUnit.MaxDropDownItems = 30;
            this.cbUpperUnit.Name = "cbUpperUnit";
            this.cbUpperUnit.Size = new System.Drawing.Size(354, 20);
            this.cbUpperUnit.TabIndex = 11;
            this.cbUpperUnit.SelectedIndexChanged += new System.EventHandler(this.cbUpperUnit_SelectedIndexChanged);
            // 
            // txtExternalPost
            // 
            this.txtExternalPost.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtExternalPost.Location = new System.Drawing.Point(319, 284);
            this.txtExternalPost.Name = "txtExternalPost";
            this.txtExternalPost.Size = new System.Drawing.Size(129, 21);
            this.txtExternalPost.TabIndex = 21;
            this.txtExternalPost.TextChanged += new System.EventHandler(this.txtExternalPost_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(232, 288);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 12);
            this.label9.TabIndex = 153;
            this.label9.Text = "对外职务(*)";
            // 
            // tbBubget
            // 
            this.tbBubget.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbBubget.Location = new System.Drawing.Point(319, 343);
            this.tbBubget.Name = "tbBubget";
            this.tbBubget.Size = new System.Drawing.Size(129, 21);
            this.tbBubget.TabIndex = 19;
            this.tbBubget.TextChanged += new System.EventHandler(this.tbBubget_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(232, 346);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 12);
            this.label7.TabIndex = 151;
            this.label7.Text = "预算费用(万元)";
            // 
            // cbFeeType
            // 
            this.cbFeeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFeeType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbFeeType.FormattingEnabled = true;
            this.cbFeeType.Location = new System.Drawing.Point(94, 343);
            this.cbFeeType.MaxDropDownItems = 20;
            this.cbFeeType.Name = "cbFeeType";
            this.cbFeeType.Size = new System.Drawing.Size(126, 20);
            this.cbFeeType.TabIndex = 18;
            this.cbFeeType.SelectedIndexChanged += new System.EventHandler(this.cbFeeType_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(10, 346);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 149;
            this.label8.Text = "经费类型";
            // 
            // tbPost
            // 
            this.tbPost.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbPost.Location = new System.Drawing.Point(319, 257);
            this.tbPost.Name = "tbPost";
            this.tbPost.Size = new System.Drawing.Size(129, 21);
            this.tbPost.TabIndex = 17;
            this.tbPost.TextChanged += new System.EventHandler(this.tbPost_TextChanged);
            this.tbPost.Leave += new System.EventHandler(this.tbPost_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(232, 260);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 12);
            this.label6.TabIndex = 147;
            this.label6.Text = "职务(*)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(10, 232);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 145;
            this.label1.Text = "户口所在地(*)";
            // 
            // cbCebsus
            // 
            this.cbCebsus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCebsus.Location = new System.Drawing.Point(94, 228);
            this.cbCebsus.MaxDropDownItems = 25;
            this.cbCebsus.Name = "cbCebsus";
            this.cbCebsus.Size = new System.Drawing.Size(126, 20);
            this.cbCebsus.TabIndex = 14;
            this.cbCebsus.SelectedIndexChanged += new System.EventHandler(this.cbCebsus_SelectedIndexChanged);
            // 
            // lbNation
            // 
            this.lbNation.AutoSize = true;
            this.lbNation.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNation.Location = new System.Drawing.Point(232, 117);
            this.lbNation.Name = "lbNation";
            this.lbNation.Size = new System.Drawing.Size(47, 12);
            this.lbNation.TabIndex = 139;
            this.lbNation.Text = "民族(*)";
            // 
            // cbNation
            // 
            this.cbNation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNation.Location = new System.Drawing.Point(307, 112);
            this.cbNation.MaxDropDownItems = 25;
            this.cbNation.Name = "cbNation";
            this.cbNation.Size = new System.Drawing.Size(141, 20);
            this.cbNation.TabIndex = 7;
            this.cbNation.SelectedIndexChanged += new System.EventHandler(this.cbNation_SelectedIndexChanged);
            // 
            // btnMinorityName
            // 
            this.btnMinorityName.Location = new System.Drawing.Point(418, 19);
            this.btnMinorityName.Name = "btnMinorityName";
            this.btnMinorityName.Size = new System.Drawing.Size(30, 23);
            this.btnMinorityName.TabIndex = 137;
            this.btnMinorityName.Text = "·";
            this.btnMinorityName.UseVisualStyleBackColor = true;
            this.btnMinorityName.Click += new System.EventHandler(this.btnMinorityName_Click);
            // 
            // btnMinority
            // 
            this.btnMinority.Location = new System.Drawing.Point(188, 19);
            this.btnMinority.Name = "btnMinority";
            this.btnMinority.Size = new System.Drawing.Size(30, 23);
            this.btnMinority.TabIndex = 136;
            this.btnMinority.Text = "·";
            this.btnMinority.UseVisualStyleBackColor = true;
            this.btnMinority.Click += new System.EventHandler(this.btnMinority_Click);
            // 
            // cbBirthPlaceType
            // 
            this.cbBirthPlaceType.AutoCompleteCustomSource.AddRange(new string[] {
            "男",
            "女"});
            this.cbBirthPlaceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBirthPlaceType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbBirthPlaceType.FormattingEnabled = true;
            this.cbBirthPlaceType.Location = new System.Drawing.Point(94, 142);
            this.cbBirthPlaceType.Name = "cbBirthPlaceType";
            this.cbBirthPlaceType.Size = new System.Drawing.Size(49, 20);
            this.cbBirthPlaceType.TabIndex = 8;
            this.cbBirthPlaceType.SelectedIndexChanged += new System.EventHandler(this.cbBirthPlaceType_SelectedIndexChanged);
            // 
            // cbBirthPlace
            // 
            this.cbBirthPlace.AutoCompleteCustomSource.AddRange(new string[] {
            "男",
            "女"});
            this.cbBirthPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBirthPlace.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbBirthPlace.FormattingEnabled = true;
            this.cbBirthPlace.Location = new System.Drawing.Point(149, 142);
            this.cbBirthPlace.MaxDropDownItems = 25;
            this.cbBirthPlace.Name = "cbBirthPlace";
            this.cbBirthPlace.Size = new System.Drawing.Size(71, 20);
            this.cbBirthPlace.TabIndex = 9;
            this.cbBirthPlace.SelectedIndexChanged += new System.EventHandler(this.cbBirthPlace_SelectedIndexChanged);
            // 
            // cbPostLevel
            // 
            this.cbPostLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPostLevel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbPostLevel.FormattingEnabled = true;
            this.cbPostLevel.Location = new System.Drawing.Point(94, 257);
            this.cbPostLevel.MaxDropDownItems = 20;
            this.cbPostLevel.Name = "cbPostLevel";
            this.cbPostLevel.Size = new System.Drawing.Size(126, 20);
            this.cbPostLevel.TabIndex = 16;
            this.cbPostLevel.SelectedIndexChanged += new System.EventHandler(this.cbPostLevel_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 315);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 117;
            this.label2.Text = "数字照片编号";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.Location = new System.Drawing.Point(10, 148);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(59, 12);
            this.label28.TabIndex = 78;
            this.label28.Text = "出生地(*)";
            // 
            // tbDigitalPhoto
            // 
            this.tbDigitalPhoto.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbDigitalPhoto.Location = new System.Drawing.Point(93, 311);
            this.tbDigitalPhoto.MaxLength = 50;
            this.tbDigitalPhoto.Name = "tbDigitalPhoto";
            this.tbDigitalPhoto.Size = new System.Drawing.Size(129, 21);
            this.tbDigitalPhoto.TabIndex = 20;
            // 
            // btnSavePerson
            // 
            this.btnSavePerson.Location = new System.Drawing.Point(234, 430);
            this.btnSavePerson.Name = "btnSavePerson";
            this.btnSavePerson.Size = new System.Drawing.Size(75, 34);
            this.btnSavePerson.TabIndex = 24;
            this.btnSavePerson.Text = "保 存";
            this.btnSavePerson.UseVisualStyleBackColor = true;
            this.btnSavePerson.Click += new System.EventHandler(this.btnSavePerson_Click);
            // 
            // btnPrintPerson
            // 
            this.btnPrintPerson.Location = new System.Drawing.Point(319, 430);
            this.btnPrintPerson.Name = "btnPrintPerson";
            this.btnPrintPerson.Size = new System.Drawing.Size(129, 34);
            this.btnPrintPerson.TabIndex = 25;
            this.btnPrintPerson.Text = "打印当前人员信息表";
            this.btnPrintPerson.UseVisualStyleBackColor = true;
            this.btnPrintPerson.Click += new System.EventHandler(this.btnPrintPerson_Click);
            // 
            // dtpBirthday
            // 
            this.dtpBirthday.Location = new System.Drawing.Point(307, 142);
            this.dtpBirthday.Name = "dtpBirthday";
            this.dtpBirthday.Size = new System.Drawing.Size(141, 21);
            this.dtpBirthday.TabIndex = 10;
            this.dtpBirthday.ValueChanged += new System.EventHandler(this.dtpBirthday_ValueChanged);
            // 
            // tbNote
            // 
            this.tbNote.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbNote.Location = new System.Drawing.Point(94, 371);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(354, 21);
            this.tbNote.TabIndex = 22;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new System.Drawing.Point(10, 117);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(47, 12);
            this.label21.TabIndex = 72;
            this.label21.Text = "性别(*)";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(232, 86);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(71, 12);
            this.label22.TabIndex = 73;
            this.label22.Text = "证件号码(*)";
            // 
            // tbWorkUnit
            // 
            this.tbWorkUnit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbWorkUnit.Location = new System.Drawing.Point(94, 199);
            this.tbWorkUnit.Name = "tbWorkUnit";
            this.tbWorkUnit.Size = new System.Drawing.Size(354, 21);
            this.tbWorkUnit.TabIndex = 12;
            this.tbWorkUnit.TextChanged += new System.EventHandler(this.txtWorkCompany_TextChanged);
            this.tbWorkUnit.Leave += new System.EventHandler(this.tbWorkUnit_Leave);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.Location = new System.Drawing.Point(232, 145);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(71, 12);
            this.label23.TabIndex = 74;
            this.label23.Text = "出生日期(*)";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.Location = new System.Drawing.Point(10, 260);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(71, 12);
            this.label24.TabIndex = 75;
            this.label24.Text = "职务级别(*)";
            // 
            // tbLastNamePinYin
            // 
            this.tbLastNamePinYin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLastNamePinYin.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.tbLastNamePinYin.Location = new System.Drawing.Point(307, 48);
            this.tbLastNamePinYin.Name = "tbLastNamePinYin";
            this.tbLastNamePinYin.Size = new System.Drawing.Size(141, 21);
            this.tbLastNamePinYin.TabIndex = 3;
            this.tbLastNamePinYin.TextChanged += new System.EventHandler(this.txtFirstNameLetter_TextChanged);
            this.tbLastNamePinYin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirstNameLetter_KeyPress);
            // 
            // tbCertificateID
            // 
            this.tbCertificateID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbCertificateID.Location = new System.Drawing.Point(307, 82);
            this.tbCertificateID.MaxLength = 50;
            this.tbCertificateID.Name = "tbCertificateID";
            this.tbCertificateID.Size = new System.Drawing.Size(141, 21);
            this.tbCertificateID.TabIndex = 5;
            this.tbCertificateID.TextChanged += new System.EventHandler(this.txtID_TextChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(232, 24);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(59, 12);
            this.label26.TabIndex = 76;
            this.label26.Text = "中文名(*)";
            // 
            // tbLastName
            // 
            this.tbLastName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLastName.Location = new System.Drawing.Point(307, 20);
            this.tbLastName.MaxLength = 100;
            this.tbLastName.Name = "tbLastName";
            this.tbLastName.Size = new System.Drawing.Size(105, 21);
            this.tbLastName.TabIndex = 1;
            this.tbLastName.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            this.tbLastName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirstName_KeyPress);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label27.Location = new System.Drawing.Point(232, 55);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(59, 12);
            this.label27.TabIndex = 77;
            this.label27.Text = "名拼音(*)";
            // 
            // cbCareerProperty
            // 
            this.cbCareerProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCareerProperty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbCareerProperty.FormattingEnabled = true;
            this.cbCareerProperty.Location = new System.Drawing.Point(319, 227);
            this.cbCareerProperty.MaxDropDownItems = 20;
            this.cbCareerProperty.Name = "cbCareerProperty";
            this.cbCareerProperty.Size = new System.Drawing.Size(129, 20);
            this.cbCareerProperty.TabIndex = 15;
            this.cbCareerProperty.SelectedIndexChanged += new System.EventHandler(this.cbCareerProperty_SelectedIndexChanged);
            // 
            // cbSex
            // 
            this.cbSex.AutoCompleteCustomSource.AddRange(new string[] {
            "男",
            "女"});
            this.cbSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSex.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbSex.FormattingEnabled = true;
            this.cbSex.Location = new System.Drawing.Point(94, 112);
            this.cbSex.Name = "cbSex";
            this.cbSex.Size = new System.Drawing.Size(126, 20);
            this.cbSex.TabIndex = 6;
            this.cbSex.SelectedIndexChanged += new System.EventHandler(this.cbSex_SelectedIndexChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label37.Location = new System.Drawing.Point(10, 24);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(59, 12);
            this.label37.TabIndex = 87;
            this.label37.Text = "中文姓(*)";
            // 
            // tbFamilyNamePinYin
            // 
            this.tbFamilyNamePinYin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbFamilyNamePinYin.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.tbFamilyNamePinYin.Location = new System.Drawing.Point(94, 51);
            this.tbFamilyNamePinYin.Name = "tbFamilyNamePinYin";
            this.tbFamilyNamePinYin.Size = new System.Drawing.Size(126, 21);
            this.tbFamilyNamePinYin.TabIndex = 2;
            this.tbFamilyNamePinYin.TextChanged += new System.EventHandler(this.txtLastNameLetter_TextChanged);
            this.tbFamilyNamePinYin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLastNameLetter_KeyPress);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label36.Location = new System.Drawing.Point(10, 55);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(59, 12);
            this.label36.TabIndex = 86;
            this.label36.Text = "姓拼音(*)";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label29.Location = new System.Drawing.Point(10, 86);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(71, 12);
            this.label29.TabIndex = 79;
            this.label29.Text = "证件种类(*)";
            // 
            // tbFamilyName
            // 
            this.tbFamilyName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbFamilyName.Location = new System.Drawing.Point(94, 20);
            this.tbFamilyName.MaxLength = 100;
            this.tbFamilyName.Name = "tbFamilyName";
            this.tbFamilyName.Size = new System.Drawing.Size(88, 21);
            this.tbFamilyName.TabIndex = 0;
            this.tbFamilyName.TextChanged += new System.EventHandler(this.txtLastName_TextChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label35.Location = new System.Drawing.Point(10, 174);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(71, 12);
            this.label35.TabIndex = 85;
            this.label35.Text = "归属单位(*)";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label30.Location = new System.Drawing.Point(10, 204);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(71, 12);
            this.label30.TabIndex = 80;
            this.label30.Text = "工作单位(*)";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label40.Location = new System.Drawing.Point(10, 371);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(29, 12);
            this.label40.TabIndex = 99;
            this.label40.Text = "备注";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label31.Location = new System.Drawing.Point(232, 232);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(71, 12);
            this.label31.TabIndex = 81;
            this.label31.Text = "职业属性(*)";
            // 
            // cbCertificateType
            // 
            this.cbCertificateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCertificateType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbCertificateType.FormattingEnabled = true;
            this.cbCertificateType.Location = new System.Drawing.Point(94, 82);
            this.cbCertificateType.Name = "cbCertificateType";
            this.cbCertificateType.Size = new System.Drawing.Size(126, 20);
            this.cbCertificateType.TabIndex = 4;
            this.cbCertificateType.SelectedIndexChanged += new System.EventHandler(this.comBoxCertificationType_SelectedIndexChanged);
            // 
            // ucPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBoxPerson);
            this.Name = "ucPerson";
            this.Size = new System.Drawing.Size(487, 493);
            this.Load += new System.EventHandler(this.ucPerson_Load);
            this.grpBoxPerson.ResumeLayout(false);
            this.grpBoxPerson.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpBoxPerson;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label28;
        /// <summary>
        /// The box allows 50 characters, but CheckInput case 5 accepts exactly 20, so longer input
        /// is flagged rather than cut off.
        /// </summary>
        private System.Windows.Forms.TextBox tbDigitalPhoto;
        private System.Windows.Forms.Button btnSavePerson;
        private System.Windows.Forms.Button btnPrintPerson;
        private System.Windows.Forms.DateTimePicker dtpBirthday;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tbWorkUnit;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox tbLastNamePinYin;
        private System.Windows.Forms.TextBox tbCertificateID;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tbLastName;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cbCareerProperty;
        private System.Windows.Forms.ComboBox cbSex;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox tbFamilyNamePinYin;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox tbFamilyName;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox cbCertificateType;
        /// <summary>
        /// Rebuilt by InitBirthPlace from the BirthPlace or Country list, depending on
        /// cbBirthPlaceType.
        /// </summary>
        private System.Windows.Forms.ComboBox cbBirthPlace;
        /// <summary>
        /// Bound to the list under "PostLevel_" plus the career property value. The list can be
        /// empty, and then no selection is required.
        /// </summary>
        private System.Windows.Forms.ComboBox cbPostLevel;
        /// <summary>
        /// Hidden choice list of pinyin readings for the given name. It is shown only when the
        /// converter returns more than one reading.
        /// </summary>
        private System.Windows.Forms.ListBox lbLastName;
        private System.Windows.Forms.ComboBox cbBirthPlaceType;
        private System.Windows.Forms.Button btnMinority;
        private System.Windows.Forms.Button btnMinorityName;
        private System.Windows.Forms.Label lbNation;
        private System.Windows.Forms.ComboBox cbNation;
        /// <summary>
        /// Hidden choice list of pinyin readings for the surname, filled by
        /// txtLastName_TextChanged.
        /// </summary>
        private System.Windows.Forms.ListBox lbFamilyName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbCebsus;
        private System.Windows.Forms.TextBox tbPost;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbBubget;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbFeeType;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Autocomplete over its own items lets the user type part of a unit name. CheckInput case
        /// 9 still requires a list entry.
        /// </summary>
        private System.Windows.Forms.ComboBox cbUpperUnit;
        /// <summary>
        /// Hidden box written by OpenPerson. Saving uses iPersonIndex rather than this text.
        /// </summary>
        private System.Windows.Forms.TextBox tbPersonNo;
        private System.Windows.Forms.TextBox tbOuterUnit;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Hidden box with the spaced given-name pinyin that SavePersonXML stores as LastNamePY.
        /// </summary>
        private System.Windows.Forms.TextBox tbLastNamePY;
        /// <summary>
        /// Hidden box with the spaced surname pinyin that SavePersonXML stores as FamilyNamePY.
        /// </summary>
        private System.Windows.Forms.TextBox tbFamilyNamePY;
        /// <summary>
        /// Hidden in the designer. When shown, it prints the approval form through
        /// PrintPersonTable.
        /// </summary>
        private System.Windows.Forms.Button btnApprovalTable;
        /// <summary>
        /// Filled from the post by tbPost_Leave while empty, and checked only by its own
        /// TextChanged handler.
        /// </summary>
        private System.Windows.Forms.TextBox txtExternalPost;
        private System.Windows.Forms.Label label9;

        #endregion
    }
}
