/*
 * Collects the destinations of a group trip. Each destination is one record in dicVisiplace, keyed
 * by its country name, and the same names are listed in lbVisitPlace. Adding a country validates
 * the editors and stores a nine-slot string array. Selecting a list entry loads that array back
 * into the editors, and each editor's deferred change handler writes its value back into the
 * selected record. ParseVisitPlace turns a '#'-separated string of comma-joined records into
 * records, and GetVisitPlaceString builds that string again, along with a display summary and a
 * day total. Saving merges these three values into the group file named by ucGroupInstance and
 * then raises gotoPerson.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using EPassportDeclare.Codes;
using EPassportDeclare.Print;

namespace EPassportDeclare
{
    public partial class ucVisitPlace : UserControl
    {
        public ucVisitPlace()
        {
            // InitControl must follow InitializeComponent because it fills combo boxes that are
            // created there.
            InitializeComponent();
            InitControl();
        }

        #region 字段与属性

        /// <summary>
        /// Slot layout of each record: [0] country name, [1] code from Helper._dicCountryName, [2]
        /// days, [3] transit flag "1"/"0", [4] cities, [5] inviting units, [6] cbVisitTask_S value,
        /// [7] cbVisitType_S value, [8] cbPassCountryType value. Add, delete and parse change this
        /// dictionary and lbVisitPlace together, so their names stay matched.
        /// </summary>
        public Dictionary<string, string[]> dicVisiplace = new Dictionary<string, string[]>();
        /// <summary>
        /// Must be assigned before saving, because its strGroupXMLPath is the file that is read and
        /// rewritten. If it is null, the save throws and the catch block shows the exception
        /// message.
        /// </summary>
        public ucGroup ucGroupInstance;


        /// <summary>
        /// Raised with null sender and null args, and only after a save succeeds.
        /// </summary>
        public event EventHandler gotoPerson;        
        #endregion

        #region base
        /// <summary>
        /// 初始化页面的值
        /// </summary>
        private void InitControl()
        {
            // Each key looked up in Helper._dicInfo must exist, or the dictionary indexer throws
            // KeyNotFoundException.
            Helper.InitCbox(cbVisitTask_S, Helper.CopyList(Helper._dicInfo["VisitTask"]));
            Helper.InitCbox(cbVisitType_S, Helper.CopyList(Helper._dicInfo["VisitType"]));
            Helper.InitCbox(cbPassCountryType, Helper.CopyList(Helper._dicInfo["PassCountryType"]));
            // Setting SelectedIndex to 0 on an empty combo would throw
            // ArgumentOutOfRangeException, so the count is checked first.
            if (cbPassCountryType.Items.Count > 0)
            {
                cbPassCountryType.SelectedIndex = 0;
            }
            Helper.InitCbox(cbVisitPlace, Helper.CopyList(Helper._dicInfo["Country"]));
            cbVisitPlace.SelectedValue = "000";

        }
        /// <summary>
        /// 重置
        /// </summary>
        public void ResetVisitPlace()
        {
            // The records are cleared before the list, so the deferred editor handlers find no key
            // to write into while the editors are being reset.
            dicVisiplace.Clear();
            cbVisitPlace.SelectedValue = "000";           
            
            lbVisitPlace.Items.Clear();
            InitData();
        }
        private void InitData()
        {
            // These assignments fire the editors' change handlers, which defer their writes with
            // BeginInvoke. The deferred writes read the control values when they run, so after
            // lbVisitPlace_SelectedIndexChanged they store the freshly loaded values rather than
            // these defaults.
            nuDays.Value = 0;
            chkIspass.Checked = false;
            tbInvitUnit.Text = string.Empty;
            Helper.ClearSelection(cbVisitTask_S);
            Helper.ClearSelection(cbVisitType_S);
            if (cbPassCountryType.Items.Count > 0)
            {
                cbPassCountryType.SelectedIndex = 0;
            }
            tbVisitCity.Text = string.Empty;
        }
        private void lbVisitPlace_SelectedIndexChanged(object sender, EventArgs e)
        {

            // No selection, for example after the combo names an unlisted country, leaves the
            // editors at their defaults.
            if (lbVisitPlace.SelectedItem == null)
            {
                InitData();
                return;
            }
            cbVisitPlace.Text = lbVisitPlace.SelectedItem.ToString();
            // Resetting before loading means a listed name with no record still shows defaults
            // rather than the previous country's values.
            InitData();
            if (dicVisiplace.ContainsKey(lbVisitPlace.SelectedItem.ToString()))
            {
                string[] tmp = dicVisiplace[lbVisitPlace.SelectedItem.ToString()];
                int nday;
                // An unparsable slot leaves nday at 0. A value outside nuDays' range (0 to 100000)
                // would make the Value setter throw.
                int.TryParse(tmp[2], out nday);
                nuDays.Value = nday;
                chkIspass.Checked = tmp[3] == "1";
                tbVisitCity.Text = tmp[4];
                tbInvitUnit.Text = tmp[5];
                cbVisitTask_S.SelectedValue = tmp[6];
                cbVisitType_S.SelectedValue = tmp[7];
                cbPassCountryType.SelectedValue = tmp[8];
            }
        }
        public bool CheckVisitPlace()
        {
            // Only the day count and the pass count type are required. The task and visit type may
            // stay unselected and are then stored as empty strings.
            if ((int)nuDays.Value <= 0)
            {
                System.Windows.Forms.MessageBox.Show("出访天数必须是大于0的正整数", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            if (cbPassCountryType.SelectedValue == null)
            {
                System.Windows.Forms.MessageBox.Show("次数类型必须选择", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 删除已经选择的国家
        /// </summary>
        private void btnDelCountry_Click(object sender, EventArgs e)
        {
            if (lbVisitPlace.SelectedItem == null)
            {
                System.Windows.Forms.MessageBox.Show("请选择需要删除的国家", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            //对于维护的字典
            if (dicVisiplace.ContainsKey(lbVisitPlace.SelectedItem.ToString()))
            {
                // The record is removed before the list item, so later handler writes cannot find
                // it.
                dicVisiplace.Remove(lbVisitPlace.SelectedItem.ToString());
            }
            //删除已经选择的国家
            lbVisitPlace.Items.Remove(lbVisitPlace.SelectedItem);
            if (lbVisitPlace.Items.Count > 0)
            {
                // Selecting the last entry reloads its record into the editors; deleting B from A,
                // B, C selects C. When the list becomes empty, nothing is selected.
                lbVisitPlace.SelectedIndex = lbVisitPlace.Items.Count - 1;
            }


        }
        /// <summary>
        /// 选择已经可选的国家
        /// </summary>
        private void btnAddCountry_Click(object sender, EventArgs e)
        {
            // The checks run in order: a known name, then not already added, then field
            // validation. The key is the combo's Text, so typed text must match a name in
            // Helper._dicCountryName exactly.
            if (!Helper._dicCountryName.ContainsKey(cbVisitPlace.Text))
            {
                System.Windows.Forms.MessageBox.Show("选择的国家不在列表中", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            if (dicVisiplace.ContainsKey(cbVisitPlace.Text))
            {
                System.Windows.Forms.MessageBox.Show("此国家已经选择", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            if (!CheckVisitPlace())
            {
                return;
            }
            // Nine slots, the same count ParseVisitPlace demands when reading records back.
            string[] tmp = new string[9];
            tmp[0] = cbVisitPlace.Text;
            // The code is looked up by the name, which may be typed rather than picked from the list.
            tmp[1] = Helper._dicCountryName[cbVisitPlace.Text];
            tmp[2] = ((int)nuDays.Value).ToString();
            tmp[3] = chkIspass.Checked ? "1" : "0";
            // City and unit text later sits inside a comma-joined record. The text handlers
            // replace commas with '、' so that a record still splits into nine fields.
            tmp[4] = tbVisitCity.Text.Trim();
            tmp[5] = tbInvitUnit.Text.Trim();
            tmp[6] = cbVisitTask_S.SelectedValue == null ? string.Empty : cbVisitTask_S.SelectedValue.ToString();
            tmp[7] = cbVisitType_S.SelectedValue == null ? string.Empty : cbVisitType_S.SelectedValue.ToString();
            tmp[8] = cbPassCountryType.SelectedValue == null ? string.Empty : cbPassCountryType.SelectedValue.ToString();
            dicVisiplace.Add(cbVisitPlace.Text, tmp);
            lbVisitPlace.Items.Add(cbVisitPlace.Text);
            // Selecting the new entry runs lbVisitPlace_SelectedIndexChanged, which reloads the
            // values just stored.
            lbVisitPlace.SelectedIndex = lbVisitPlace.Items.Count - 1;
        }
        #endregion



        #region 出访地信息
        /// <summary>
        /// Existing records are kept, and a name already present keeps its first record. Records
        /// that do not split into exactly nine fields are skipped without a message. For
        /// "#A,a1,3,0,c,u,t,v,p#B,b1,2", A is added and B is ignored.
        /// </summary>
        internal void ParseVisitPlace(string strVisitPlaceInfo)
        {
            //解析出访信息
            string[] d = strVisitPlaceInfo.Split("#".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (string s in d)
            {
                string[] tmp = s.Split(",".ToCharArray());
                if (tmp.Length == 9)
                {
                    if (!dicVisiplace.ContainsKey(tmp[0]))
                    {
                        dicVisiplace.Add(tmp[0], tmp);
                        lbVisitPlace.Items.Add(tmp[0]);
                    }
                }
            }
            if (lbVisitPlace.Items.Count > 0)
            {
                // Selecting the first entry loads its record into the editors.
                lbVisitPlace.SelectedIndex = 0;
            }

        }
        /// <summary>
        /// Builds three outputs from the records. nDay is the sum of the day slots, with unparsable
        /// slots counting as 0. strVisitPlace puts '#' before each comma-joined record, the form
        /// ParseVisitPlace reads. country lists each name, followed by its cities in parentheses
        /// when there are any. For A (3 days, cities "X、Y") and B (2 days, no cities), this gives
        /// "A(X、Y),B" and nDay 5.
        /// </summary>
        internal void GetVisitPlaceString(out string country, out string strVisitPlace,out int nDay)
        {
            country = string.Empty;           
            strVisitPlace = string.Empty;
            nDay = 0;
            foreach (KeyValuePair<string, string[]> tmp in dicVisiplace)
            {
                int tmpday;
                int.TryParse(tmp.Value[2].Trim(), out tmpday);
                nDay += tmpday;
                string strpdf417 = string.Join(",", tmp.Value);
                strVisitPlace += "#";
                strVisitPlace += strpdf417.Trim();
                country += tmp.Value[0];
                if (tmp.Value[4].Trim().Length > 0)
                {
                    country += "(";
                    country += tmp.Value[4].Trim();
                    country += ")";
                }
                country += ",";
            }
            // Removes the trailing comma left by the last entry; with no records the result stays
            // empty.
            country = country.Trim(",".ToCharArray());            
        }
        private bool Check()
        {
            // Only the presence of records is checked here. Fields were validated when each record
            // was added, but they can be edited afterwards, for example setting days back to 0.
            if (dicVisiplace.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("请填添加出访地信息", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }
        #endregion

        #region 页面更新事件 cbVisitPlace

        private void cbVisitPlace_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A country already in the list is selected there, which loads its record. Any other
            // country clears the list selection, which resets the editors.
            if (lbVisitPlace.Items.Contains(cbVisitPlace.Text))
            {
                lbVisitPlace.SelectedItem = cbVisitPlace.Text;
            }
            else
            {
                lbVisitPlace.SelectedItem = null;
            }
        }

        private void cbVisitPlace_Leave(object sender, EventArgs e)
        {
            // An unknown name is answered with a warning, and the selected list entry's name is
            // restored if there is one. Otherwise the text stays, and btnAddCountry_Click later
            // rejects it.
            if (!Helper._dicCountryName.ContainsKey(cbVisitPlace.Text))
            {
                System.Windows.Forms.MessageBox.Show("选择的国家不在列表中!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                if (lbVisitPlace.SelectedItem != null)
                {
                    cbVisitPlace.Text = lbVisitPlace.SelectedItem.ToString();
                }
            }
        }
        #endregion

        #region 页面更新事件 tbVisitCity

        private void tbVisitCity_TextChanged(object sender, EventArgs e)
        {            
            // BeginInvoke needs a window handle and queues the work until after this event
            // returns. As a result, the Text reassignment in the callback does not happen inside
            // TextChanged itself.
            if (this.Handle != IntPtr.Zero)
            {
                this.BeginInvoke(new EventHandler(tbVisitCityTextChanged), new object[] { sender, e });
            }
        }
        private void tbVisitCityTextChanged(object sender, EventArgs e)
        {           
            // Both ASCII and full-width commas become '、'. The reassignment raises TextChanged
            // once more, and the second pass finds nothing to replace; "A,B" becomes "A、B" after
            // one extra pass. Reassigning Text moves the caret, so it is put back at the end.
            tbVisitCity.Text = tbVisitCity.Text.Replace(",", "、");
            tbVisitCity.Text = tbVisitCity.Text.Replace("，", "、");
            tbVisitCity.SelectionStart = tbVisitCity.Text.Length;
            if (lbVisitPlace.SelectedItem != null && dicVisiplace.ContainsKey(lbVisitPlace.SelectedItem.ToString()))
            {
                // Writes the trimmed cities into slot 4 of the selected country's record, if that
                // country has one.
                dicVisiplace[lbVisitPlace.SelectedItem.ToString()][4] = tbVisitCity.Text.Trim();
            }
        }

        #endregion

        #region 页面更新事件 tbInvitUnit
        private void tbInvitUnit_TextChanged(object sender, EventArgs e)
        {            
            if (this.Handle != IntPtr.Zero)
            {
                this.BeginInvoke(new EventHandler(tbInvitUnitTextChanged), new object[] { sender, e });
            }
        }

        private void tbInvitUnitTextChanged(object sender, EventArgs e)
        {          
            tbInvitUnit.Text = tbInvitUnit.Text.Replace(",", "、");
            tbInvitUnit.Text = tbInvitUnit.Text.Replace("，", "、");
            tbInvitUnit.SelectionStart = tbInvitUnit.Text.Length;
            if (lbVisitPlace.SelectedItem != null && dicVisiplace.ContainsKey(lbVisitPlace.SelectedItem.ToString()))
            {
                // Writes the trimmed inviting units into slot 5 of the selected record.
                dicVisiplace[lbVisitPlace.SelectedItem.ToString()][5] = tbInvitUnit.Text.Trim();
            }
        }

        #endregion

        #region 页面更新事件 nuDays
        private void nuDays_ValueChanged(object sender, EventArgs e)
        {
            if (this.Handle != IntPtr.Zero)
            {
                // The write is queued only when the selected name has a record. The callback then
                // stores the current value as integer text in slot 2.
                if (lbVisitPlace.SelectedItem != null && dicVisiplace.ContainsKey(lbVisitPlace.SelectedItem.ToString()))
                {
                    this.BeginInvoke(new EventHandler(nuDaysValueChanged), new object[] { sender, e });
                }
            }
        }

        private void nuDaysValueChanged(object sender, EventArgs e)
        {
            dicVisiplace[lbVisitPlace.SelectedItem.ToString()][2] = ((int)nuDays.Value).ToString();
        }

        #endregion

        #region 页面更新事件 chkIspass
        private void chkIspass_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Handle != IntPtr.Zero)
            {
                this.BeginInvoke(new EventHandler(chkIspassCheckedChanged), new object[] { sender, e });
            }
        }
        private void chkIspassCheckedChanged(object sender, EventArgs e)
        {

            if (lbVisitPlace.SelectedItem != null && dicVisiplace.ContainsKey(lbVisitPlace.SelectedItem.ToString()))
            {
                // Slot 3 holds "1" when transit is checked and "0" otherwise.
                dicVisiplace[lbVisitPlace.SelectedItem.ToString()][3] = chkIspass.Checked ? "1" : "0";
            }
        }

        #endregion

        #region 页面更新事件 cbVisitTask_S
        private void cbVisitTask_S_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Handle != IntPtr.Zero)
            {
                this.BeginInvoke(new EventHandler(cbVisitTask_SSelectedIndexChanged), new object[] { sender, e });
            }
        }

        private void cbVisitTask_SSelectedIndexChanged(object sender, EventArgs e)
        {

            if (lbVisitPlace.SelectedItem != null && dicVisiplace.ContainsKey(lbVisitPlace.SelectedItem.ToString()))
            {
                // Slot 6. No selection is stored as an empty string.
                dicVisiplace[lbVisitPlace.SelectedItem.ToString()][6] = cbVisitTask_S.SelectedValue == null ? string.Empty : cbVisitTask_S.SelectedValue.ToString();
            }
        }

        #endregion

        #region 页面更新事件 cbVisitType_S
        private void cbVisitType_S_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Handle != IntPtr.Zero)
            {
                this.BeginInvoke(new EventHandler(cbVisitType_SSelectedIndexChanged), new object[] { sender, e });
            }
        }

        private void cbVisitType_SSelectedIndexChanged(object sender, EventArgs e)
        {

            if (lbVisitPlace.SelectedItem != null && dicVisiplace.ContainsKey(lbVisitPlace.SelectedItem.ToString()))
            {
                // Slot 7, with the same rule for no selection.
                dicVisiplace[lbVisitPlace.SelectedItem.ToString()][7] = cbVisitType_S.SelectedValue == null ? string.Empty : cbVisitType_S.SelectedValue.ToString();
            }
        }

        #endregion

        #region 页面更新事件 cbPassCountryType
        private void cbPassCountryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Handle != IntPtr.Zero)
            {
                this.BeginInvoke(new EventHandler(cbPassCountryTypeSelectedIndexChanged), new object[] { sender, e });
            }
        }

        private void cbPassCountryTypeSelectedIndexChanged(object sender, EventArgs e)
        {

            if (lbVisitPlace.SelectedItem != null && dicVisiplace.ContainsKey(lbVisitPlace.SelectedItem.ToString()))
            {
                // Slot 8, with the same rule for no selection.
                dicVisiplace[lbVisitPlace.SelectedItem.ToString()][8] = cbPassCountryType.SelectedValue == null ? string.Empty : cbPassCountryType.SelectedValue.ToString();
            }
        }

        #endregion

        #region 保存出访地信息

        private void btnSaveVisitPlace_Click(object sender, EventArgs e)
        {
            // The group file must be named and present, and at least one record must exist. The
            // file is parsed into fields, the three derived values are added or overwritten, and
            // the whole field set is saved. Any exception is shown as a message, and gotoPerson is
            // then not raised.
            try
            {
                //判断是否添加了团组信息
                if (string.IsNullOrEmpty(ucGroupInstance.strGroupXMLPath))
                {
                    System.Windows.Forms.MessageBox.Show("请先保存团组信息!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                if (!File.Exists(ucGroupInstance.strGroupXMLPath))
                {
                    System.Windows.Forms.MessageBox.Show("团组信息文件不存在!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                //检验数据
                if (!Check()) { return; }
                //解析团组信息的XML
                Dictionary<string, string> dic = PrintHelper.ParseGroupXML(ucGroupInstance.strGroupXMLPath);
                string strCountry = string.Empty;
                string strVisitPlace = string.Empty;                
                int nDay=0 ;
                // nDay, the sum over all records, is stored as ApproveNumDays.
                GetVisitPlaceString( out strCountry,out strVisitPlace,out nDay);

                if (!dic.ContainsKey("VisitPlaceInfoTable"))
                {
                    dic.Add("VisitPlaceInfoTable", strCountry);
                }
                else
                {
                    dic["VisitPlaceInfoTable"] = strCountry;
                }
                if (!dic.ContainsKey("VisitPlaceInfoPDF417"))
                {
                    dic.Add("VisitPlaceInfoPDF417", strVisitPlace);
                }
                else
                {
                    dic["VisitPlaceInfoPDF417"] = strVisitPlace;
                }
                if (!dic.ContainsKey("ApproveNumDays"))
                {
                    dic.Add("ApproveNumDays", nDay.ToString());
                }
                else
                {
                    dic["ApproveNumDays"] = nDay.ToString();
                }               
                //保存到XML中
                // The whole group is re-encoded and written back to the same path.
                Helper.SaveFile(ucGroupInstance.strGroupXMLPath, CPDF417.GetGroupPDF417String(dic));
                System.Windows.Forms.MessageBox.Show("出访地信息保存成功!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                if (gotoPerson != null) { gotoPerson(null, null); }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        #endregion

    }
}
