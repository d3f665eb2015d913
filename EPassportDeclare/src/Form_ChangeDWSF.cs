/*
 * Collects a person's outward-facing identity as a Chinese name and a pinyin name, filling the
 * pinyin boxes while the Chinese surname and given name are typed. Each Chinese TextChanged
 * handler asks PinYin.ConvertAll for candidate readings and writes the first into the matching
 * pinyin box. When there are several readings it lists them in a hidden ListBox, and clicking one
 * replaces the pinyin. The dot buttons append the separator to a Chinese box and its pinyin box
 * together. On confirm the trimmed parts are joined into the public fields strDWSF and strEDWSF
 * and the dialog closes with OK, so a caller should read those fields after ShowDialog returns OK.
 */
#region 命名空间和引用
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using EPassportDeclare.Codes;
#endregion

namespace EPassportDeclare
{
    public partial class Form_ChangeDWSF : Form
    {
        #region 构造函数
        public Form_ChangeDWSF()
        {
            InitializeComponent();
            // Hiding the control box removes the title-bar close button, so the confirm and cancel
            // buttons are the on-form way to set DialogResult.
            ControlBox = false;
            InitToolTip();
        }
        #endregion

        #region 成员变量
        ToolTip ttDWSF = new ToolTip();

        /// <summary>
        /// These are the results the caller reads; strEDWSF stays empty until button1_Click passes
        /// both name checks.
        /// </summary>
        public string strDWSF = "";
        public string strEDWSF = "";
        #endregion

        #region 事件处理函数
        /// <summary>
        /// 提示
        /// </summary>
        private void InitToolTip()
        {
            ttDWSF.AutoPopDelay = 5000;//提示信息的可见时间
            ttDWSF.InitialDelay = 200;//事件触发多久后出现提示，默认是500
            ttDWSF.ReshowDelay = 200;//指针从一个控件移向另一个控件时，经过多久才显示下一个提示框，默认100
            ttDWSF.ShowAlways = true;//是否显示提示框，即使其父窗体不是激活窗体，应该设为true

            ttDWSF.SetToolTip(cbMinorityPot, "请下拉选择少数民族人名之间的点号");
            ttDWSF.SetToolTip(btnMinority, "点击按钮可输入少数民族人名之间的点号");
            ttDWSF.SetToolTip(btnMinorityName, "点击按钮可输入少数民族人名之间的点号");

            // The button captions are replaced at run time with AppConstant.MINORITY, and the dot
            // handlers append that caption to the Chinese boxes.
            btnMinority.Text = AppConstant.MINORITY;
            btnMinorityName.Text = AppConstant.MINORITY;
        }

        /// <summary>
        /// 更新对外身份
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Only the case where both Chinese parts are empty is rejected; a surname alone or a
            // given name alone is accepted.
            if (txtChinaXing.Text.Trim() == "" && txtChinaName.Text.Trim() == "")
            {
                MessageBox.Show("中文姓名不能为空，请输入!");
                return;
            }
            string cnXing = txtChinaXing.Text.Trim();
            string enXing = txtEnglishXing.Text.Trim();

            // The separator from the hidden cbMinorityPot is added only when a Chinese surname
            // exists; with no item selected its Text is empty and nothing is added.
            if (cnXing.Length > 0)
            {
                cnXing += cbMinorityPot.Text;//2014-08-27隐藏点号中仅留“·”号
                enXing += cbMinorityPot.Text;//2014-08-27隐藏点号中仅留“·”号
            }

            // strDWSF is assigned before the pinyin check, so it can hold a value even when the
            // dialog stays open because the pinyin name is empty.
            strDWSF = cnXing + txtChinaName.Text.Trim();

            if (txtEnglishXing.Text.Trim() == "" && txtEnglistName.Text.Trim() == "")
            {
                MessageBox.Show("拼音姓名不能为空，请输入!");
                return;
            }
            // The pinyin parts are joined with one space, e.g. "Zhang" and "San" give "Zhang San";
            // an empty surname leaves a leading space.
            strEDWSF = enXing + " " + txtEnglistName.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Form_ChangeDWSF_Load(object sender, EventArgs e)
        {
            txtChinaXing.Focus();
            // Only TextBox and ComboBox controls directly in this.Controls get the Enter and Leave
            // handlers; list boxes and buttons are left out.
            foreach (Control c in this.Controls)
            {
                if (c is TextBox || c is ComboBox)
                {
                    c.KeyDown += new KeyEventHandler(EnterKeyDown);
                    c.Leave += new EventHandler(ctrl_Leave);
                }
            }
        }

