/*
 * Tests of the unit settings: the first-start dialog, editing config files and adding units and
 * contacts. Each test writes the unit info file first, then drives FrmPartment or frmAddUnit
 * through private fields and checks the written XML, the dictionary file and Helper's cached
 * values. Modal dialogs are answered from timers started before the window that opens them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using EPassportDeclare.Codes;
using Xunit;
using static EPassportDeclare.Tests.TestHelper;

namespace EPassportDeclare.Tests
{
    public class UnitSettingsTests
    {
        /// <summary>
        /// Fills the name and phone boxes, then adds one contact row.
        /// </summary>
        static void AddContracter(FrmPartment frm, string name, string tel)
        {
            Get<TextBox>(frm, "txtName").Text = name;
            Get<TextBox>(frm, "txtTel").Text = tel;
            Click(frm, "btnAddContracter");
        }

        [Fact]
        public void AFirstStartAsksForTheUnitAndItsContacts()
        {
            // An empty UnitInfo element makes the main window ask for the unit on start.
            File.WriteAllText(Path.Combine(ConfigDir, "UnitInfo.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<UnitInfo />");
            // The timer is started before the main window is created and shown, so it can answer
            // the modal unit dialog that opens during startup.
            using (new MessageBoxes())
            using (OnForm<FrmPartment>(dialog =>
            {
                Get<ComboBox>(dialog, "cbUnit").SelectedValue = "410000002";
                AddContracter(dialog, "王五", "0371-111");
                AddContracter(dialog, "赵六", "0371-222");
                Click(dialog, "btnOK");
            }))
            using (MainFrm frm = new MainFrm())
            {
                frm.Show();
                Pump();

                XmlDocument doc = new XmlDocument();
                doc.Load(XMLHelper.CONFIGFILE);
                Assert.Equal("410000002", doc.SelectSingleNode("UnitInfo/CompanyID").InnerText);
                // The unit name is looked up from the chosen code and written beside it.
                Assert.Equal("河南省科学技术厅", doc.SelectSingleNode("UnitInfo/CompanyName").InnerText);
                // Contacts are saved as comma-joined names and phones in matching order.
                Assert.Equal("王五,赵六", doc.SelectSingleNode("UnitInfo/ContracterName").InnerText);
                Assert.Equal("0371-111,0371-222", doc.SelectSingleNode("UnitInfo/ContracterTel").InnerText);
                Assert.Equal("410000002", Helper.CompanyId);
                Assert.Equal(new[] { "王五:0371-111", "赵六:0371-222" }, Helper.GetContacter().Select(c => c.PersonName + ":" + c.Tel).ToArray());

                Assert.Equal("河南省科学技术厅", Get<TextBox>(frm, "txtGrpName").Text);
                ComboBox contracters = Get<ComboBox>(GroupOf(frm), "cbContracter");
                Assert.Equal(new[] { "王五", "赵六" }, contracters.Items.Cast<Contacter>().Select(c => c.PersonName).ToArray());
            }
        }

        [Fact]
        public void EditingAnotherConfigFileWritesThatFileAndLeavesTheUnitAlone()
        {
            WriteUnitInfo("410000001", "河南省教育厅", "张三", "1");
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Other />");

            // The path addresses an element under the root of the given file.
            XMLHelper.EditConfig(file, new Dictionary<string, string> { { "Other/Name", "x" } });
            Assert.Equal("x", XMLHelper.ReadConfig(file, "Other/Name", ""));
            Assert.Equal("410000001", Helper.CompanyId);
        }

        [Fact]
        public void ANewUnitIsAddedOnceAndTickedContactsAreDeleted()
        {
            WriteUnitInfo("", "", "张三,李四", "1,2");
            // Builds a nine-digit code that differs on each run; for example, ticks ending in
            // 00042137 give 900042137.
            string code = "9" + (DateTime.Now.Ticks % 100000000).ToString("00000000");
            using (MessageBoxes boxes = new MessageBoxes())
            using (FrmPartment frm = new FrmPartment())
            {
                frm.Show();
                Pump();
                FlowLayoutPanel rows = Get<FlowLayoutPanel>(frm, "pnlContracter");
                Assert.Equal(2, rows.Controls.Count);

                // With no unit chosen OK says so and the dialog stays open.
                Click(frm, "btnOK");
                Assert.Equal(DialogResult.None, frm.DialogResult);
                Assert.Single(boxes.Texts, t => t.Contains("请选择申报单位"));

                using (OnForm<frmAddUnit>(add =>
                {
                    Get<TextBox>(add, "txtUnit").Text = "测试单位";
                    // The hyphen goes after the eighth character, giving 90004213-7 for the
                    // example, yet the stored code has no hyphen.
                    Get<TextBox>(add, "txtCode").Text = code.Insert(8, "-");
                    Click(add, "btnAdd");
                }))
                {
                    Click(frm, "btnAddUnit");
                }
                ComboBox units = Get<ComboBox>(frm, "cbUnit");
                Assert.Equal(code, units.SelectedValue);
                Assert.Equal("测试单位", units.Text);
                Assert.Contains("key=\"" + code + "\"", File.ReadAllText(XMLHelper.DICFILE));

                // The same code again is refused and the form stays open.
                using (frmAddUnit again = new frmAddUnit())
                {
                    again.Show();
                    Get<TextBox>(again, "txtUnit").Text = "另一单位";
                    // The same code typed without a hyphen still counts as a duplicate, leaving
                    // one entry for it.
                    Get<TextBox>(again, "txtCode").Text = code;
                    Click(again, "btnAdd");
                    Assert.Equal(DialogResult.None, again.DialogResult);
                    Assert.Single(boxes.Texts, t => t.Contains("已经有此组织机构代码"));
                    Assert.Single(Helper._dicInfo["OrganizationCode"], u => u.Code == code);
                }

                // Only ticked rows are deleted, so ticking the first row removes 张三.
                Get<CheckBox>(rows.Controls[0], "chkIsSelected").Checked = true;
                Click(frm, "btnDelContracter");
                Assert.Equal(new[] { "李四" }, rows.Controls.Cast<ucContracter>().Select(c => c.PersonName).ToArray());
            }
        }
    }
}
