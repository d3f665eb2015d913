/*
 * Dialog that adds an organization, a unit name with its code, to the OrganizationCode table.
 * btnAdd_Click checks that both fields are filled and that the code is not already in the
 * in-memory table. AddUnitInfo then appends an Item element to the dictionary XML file, saves it
 * and adds the same pair to Helper._dicInfo so lookups see it without reloading. The form has no
 * control box, so the two buttons close it through DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using EPassportDeclare.Codes;
namespace EPassportDeclare
{
    public class frmAddUnit : Form
    {
        public frmAddUnit()
        {
            InitializeComponent();
        }

        private void frmAddUnit_Load(object sender, EventArgs e)
        {

        }
        #region AddUnitInfo 添加单位信息
        /// <summary>
        /// 添加单位信息
        /// </summary>
        private void AddUnitInfo()
        {
            try
            {
                // The file is saved before the in-memory list is updated, so a failure before or
                // during the save skips that update; a dictionary file without an OrganizationCode
                // element throws at AppendChild and is only reported.
                XmlDocument doc = new XmlDocument();
                doc.Load(XMLHelper.DICFILE);
                XmlNode organizationCode = doc.SelectSingleNode("Dictionary/OrganizationCode");
                XmlNode newNode = doc.CreateElement("Item");
                XmlAttribute attrKey = doc.CreateAttribute("key");
                attrKey.Value = this.txtCode.Text.Trim();
                XmlAttribute attrValue = doc.CreateAttribute("value");
                attrValue.Value = this.txtUnit.Text.Trim();
                newNode.Attributes.Append(attrKey);
                newNode.Attributes.Append(attrValue);
                organizationCode.AppendChild(newNode);
                doc.Save(XMLHelper.DICFILE);

                Helper._dicInfo["OrganizationCode"].Add(new MyDic(this.txtCode.Text.Trim(), this.txtUnit.Text.Trim()));
                // Setting DialogResult on a modal form closes it; after an error the form stays
                // open.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion
        #region IsContain 验证是否含有查询条件
        /// <summary>
        /// 验证是否含有查询条件
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private bool IsContain(string code)
        {
            // Codes are compared exactly: the caller's text is trimmed and the stored codes were
            // trimmed when loaded. The OrganizationCode table must exist or this throws
            // KeyNotFoundException.
            foreach (MyDic md in Helper._dicInfo["OrganizationCode"])
            {
                if (md.Code == code)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (this.txtCode.Text.Trim().Length == 0 || this.txtUnit.Text.Trim().Length == 0)
            {
                MessageBox.Show("单位名称和组织机构代码必须填写!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (IsContain(this.txtCode.Text.Trim()))
            {
                MessageBox.Show("系统中已经有此组织机构代码!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                AddUnitInfo();
            }
        }

        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            string strCode = txtCode.Text.Replace("-", "").Replace("－", "");
            // Reassigning Text resets the caret, so it is put back where it was, less the hyphens
            // removed.
            int iCaret = txtCode.SelectionStart - (txtCode.Text.Length - strCode.Length);
            this.txtCode.Text = strCode;
            // For example, "12-34" with the caret at 5 becomes "1234" with the caret at 4;
            // Math.Max keeps the caret from going below 0 when the removed hyphens came after it.
            txtCode.SelectionStart = Math.Max(0, iCaret);
            txtCode.SelectionLength = 0;
        }

        protected override void Dispose(bool disposing)
        {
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtUnit = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "申报单位名称：";
            // 
            // txtUnit
            // 
            this.txtUnit.Location = new System.Drawing.Point(96, 20);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(366, 21);
            this.txtUnit.TabIndex = 1;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(96, 55);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(366, 21);
            this.txtCode.TabIndex = 3;
            this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "组织机构代码：";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(139, 87);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 31);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "添 加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(246, 87);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 31);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmAddUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 134);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtUnit);
            this.Controls.Add(this.label1);
            this.MaximumSize = new System.Drawing.Size(487, 172);
            this.MinimumSize = new System.Drawing.Size(487, 172);
            this.Name = "frmAddUnit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加单位";
            this.Load += new System.EventHandler(this.frmAddUnit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private Label label1;
        private TextBox txtUnit;
        private TextBox txtCode;
        private Label label2;
        private Button btnAdd;
        private Button btnCancel;
    }
}
