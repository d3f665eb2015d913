/*
 * Hosts the group, visit-place and person editor controls in tabs and keeps the current group's
 * folder, its member paths and the member ListBox in step with the files on disk. The constructor
 * wires the controls to each other and to this form's callbacks. Opening or saving a group stores
 * its paths. fillPersonToGroupList then rescans the members and rebuilds lstPerson, which is bound
 * to the ListBox, and dicPersonInfoFile, which maps each row position to a member file path. Edit,
 * delete, print and reorder all look up paths through dicPersonInfoFile by row position.
 * Reordering rewrites an "Index" file in the group folder and then reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using EPassportDeclare.Codes;
using EPassportDeclare.Print;

namespace EPassportDeclare
{
    public partial class MainFrm : Form
    {
        /// <summary>
        /// Last row position acted on by personLst_SelectedIndexChanged; -1 means none. It keeps a
        /// repeated event for the same row from reopening the member.
        /// </summary>
        private int _nMemberIndex = -1;
        #region 变量
        /// <summary>
        /// 当前团组的目录路径
        /// </summary>
        private string m_GroupDirectory = "";
        /// <summary>
        /// 当前团组的XML完整路径
        /// </summary>
        private string m_GroupXMLPath = "";
        //记录团组中个人的FullPath
        List<PersonInfo> lstPerson = new List<PersonInfo>();
        /// <summary>
        /// 团组成员文件列表
        /// </summary>
        private List<string> _lstMembers = new List<string>();
        /// <summary>
        /// Single instances created in the constructor and kept for the form's lifetime; every
        /// group or member switch resets and reuses them instead of replacing them.
        /// </summary>
        private ucGroup ucGroupInstance;
        private ucPerson ucPersonInstance;
        private ucVisitPlace ucVisitPlaceInstance;
        /// <summary>
        /// Read only by btnGroupNew_Click, to decide whether starting a new group also clears the
        /// person editor.
        /// </summary>
        private bool IsNeedResetPerson;
        #endregion

        #region Construction
        /// <summary>
        /// Builds the three editor controls and cross-links them before they are added to their
        /// tabs. The group control receives the visit-place control, the visit-place control points
        /// back to the group control, and the person control gets the group control. Their save,
        /// rename and index callbacks are routed to this form's handlers.
        /// </summary>
        public MainFrm()
        {
            InitializeComponent();
            // Set after InitializeComponent, so this resource icon replaces the icon the designer
            // assigned.
            this.Icon = Properties.Resources.B64;            
            this.ucGroupInstance = new ucGroup();
            this.ucGroupInstance.updateFloader = new UpdateFloader(this.updateFloader);
            this.ucPersonInstance = new ucPerson();
            this.ucGroupInstance.SaveGroup += new EventHandler(ucGroupInstance_SaveGroup);
            this.ucPersonInstance.SavePerson += new EventHandler(ucPersonInstance_SavePerson);
            this.ucVisitPlaceInstance = new ucVisitPlace();
            this.ucGroupInstance.ucVisitPlaceInstance = this.ucVisitPlaceInstance;
            // The back-reference goes through the property just assigned, so the visit-place
            // control points at this same group instance.
            this.ucGroupInstance.ucVisitPlaceInstance.ucGroupInstance = ucGroupInstance;
            this.ucPersonInstance.ucGroupInstance = ucGroupInstance;
            this.ucPersonInstance.updateIndexEvent += new UpdateIndextable(ucPersonInstance_updateIndexEvent);
            this.ucPersonInstance.getMemberIndex = new GetMemberIndex(GetMemberIndexInLst);
            this.tabGroup.Controls.Add(this.ucGroupInstance);
            this.tabVisitPlace.Controls.Add(this.ucVisitPlaceInstance);
            this.pnlPerson.Controls.Add(this.ucPersonInstance);
            this.ucVisitPlaceInstance.gotoPerson += new EventHandler(ucVisitPlaceInstance_gotoPerson);
        }
        /// <summary>
        /// 改变tab为个人选项
        /// </summary>
        private void ucVisitPlaceInstance_gotoPerson(object sender, EventArgs e)
        {
            // Raised by the visit-place control; only switches the visible tab and changes no
            // data.
            tabInfo.SelectedTab = this.tabPerson;
        }

        /// <summary>
        /// 成员编号已被修改，修改珍成员list的字典对应Key
        /// </summary>
        /// <param name="strold">原始路径</param>
        /// <param name="strnew">新路径</param>
        private void updateFloader(string strold,string strnew)
        {
            // The keys are copied out first because assigning dictionary values while enumerating
            // Keys would invalidate the enumerator.
            int[] objkeys = new int[dicPersonInfoFile.Keys.Count];
            dicPersonInfoFile.Keys.CopyTo(objkeys, 0);
            for (int i = 0; i < objkeys.Length; i++)
            {
                // This is a plain substring replace on every stored path. With strold "G01" and
                // strnew "G02", "...\\G01\\A_1.bin" becomes "...\\G02\\A_1.bin", and any other
                // "G01" inside the path changes too.
                dicPersonInfoFile[objkeys[i]] = dicPersonInfoFile[objkeys[i]].Replace(strold, strnew);
            }
        }

        #endregion

        #region methods
        private void ChangeEnableState(Control ctrl, bool bState)
        {
            ctrl.Enabled = bState;
        }

        /// <summary>
        /// 获得团组中的人数
        /// </summary>
        /// <param name="sFilePath">当前团组的XML路径</param>
        /// <returns>当前团组人数</returns>
        private int getGroupPersonAmount(string sFilePath)
        {
            // The directory part is kept with its trailing separator, so sFilePath may be either
            // the group file or any member file in the same folder.
            int nLastSlash = sFilePath.LastIndexOf(Path.DirectorySeparatorChar);
            string path = sFilePath.Substring(0, nLastSlash + 1);
            // Every .bin file in the folder is counted, including the group file itself.
            string[] XMLfilenamelist = Directory.GetFiles(path, "*.bin");
            
            // One is subtracted for the group file. Four .bin files give 3 members; one or none
            // gives 0.
            if ((XMLfilenamelist.Length-1) > 0)
            {
                return XMLfilenamelist.Length-1;
            }
            else
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Keys run 0..n-1 in list order and skip the group entry, so a key equals a ListBox row.
        /// The map is rebuilt whole on every fill and replaced with an empty map by
        /// btnGroupNew_Click.
        /// </summary>
        private Dictionary<int, string> dicPersonInfoFile;

        /// <summary>
        /// 填充出访地人员选项卡中的人员信息
        /// </summary>
        /// <param name="sFilePath">个人XML保存路径</param>
        private void fillPersonToGroupList(string sFilePath)
        {
            // personCYXH and the photo map are cleared before the scan and rebuilt from the
            // members read back. Any exception shows a message and leaves whatever was filled so
            // far.
            try
            {
                ucPersonInstance.personCYXH = 0;
                ucPerson._dicPhotoNum.Clear();

                dicPersonInfoFile = new Dictionary<int, string>();
                int nLastSlash = sFilePath.LastIndexOf(Path.DirectorySeparatorChar);
                int nLastSlash2 = 0;

                string sName = string.Empty;
                string SName2 = string.Empty;
                // Folder without its trailing separator. sFilePath may be the group file or any
                // member file in that folder, because only the folder part is used.
                string sGroupPath = sFilePath.Substring(0, nLastSlash);

                // The order of this list becomes the row order, the dicPersonInfoFile keys and the
                // print numbering.
                _lstMembers = Helper.GetMemberList(sGroupPath);
                lstPerson = new List<PersonInfo>();
                // Same folder but with its trailing separator kept, so a file name can be appended
                // directly.
                string sGroupDir = sFilePath.Substring(0, sFilePath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                string sPersonFile = string.Empty;
                int nPersonIndex = 0;
                for (int i = 0; i < _lstMembers.Count; i++)
                {
                    nLastSlash2 = _lstMembers[i].LastIndexOf(Path.DirectorySeparatorChar);
                    sName = _lstMembers[i].Substring(nLastSlash2 + 1);
                    // Drops the last four characters, i.e. a 4-character extension: "...\\A_3.bin"
                    // gives sName "A_3.bin" and SName2 "A_3".
                    SName2 = sName.Substring(0, sName.Length - 4);
                    
                    // The group's own file is the entry named "Group"; skipping it keeps the group
                    // out of the member rows.
                    if (SName2 != "Group")//除了团组文件外
                    {
                        // The member path is rebuilt from the folder and base name with ".bin",
                        // whatever extension the listed entry had.
                        sPersonFile = sGroupDir + SName2 + ".bin";
                        //get person CYXH
                        int VisaPersonNum = 0;
                        Dictionary<string, string> info = PrintHelper.ParsePersonXML(sPersonFile);
                        // A missing key or a non-numeric PersonNo counts as 0.
                        try { VisaPersonNum = Convert.ToInt32(info["PersonNo"]); }
                        catch { VisaPersonNum = 0; }
                        // After the loop, personCYXH holds the largest PersonNo among all members,
                        // or 0 if there are none.
                        if (VisaPersonNum > ucPersonInstance.personCYXH)
                        {
                            ucPersonInstance.personCYXH = VisaPersonNum;
                        }
                        //get photo number
                        string sPhoto = string.Empty;
                        try
                        {
                            // A missing DigitalPhoto key, or a photo already added for an earlier
                            // member (Add throws on duplicates), is swallowed by the empty catch,
                            // so the first member keeps that photo.
                            sPhoto = info["DigitalPhoto"];
                            if (sPhoto.Trim().Length > 0)
                            {
                                ucPerson._dicPhotoNum.Add(sPhoto, VisaPersonNum.ToString());
                            }
                        }
                        catch { }

                        // A base name without '_' makes this Substring throw. The outer catch
                        // turns that into a message and stops the fill early.
                        ListViewItem tmpItem = new ListViewItem(SName2.Substring(0, SName2.LastIndexOf('_')));

                        // The display name is the text before the first '_', so "A_3" shows as
                        // "A".
                        PersonInfo item = new PersonInfo(sPersonFile, SName2.Split('_')[0]);
                        lstPerson.Add(item);
                        // The original list entry is stored, not the rebuilt sPersonFile.
                        // nPersonIndex advances only for members, so keys stay contiguous.
                        dicPersonInfoFile.Add(nPersonIndex, _lstMembers[i].ToString());
                        nPersonIndex++;
                    }
                }
                showPersonInGroup(lstPerson);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void showPersonInGroup(List<PersonInfo> personLst)
        {
            // Binding a new list replaces the rows. DisplayMember and ValueMember name PersonInfo
            // properties.
            this.personLst.DataSource = personLst;
            this.personLst.DisplayMember = "PersonInfoName";
            this.personLst.ValueMember = "PersonInfoPath";
            // Clearing the selection raises personLst_SelectedIndexChanged, which sets
            // _nMemberIndex to -1. After that, clicking any row, even the one clicked before,
            // opens it again.
            this.personLst.SelectedIndex = -1;
            // Pumps pending window messages so the rebound list repaints before the caller goes
            // on.
            Application.DoEvents();
        }
        #endregion

        #region Event handlers 公共版

        /// <summary>
        /// 加载时检查申报单位设置并新建团组
        /// </summary>
        private void MainFrm_Load(object sender, EventArgs e)
        {
            // Lets the form see key events before the focused control does.
            this.KeyPreview = true;

            // A missing company id, name or contact list opens the settings dialog. Its OK path
            // already starts a new group.
            if (string.IsNullOrEmpty(Helper.CompanyId) || string.IsNullOrEmpty(Helper.CompanyName) || Helper.GetContacter().Count == 0)
            {
                btnSetting_Click(null, null);

                // After the dialog only id and name are checked. Without them the process ends
                // through Environment.Exit, so the form never shows.
                if (string.IsNullOrEmpty(Helper.CompanyId) || string.IsNullOrEmpty(Helper.CompanyName))
                {
                    MessageBox.Show("申报单位必须设置!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Environment.Exit(-1);
                }
            }
            else
            {
                txtGrpID.Text = Helper.CompanyId;
                txtGrpName.Text = Helper.CompanyName;
            }

            // Every start ends with a blank, unsaved group.
            btnGroupNew_Click(sender, e);
        }

        /// <summary>
        /// Returns the UI to an empty, unsaved group. Clearing strGroupXMLPath is what makes
        /// btnAddPerson_Click refuse new members until the group is saved.
        /// </summary>
        private void btnGroupNew_Click(object sender, EventArgs e)
        {
            tabInfo.SelectedTab = tabGroup;

            ucPerson._dicPhotoNum.Clear();

            ucGroupInstance.ResetGroup();
            ucGroupInstance.strGroupDirectory = "";
            ucGroupInstance.strGroupXMLPath = "";
            lstPerson = new List<PersonInfo>();
            // The selection is cleared before rebinding, and the empty list and empty
            // dicPersonInfoFile leave nothing for edit or print lookups to find.
            Helper.ClearSelection(personLst);
            personLst.DataSource = lstPerson;
            personLst.DisplayMember = "PersonInfoName";
            personLst.ValueMember = "PersonInfoPath";
            dicPersonInfoFile = new Dictionary<int, string>();
            lblGroupPersonAmount.Text = "0";

            //清理团组成员list
            _lstMembers.Clear();

            if (IsNeedResetPerson)
                ucPersonInstance.ResetPerson(true);

            //设置成员保存状态            
            lblGroupState.Text = AppConstant.GROUPMSNOTSAVE;
            // Member numbering restarts, since no member has been read.
            ucPersonInstance.personCYXH = 0;
        }

        /// <summary>
        /// The order of steps matters: pick a file, reset the group editor, derive the folder name,
        /// count and load the members, hand the paths to the group control, open it, and finally
        /// prepare a blank member. Any exception is shown as a message.
        /// </summary>
        private void btnGroupOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // The open dialog is offered only when the data folder GlobalHelper.XMLPath
                // exists.
                if (Directory.Exists(GlobalHelper.XMLPath))
                {
                    FrmOpenGroup frmOpenGroup = new FrmOpenGroup();
                    if (frmOpenGroup.ShowDialog() == DialogResult.OK)
                    {
                        m_GroupXMLPath = frmOpenGroup.FilePath;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("尚无团组供程序打开！", AppConstant.TIPTITLE);
                    return;
                }

                ucGroupInstance.ResetGroup();
                ucPerson._dicPhotoNum.Clear();

                // The group folder name is the second-to-last path segment, so
                // "...\\G01\\Group.bin" gives "G01"; a path with no separator makes the index -1
                // and throws.
                string[] strPath = m_GroupXMLPath.Split(Path.DirectorySeparatorChar);
                m_GroupDirectory = strPath[strPath.Length - 2];

                int gPersonAmount = getGroupPersonAmount(m_GroupXMLPath);
                lblGroupPersonAmount.Text = gPersonAmount.ToString();
                // The member buttons are only switched on here; with no members they keep whatever
                // state they had.
                if (gPersonAmount > 0)
                {
                    btnPersonDel.Enabled = true;
                    btnPersonEdit.Enabled = true;
                    btnPrintSelectPerson.Enabled = true;
                }

                btnAddPerson.Enabled = true;
                lblGroupState.Text = AppConstant.GROUPLOADED;

                // fillPersonToGroupList replaces lstPerson again, so this only matters if the fill
                // throws before its own reset.
                lstPerson = new List<PersonInfo>();//刷新团组list
                fillPersonToGroupList(m_GroupXMLPath);

                // The paths are handed over before OpenGroup runs and before btnAddPerson_Click,
                // whose check needs a non-empty strGroupXMLPath.
                ucGroupInstance.strGroupDirectory = m_GroupDirectory;
                ucGroupInstance.strGroupXMLPath = m_GroupXMLPath;
                ucGroupInstance.OpenGroup();

                tabInfo.SelectedTab = tabGroup;

                btnAddPerson_Click(null, null);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Modal company settings. On OK the displayed values and the department and upper-unit
        /// choices are refreshed, and a new group replaces the current one. Cancel changes nothing.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            FrmPartment frm = new FrmPartment();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                txtGrpID.Text = Helper.CompanyId;
                txtGrpName.Text = Helper.CompanyName;

                ucGroupInstance.InitDepartment();
                ucPersonInstance.InitUpperUnit();

                this.btnGroupNew_Click(this.btnGroupNew, null);
            }
        }

        /// <summary>
        /// 触发：团组操作ucGroup.cs中的btnGroupSave_Click发送SaveGroup事件
        /// </summary>
        /// <param name="sender">ucGroup</param>
        private void ucGroupInstance_SaveGroup(object sender, EventArgs e)
        {
            // This is how the form learns a newly saved group's folder and file; the print buttons
            // rely on m_GroupXMLPath set here or by opening a group.
            this.m_GroupDirectory = this.ucGroupInstance.strGroupDirectory;
            this.m_GroupXMLPath = this.ucGroupInstance.strGroupXMLPath;
            lblGroupState.Text = AppConstant.GROUPMSSAVED;
            // After saving, the user is moved to the visit-place tab and the person editor is
            // cleared for a first member.
            tabInfo.SelectedTab = this.tabVisitPlace;
            
            btnAddPerson_Click(sender, e);
        }

        /// <summary>
        /// 触发：人员申请信息ucPerson.cs中的btnPersonSave_Click发送SavePerson事件
        /// </summary>
        /// <param name="sender">ucPerson</param>
        private void ucPersonInstance_SavePerson(object sender, EventArgs e)
        {
            // The saved member's path serves only to locate the group folder for reloading and
            // recounting.
            fillPersonToGroupList(ucPersonInstance.strPersonXMLPath);
            lblGroupPersonAmount.Text = Convert.ToString(getGroupPersonAmount(ucPersonInstance.strPersonXMLPath));
            btnAddPerson_Click(sender, e);
        }
        #endregion

        #region 人员选项卡事件方法
        /// <summary>
        /// Only prepares the editor for a new member. It clears the list selection, resets the form
        /// and empties strPersonXMLPath so the editor no longer points at an existing member file.
        /// </summary>
        private void btnAddPerson_Click(object sender, EventArgs e)
        {
            if (ucGroupInstance.strGroupXMLPath.Length != 0)
            {
                //团组保存后才可以增加成员 初始化人员信息
                Helper.ClearSelection(personLst);
                ucPersonInstance.ResetPerson(false);
                ucPersonInstance.strPersonXMLPath = "";
            }
            else
            {
                MessageBox.Show(AppConstant.GROUPINFOFIRST, AppConstant.TIPTITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        
        private void personLst_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the first selected row. The row position is looked up in dicPersonInfoFile, then
        /// the editor is reset, given the path and asked to OpenPerson. A missing key throws, and
        /// the error is shown and logged.
        /// </summary>
        private void EditMember()
        {
            try
            {
                ListBox.SelectedIndexCollection sIdxCollection = this.personLst.SelectedIndices;
                if (sIdxCollection.Count > 0)
                {
                    int index = sIdxCollection[0];
                    string path = dicPersonInfoFile[index];

                    ucPersonInstance.ResetPerson(true);
                    ucPersonInstance.strPersonXMLPath = path;
                    ucPersonInstance.OpenPerson();
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                GlobalHelper.ErrorLog.WriteLine("打开成员失败", Ex.Message);
            }
        }

        /// <summary>
        /// The same lookup and open as EditMember, but with no selection it prompts instead of
        /// doing nothing, and errors are not logged.
        /// </summary>
        private void btnPersonEdit_Click(object sender, EventArgs e)
        {
            ListBox.SelectedIndexCollection sIdxCollection = this.personLst.SelectedIndices;
            if (sIdxCollection.Count > 0)
            {
                try
                {
                    int index = sIdxCollection[0];
                    string path = dicPersonInfoFile[index];

                    ucPersonInstance.ResetPerson(true);
                    ucPersonInstance.strPersonXMLPath = path;
                    ucPersonInstance.OpenPerson();
                }
                catch (Exception e2)
                {
                    MessageBox.Show(e2.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show(AppConstant.PROMPTSELECTPERSON, AppConstant.TIPTITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Deletes the selected member's file, clears the editor, then reloads and recounts from
        /// the folder.
        /// </summary>
        private void btnPersonDel_Click(object sender, EventArgs e)
        {
            try
            {
                ListBox.SelectedIndexCollection sIdxCollection = this.personLst.SelectedIndices;
                if (sIdxCollection.Count > 0)
                {
                    int index = sIdxCollection[0];
                    string path = dicPersonInfoFile[index];

                    IOHelper.DeleteFile(path);
                    ucPersonInstance.ResetPerson(false);
                    ucPersonInstance.strPersonXMLPath = "";
                    // The deleted path is still usable here because only its folder part is read.
                    fillPersonToGroupList(path);

                    lblGroupPersonAmount.Text = Convert.ToString(getGroupPersonAmount(path));
                    btnAddPerson_Click(sender, e);
                }
                else
                {
                    MessageBox.Show(AppConstant.PROMPTSELECTPERSON, AppConstant.TIPTITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 打印
        private void btnPrintSelectPerson_Click(object sender, EventArgs e)
        {
            // Group table followed by every member, using the apply layout.
            PrintALL(XMLHelper.MEMBER_APPLY_CONFIG);
        }

        /// <summary>
        /// Needs a group file that exists on disk. Prints the group table, then each member in row
        /// order numbered from 1, so the third row prints as 3. It relies on dicPersonInfoFile keys
        /// being 0..Count-1, as fillPersonToGroupList builds them.
        /// </summary>
        private void PrintALL(string strMemberConfig)
        {
            if (m_GroupXMLPath.Trim().Length == 0 || !System.IO.File.Exists(m_GroupXMLPath))
            {
                MessageBox.Show("没有可打印的团组信息，请先保存团组或打开一个现有团组", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            PrintTable.PrintGroup(m_GroupXMLPath);
            if (this.personLst.Items.Count > 0)
            {
                for (int index = 0; index < dicPersonInfoFile.Count; index++)
                {
                    PrintTable.PrintPerson(dicPersonInfoFile[index],strMemberConfig,index+1);
                }
            }
        }

        /// <summary>
        /// 打印所有成员的任务审批表
        /// </summary>
        private void btnPrintAllApproval_Click(object sender, EventArgs e)
        {
            // The same run as btnPrintSelectPerson_Click but with the approval layout.
            PrintALL(XMLHelper.MEMBER_APPROVAL_CONFIG);
        }

        private void btnGroupView_Click(object sender, EventArgs e)
        {
            // Checks the group control's own path rather than m_GroupXMLPath, and prints only the
            // group table.
            if (string.IsNullOrEmpty(ucGroupInstance.strGroupXMLPath.Trim()) || !System.IO.File.Exists(ucGroupInstance.strGroupXMLPath))
            {
                MessageBox.Show("请先保存或打开一个团组!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                PrintTable.PrintGroup(ucGroupInstance.strGroupXMLPath);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region 成员次序处理
        /// <summary>
        /// Moves the selected row to position 0. With no selection nothing happens, and any
        /// exception is shown.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                ListBox.SelectedIndexCollection sIdxCollection = this.personLst.SelectedIndices;
                if (sIdxCollection.Count == 0)
                    return;

                RebuildIndexTable(sIdxCollection[0], 0);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnPervious_Click(object sender, EventArgs e)
        {
            try
            {
                ListBox.SelectedIndexCollection sIdxCollection = this.personLst.SelectedIndices;
                if (sIdxCollection.Count == 0)
                    return;

                // The target is one row up; on row 0 this gives -1, which RebuildIndexTable
                // ignores.
                RebuildIndexTable(sIdxCollection[0], sIdxCollection[0] - 1);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                ListBox.SelectedIndexCollection sIdxCollection = this.personLst.SelectedIndices;
                if (sIdxCollection.Count == 0)
                    return;

                // The target is one row down; past the end it is ignored by RebuildIndexTable.
                RebuildIndexTable(sIdxCollection[0], sIdxCollection[0] + 1);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            try
            {
                ListBox.SelectedIndexCollection sIdxCollection = this.personLst.SelectedIndices;
                if (sIdxCollection.Count == 0)
                    return;

                // The last position is taken from _lstMembers, not from the ListBox row count.
                RebuildIndexTable(sIdxCollection[0], _lstMembers.Count - 1);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 成员次序调整
        /// </summary>
        /// <param name="nPos"></param>
        private void RebuildIndexTable(int nSelectedIndex, int nPos)
        {
            // Targets outside the list, or equal to the current position, change nothing and write
            // no file.
            if (nPos < 0 || nPos >= _lstMembers.Count || nPos == nSelectedIndex)
            {
                return;
            }
            // Remove, then insert: with [A,B,C,D], moving index 3 to 1 gives [A,B,C] and then
            // [A,D,B,C].
            List<string> lstTemp = new List<string>();
            if (_lstMembers.Count > 0 && nSelectedIndex >= 0)
            {
                for (int i = 0; i < _lstMembers.Count; i++)
                {
                    if (i != nSelectedIndex)
                    {
                        lstTemp.Add(_lstMembers[i]);
                    }
                }
                lstTemp.Insert(nPos, _lstMembers[nSelectedIndex]);
            }
            // The "Index" file sits in the folder of the group control's file.
            string sIndexFile = Path.Combine(this.ucGroupInstance.strGroupXMLPath.Substring(0, this.ucGroupInstance.strGroupXMLPath.LastIndexOf(Path.DirectorySeparatorChar)), "Index");
            RebuildIndex(sIndexFile, lstTemp);
            // The new order is written first, then read back through fillPersonToGroupList,
            // rebuilding _lstMembers, the rows and dicPersonInfoFile.
            fillPersonToGroupList(m_GroupXMLPath);
            // The fill left the selection at -1, so selecting the moved row raises
            // personLst_SelectedIndexChanged and opens that member in the editor.
            personLst.SelectedIndex = nPos;
        }

        /// <summary>
        /// Raised by the person control. Only the first entry that exactly equals strOld is
        /// replaced; if none matches, the list is unchanged, yet the Index file is still rewritten
        /// from it.
        /// </summary>
        private void ucPersonInstance_updateIndexEvent(string strOld, string strNew)
        {
            try
            {
                for (int i = 0; i < _lstMembers.Count; i++)
                {
                    if (strOld == _lstMembers[i])
                    {
                        _lstMembers[i] = strNew;
                        break;
                    }
                }

                string sIndexFile = Path.Combine(this.ucGroupInstance.strGroupXMLPath.Substring(0, this.ucGroupInstance.strGroupXMLPath.LastIndexOf(Path.DirectorySeparatorChar)),"Index");
                RebuildIndex(sIndexFile, _lstMembers);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void RebuildIndex(string strFileIndex, List<string> lstTemp)
        {
            // A missing file is created empty first; FileMode.Append creates it if absent.
            if (!System.IO.File.Exists(strFileIndex))
            {
                System.IO.FileStream fstream = new System.IO.FileStream(strFileIndex, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.Delete);
                fstream.Close();
            }
            // append is false, so the file is overwritten with one path per line in
            // GlobalHelper.Encoding; an empty list leaves an empty file.
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(strFileIndex, false, GlobalHelper.Encoding))
            {
                for (int i = 0; i < lstTemp.Count; i++)
                {
                    writer.WriteLine(lstTemp[i]);
                }
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Exact-match search over _lstMembers. A value that is not found also returns 0, the same
        /// as the first entry.
        /// </summary>
        private int GetMemberIndexInLst(string strValue)
        {
            int nPos = 0;
            try
            {
                for (int i = 0; i < _lstMembers.Count; i++)
                {
                    if (strValue == _lstMembers[i])
                    {
                        nPos = i;
                        break;
                    }
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return nPos;
        }
        private void btnContiueApply_Click(object sender, EventArgs e)
        {
            // Prints from the selected row to the end with the apply layout.
            ContinuePrint(XMLHelper.MEMBER_APPLY_CONFIG);
        }
        /// <summary>
        /// 从当前位置开始打印
        /// </summary>
        /// <param name="strMemberConfig"></param>
        private void ContinuePrint(string strMemberConfig)
        {
            // Prints only members, with no group table, from the selected row to the end, numbered
            // by row. Selecting row 2 of 5 prints rows 2..4 as 3, 4 and 5. With no rows or no
            // selection it shows a message.
            int nIndexItem = personLst.SelectedIndex;
            if (personLst.Items.Count > 0 && nIndexItem >= 0)
            {
                for (int index = nIndexItem; index < dicPersonInfoFile.Count; index++)
                {
                    PrintTable.PrintPerson(dicPersonInfoFile[index], strMemberConfig, index + 1);
                }
            }
            else
            {
                MessageBox.Show("没有成员可打印", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnContinueApproval_Click(object sender, EventArgs e)
        {
            // The same run as btnContiueApply_Click but with the approval layout.
            ContinuePrint(XMLHelper.MEMBER_APPROVAL_CONFIG);
        }

        private void personLst_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reacts only to a real change of row. Choosing a row loads that member into the
            // editor; a change to -1 reaches EditMember, which does nothing without a selection.
            if (personLst.SelectedIndex != _nMemberIndex)
            {
                _nMemberIndex = personLst.SelectedIndex;
                EditMember();
            }
        }
        #endregion
    }
}
