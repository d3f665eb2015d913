/*
 * Modal dialog that lets the user pick a group folder and hands back the path of its Group.bin in
 * the public FilePath field. On load it lists each immediate subfolder of GlobalHelper.XMLPath
 * that contains a Group.bin. Changing the selection sets FilePath, OK accepts only once it is set,
 * double-click accepts at once and Cancel clears it. The caller should read FilePath only when
 * ShowDialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EPassportDeclare.Codes;
using EPassportDeclare.Properties;
namespace EPassportDeclare
{
    /// <summary>
    /// 打开团组窗口类
    /// </summary>
    public class FrmOpenGroup : Form
    {
        public FrmOpenGroup()
        {
            InitializeComponent();
            this.Icon = Resources.B64;
        }

        /// <summary>
        /// Empty until a group is selected; emptied again on Cancel.
        /// </summary>
        public string FilePath = "";
        #region 事件响应函数
        #region 窗口加载 FrmOpenGroup_Load(object sender, EventArgs e)
        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmOpenGroup_Load(object sender, EventArgs e)
        {
            DirectoryInfo di = new DirectoryInfo(GlobalHelper.XMLPath);
            DirectoryInfo[] diList = di.GetDirectories();
            foreach (DirectoryInfo dif in diList)
            {
                // Folders without Group.bin are not offered; the list shows only the folder name,
                // which is joined back onto XMLPath when selected.
                if (File.Exists(Path.Combine(dif.FullName, "Group.bin")))
                {
                    lbGroups.Items.Add(dif.Name);
                }
            }

        }
        #endregion
        #region 点击确定按钮 btnOK_Click(object sender, EventArgs e)
        /// <summary>
        /// 点击确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // FilePath stays empty until a selection has been made, so this blocks accepting with
            // nothing chosen.
            if (FilePath.Length == 0)
            {
                MessageBox.Show("请先选择一条团组记录！", AppConstant.TIPTITLE);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        #region 点击取消按钮 btnCancel_Click(object sender, EventArgs e)
        /// <summary>
        /// 点击取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            FilePath = "";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region 选择团组列表框的项 lbGroups_SelectedIndexChanged(object sender, EventArgs e)
        private void lbGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the selection is cleared, FilePath keeps its previous value, so a later OK
            // still accepts the earlier group.
            if (lbGroups.SelectedItem == null)
            {
                MessageBox.Show("请选择需要打开的团组", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                FilePath = Path.Combine(GlobalHelper.XMLPath, Path.Combine(lbGroups.SelectedItem.ToString(), "Group.bin"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                GlobalHelper.ErrorLog.WriteLine("lbGroups_SelectedIndexChanged:" + ex.Message);
            }
        }
        #endregion

        #region 双击团组列表框的项 lbGroups_DoubleClick(object sender, EventArgs e)
        private void lbGroups_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with no item selected clears FilePath instead of closing.
            if (lbGroups.SelectedIndex >= 0)
            {
                FilePath = Path.Combine(GlobalHelper.XMLPath, Path.Combine(lbGroups.SelectedItem.ToString(), "Group.bin"));
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                FilePath = "";
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbGroups = new System.Windows.Forms.ListBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(190, 238);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(271, 238);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbGroups);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(352, 232);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "请选择团组";
            // 
            // lbGroups
            // 
            this.lbGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbGroups.FormattingEnabled = true;
            this.lbGroups.ItemHeight = 12;
            this.lbGroups.Location = new System.Drawing.Point(3, 17);
            this.lbGroups.Name = "lbGroups";
            this.lbGroups.Size = new System.Drawing.Size(346, 208);
            this.lbGroups.TabIndex = 1;
            this.lbGroups.SelectedIndexChanged += new System.EventHandler(this.lbGroups_SelectedIndexChanged);
            this.lbGroups.DoubleClick += new System.EventHandler(this.lbGroups_DoubleClick);
            // 
            // FrmOpenGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 270);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MaximumSize = new System.Drawing.Size(368, 308);
            this.MinimumSize = new System.Drawing.Size(368, 308);
            this.Name = "FrmOpenGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打开团组";
            this.Load += new System.EventHandler(this.FrmOpenGroup_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox groupBox1;
        private ListBox lbGroups;
    }
}
