/*
 * Checks that the main window starts from the unit settings file and binds its tabs and combo
 * boxes to the dictionaries, with one contact written beforehand.
 */
using System.Windows.Forms;
using Xunit;

namespace EPassportDeclare.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithItsTabsBoundToTheDictionaries()
        {
            TestHelper.WriteUnitInfo("410000001", "河南省教育厅", "张三", "0371-1234567");
            using (MainFrm frm = new MainFrm())
            {
                frm.Show();
                TestHelper.Pump();

                Assert.Equal("河南省教育厅", TestHelper.Get<TextBox>(frm, "txtGrpName").Text);
                Assert.Equal("410000001", TestHelper.Get<TextBox>(frm, "txtGrpID").Text);
                ucGroup group = Assert.IsType<ucGroup>(TestHelper.Get<TabPage>(frm, "tabGroup").Controls[0]);
                ucVisitPlace visitPlace = Assert.IsType<ucVisitPlace>(TestHelper.Get<TabPage>(frm, "tabVisitPlace").Controls[0]);
                Assert.IsType<ucPerson>(TestHelper.Get<Panel>(frm, "pnlPerson").Controls[0]);

                // These item counts come from the dictionaries that the program loads.
                Assert.Equal(4, TestHelper.Get<ComboBox>(group, "cbVisitTask").Items.Count);
                Assert.Equal("410000001", TestHelper.Get<ComboBox>(group, "cbDispathDepartment").SelectedValue);
                // With only one contact written, that contact is the one shown.
                Assert.Equal("张三", TestHelper.Get<ComboBox>(group, "cbContracter").Text);
                Assert.Equal(12, TestHelper.Get<ComboBox>(visitPlace, "cbVisitPlace").Items.Count);
            }
        }
    }
}