        private void ctrl_Leave(object sender, EventArgs e)
        {
            try
            {
                Control txt = sender as Control;
                // When this write changes a Chinese box's text, that box's TextChanged handler
                // runs again and refills its pinyin box. Any exception is swallowed, which leaves
                // the text as it was.
                txt.Text = GlobalHelper.ToDBS(txt.Text.Trim());
            }
            catch { }
        }

        /// <summary>
        /// 回车改TAB
        /// </summary>
        private void EnterKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return becomes a Tab keystroke, so Enter moves focus to the next control in tab
                // order.
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Converts with PinYin.Convert and colours the matching pinyin box blue when the ref flag
        /// comes back true, black otherwise. It keeps the first letter and lowercases the rest, so
        /// "ZHANG" becomes "Zhang". Empty input returns "" and leaves the colours unchanged.
        /// </summary>
        private string GetEnglist(string Chinese, bool IsXing)
        {
            string en = "";
            if (Chinese.Length != 0)
            {
                Boolean bn = false;
                en = PinYin.Convert(Chinese, IsXing, ref bn);
                if (bn)
                {
                    if (IsXing) txtEnglishXing.ForeColor = System.Drawing.Color.Blue;
                    else txtEnglistName.ForeColor = System.Drawing.Color.Blue;
                }
                else
                    if (IsXing) txtEnglishXing.ForeColor = System.Drawing.Color.Black;
                    else txtEnglistName.ForeColor = System.Drawing.Color.Black;

                if (en.Length != 0)
                    en = en.Substring(0, 1) + en.Substring(1).ToLower();
            }
            return en;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private string ProcessPinYin(string strTemp)//2014-10-24处理“•”没有替换为“·”解决
        {
            // Removes every space and swaps AppConstant.MINORITY for AppConstant.MINORITYPinYin.
            // Only the first character keeps its case, so "ZHANG SAN" becomes "Zhangsan".
            strTemp = strTemp.Replace(" ", "").Replace(AppConstant.MINORITY, AppConstant.MINORITYPinYin);
            return strTemp.Substring(0, 1) + strTemp.Substring(1).ToLower();
        }

        /// <summary>
        /// 姓
        /// </summary>
        private void txtChinaXing_TextChanged(object sender, EventArgs e)
        {
            // While the dot button has focus its own append returns here early. That keeps the
            // separator btnMinority_Click adds to txtEnglishXing from being overwritten by
            // regenerated pinyin.
            if (btnMinority.Focused) return;
            TextBox txt = sender as TextBox;
            this.lbFamilyName.Visible = false;

            // One candidate fills the box, several fill it with the first and list them all, and
            // none clears it.
            ArrayList lstPinYin = PinYin.ConvertAll(txt.Text.Trim());

            if (lstPinYin.Count == 1)
            {
                txtEnglishXing.Text = this.ProcessPinYin(lstPinYin[0].ToString());//2014-10-24处理“•”没有替换为“·”解决
            }
            else if (lstPinYin.Count > 1)
            {
                txtEnglishXing.Text = this.ProcessPinYin(lstPinYin[0].ToString());//2014-10-24处理“•”没有替换为“·”解决
                lbFamilyName.Items.Clear();
                foreach (string name in lstPinYin)
                {
                    lbFamilyName.Items.Add(this.ProcessPinYin(name));//2014-10-24处理“•”没有替换为“·”解决
                }
                this.lbFamilyName.Visible = true;
            }
            else txtEnglishXing.Text = "";

            // When the combined trimmed length is over three the pinyin boxes turn blue, e.g. 2 +
            // 2 = 4; at three or fewer they turn black. The same check runs in both Chinese
            // handlers.
            if (txtChinaXing.Text.Trim().Length + txtChinaName.Text.Trim().Length > 3)
            {
                txtEnglishXing.ForeColor = Color.Blue;
                txtEnglistName.ForeColor = Color.Blue;
            }
            else
            {
                txtEnglishXing.ForeColor = Color.Black;
                txtEnglistName.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 名
        /// </summary>
        private void txtChinaName_TextChanged(object sender, EventArgs e)
        {
            // Mirrors the surname handler for the given name, using btnMinorityName, lbLastName
            // and txtEnglistName.
            if (btnMinorityName.Focused) return;
            TextBox txt = sender as TextBox;
            this.lbLastName.Visible = false;

            ArrayList lstPinYin = PinYin.ConvertAll(txt.Text.Trim());

            if (lstPinYin.Count == 1)
            {
                txtEnglistName.Text = this.ProcessPinYin(lstPinYin[0].ToString());//2014-10-24处理“•”没有替换为“·”解决
            }
            else if (lstPinYin.Count > 1)
            {
                txtEnglistName.Text = this.ProcessPinYin(lstPinYin[0].ToString());//2014-10-24处理“•”没有替换为“·”解决
                lbLastName.Items.Clear();
                foreach (string name in lstPinYin)
                {
                    lbLastName.Items.Add(this.ProcessPinYin(name));//2014-10-24处理“•”没有替换为“·”解决
                }
                this.lbLastName.Visible = true;
            }
            else txtEnglistName.Text = "";

            if (txtChinaXing.Text.Trim().Length + txtChinaName.Text.Trim().Length > 3)
            {
                txtEnglishXing.ForeColor = Color.Blue;
                txtEnglistName.ForeColor = Color.Blue;
            }
            else
            {
                txtEnglishXing.ForeColor = Color.Black;
                txtEnglistName.ForeColor = Color.Black;
            }
        }

        private void lbFamilyName_Click(object sender, EventArgs e)
        {
            ListBox.SelectedIndexCollection sIndex = this.lbFamilyName.SelectedIndices;
            if (sIndex.Count > 0)
            {
                // The picked candidate is copied without spaces and the list is hidden; a click
                // with nothing selected changes nothing.
                int iIndex = sIndex[0];
                this.txtEnglishXing.Text = this.lbFamilyName.Items[iIndex].ToString().Replace(" ", "");
                this.lbFamilyName.Visible = false;
            }
        }

        private void lbLastName_Click(object sender, EventArgs e)
        {
            ListBox.SelectedIndexCollection sIndex = this.lbLastName.SelectedIndices;
            if (sIndex.Count > 0)
            {
                int iIndex = sIndex[0];
                this.txtEnglistName.Text = this.lbLastName.Items[iIndex].ToString().Replace(" ", "");
                this.lbLastName.Visible = false;
            }
        }

        private void btnMinority_Click(object sender, EventArgs e)
        {
            // The Chinese box gets the button caption while the pinyin box gets MINORITYPinYin.
            // The focused button makes txtChinaXing_TextChanged return early.
            this.txtChinaXing.Text += this.btnMinority.Text;
            this.txtEnglishXing.Text += AppConstant.MINORITYPinYin;//2014-08-27将点号换为英文的“·”号
        }

        private void txtEnglishXing_TextChanged(object sender, EventArgs e)
        {//2014-09-17将点号换为英文的“·”号，已有英文点号的也换
            // Typed or pasted separators are rewritten the same way as those from the dot button,
            // so either kind of entry ends with MINORITYPinYin.
            this.txtEnglishXing.Text = this.txtEnglishXing.Text.Replace(AppConstant.MINORITY, AppConstant.MINORITYPinYin);
        }

        private void txtEnglistName_TextChanged(object sender, EventArgs e)
        {//2014-09-17将点号换为英文的“·”号，已有英文的也换
            this.txtEnglistName.Text = this.txtEnglistName.Text.Replace(AppConstant.MINORITY, AppConstant.MINORITYPinYin);
        }

        private void btnMinorityName_Click(object sender, EventArgs e)
        {
            // Same as btnMinority_Click for the given name; the focused button makes
            // txtChinaName_TextChanged return early.
            this.txtChinaName.Text += this.btnMinorityName.Text;
            this.txtEnglistName.Text += AppConstant.MINORITYPinYin;//2014-08-27将点号换为英文的“·”号
        }
        #endregion
    }
}
