using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EPassportDeclare.Codes;
using Xunit;
using static EPassportDeclare.Tests.TestHelper;

namespace EPassportDeclare.Tests
{
    /// <summary>
    /// Each test opens a new main form and uses a name made unique by the tick count, so folders
    /// saved by earlier runs don't collide.
    /// </summary>
    public class GroupTests
    {
        [Fact]
        public void NewGroupClearsTheGroupForm()
        {
            using (new MessageBoxes())
            using (MainFrm frm = OpenMain())
            {
                ucGroup group = GroupOf(frm);
                FillGroup(group, "G" + DateTime.Now.Ticks);
                // Later entries, because under Mono clearing from the first entry hides a fault.
                Get<ComboBox>(group, "cbVisitTask").SelectedValue = "020003";
                Get<ComboBox>(group, "cbGroupProperty").SelectedValue = "081002";
                Get<ComboBox>(group, "cbGrouptag").SelectedValue = "080002";
                Pump();
                Click(frm, "btnGroupNew");

                Assert.Equal("", Get<TextBox>(group, "tbGroupName").Text);
                Assert.Equal(-1, Get<ComboBox>(group, "cbVisitTask").SelectedIndex);
                Assert.Equal(-1, Get<ComboBox>(group, "cbGroupProperty").SelectedIndex);
                Assert.Equal(-1, Get<ComboBox>(group, "cbGrouptag").SelectedIndex);
                // The organization unit is not emptied but returns to its default value.
                Assert.Equal("河南省教育厅", Get<TextBox>(group, "tbOrganizationUnit").Text);
                // An empty path means the group has not been saved.
                Assert.Equal("", group.strGroupXMLPath);
            }
        }

        [Fact]
        public void SavingAGroupWritesGroupBinInItsFolder()
        {
            using (new MessageBoxes())
            using (MainFrm frm = OpenMain())
            {
                ucGroup group = GroupOf(frm);
                string name = "G" + DateTime.Now.Ticks;
                FillGroup(group, name);
                Click(group, "btnSaveGrp");

                // The folder is the group name, an underscore and a stamp. Renaming keeps the
                // stamp.
                Assert.StartsWith(name + "_", group.strGroupDirectory);
                Assert.Equal(Path.Combine(GlobalHelper.XMLPath, group.strGroupDirectory, "Group.bin"), group.strGroupXMLPath);
                Dictionary<string, string> dic = PrintHelper.ParseGroupXML(group.strGroupXMLPath);
                Assert.Equal(name, dic["GroupName"]);
                // These values come from FillGroup.
                Assert.Equal("410000001", dic["ReportUnit"]);
                Assert.Equal("张三", dic["Contracter"]);
                Assert.Equal("0371-1234567", dic["ContactTelephone"]);
                Assert.Equal("082002", dic["GroupPropertyChild"]);
                // A successful save moves on to the visit place tab.
                Assert.Equal("tabVisitPlace", Get<TabControl>(frm, "tabInfo").SelectedTab.Name);
            }
        }

        [Fact]
        public void MissingGroupFieldsAreMarkedAndNothingIsSaved()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (MainFrm frm = OpenMain())
            {
                ucGroup group = GroupOf(frm);
                ErrorProvider errors = Get<ErrorProvider>(group, "epGroup");
                Click(group, "btnSaveGrp");

                // Nothing is written while any required field is missing.
                Assert.Equal("", group.strGroupXMLPath);
                Assert.Equal(AppConstant.INFOREQUIRED, errors.GetError(Get<TextBox>(group, "tbGroupName")));
                Assert.Equal(AppConstant.INFOREQUIRED, errors.GetError(Get<ComboBox>(group, "cbVisitTask")));
                // Missing fields are shown only by the error provider, never by a message box.
                Assert.Empty(boxes.Texts);

                // A group tag other than 080003 needs the received number; 双跨 needs its three numbers.
                FillGroup(group, "G" + DateTime.Now.Ticks);
                Get<ComboBox>(group, "cbGrouptag").SelectedValue = "080001";
                Get<ComboBox>(group, "cbCrossType").SelectedValue = "031002";
                Get<TextBox>(group, "tbCrossOrganUnit").Text = "Partner";
                Pump();
                Click(group, "btnSaveGrp");
                Assert.Equal("", group.strGroupXMLPath);
                Assert.Equal(AppConstant.INFOREQUIRED, errors.GetError(Get<TextBox>(group, "tbReceivedNo")));
                // Only that some error is set is checked here. Its exact text is checked once the
                // other two numbers are filled.
                Assert.NotEqual("", errors.GetError(Get<TextBox>(group, "tbNoticeNo")));

                Get<TextBox>(group, "tbReceivedNo").Text = "R1";
                Get<TextBox>(group, "tbCrossApproNo").Text = "A1";
                Pump();
                Click(group, "btnSaveGrp");
                Assert.Equal(AppConstant.INFOREQUIRED, errors.GetError(Get<TextBox>(group, "tbNoticeNo")));
                Assert.Equal("", group.strGroupXMLPath);

                Get<TextBox>(group, "tbNoticeNo").Text = "N1";
                Pump();
                Click(group, "btnSaveGrp");
                // With all three numbers filled, the same save succeeds.
                Assert.True(File.Exists(group.strGroupXMLPath));
            }
        }

        [Fact]
        public void RenamingASavedGroupRenamesItsFolder()
        {
            using (new MessageBoxes())
            using (MainFrm frm = OpenMain())
            {
                ucGroup group = GroupOf(frm);
                string name = "G" + DateTime.Now.Ticks;
                FillGroup(group, name);
                Click(group, "btnSaveGrp");
                string oldDir = Path.GetDirectoryName(group.strGroupXMLPath);
                // The part of the folder name after the name and its underscore.
                string stamp = group.strGroupDirectory.Substring(name.Length + 1);

                Get<TextBox>(group, "tbGroupName").Text = name + "R";
                Click(group, "btnSaveGrp");

                Assert.Equal(name + "R_" + stamp, group.strGroupDirectory);
                // The folder is moved, not copied, so the old one is gone.
                Assert.False(Directory.Exists(oldDir));
                Assert.Equal(name + "R", PrintHelper.ParseGroupXML(group.strGroupXMLPath)["GroupName"]);

                // A folder already holding the new name stops the move, and the saved group stays.
                string groupFile = group.strGroupXMLPath;
                Directory.CreateDirectory(Path.Combine(GlobalHelper.XMLPath, name + "S_" + stamp));
                Get<TextBox>(group, "tbGroupName").Text = name + "S";
                Assert.ThrowsAny<IOException>(() => Click(group, "btnSaveGrp"));
                // After the failed move, the path and the file still hold the previous name.
                Assert.Equal(groupFile, group.strGroupXMLPath);
                Assert.Equal(name + "R", PrintHelper.ParseGroupXML(groupFile)["GroupName"]);
            }
        }

        [Fact]
        public void VisitPlacesAreAddedEditedDeletedAndSavedIntoTheGroup()
        {
            using (new MessageBoxes())
            using (MainFrm frm = OpenMain())
            {
                ucGroup group = GroupOf(frm);
                FillGroup(group, "G" + DateTime.Now.Ticks);
                Click(group, "btnSaveGrp");
                ucVisitPlace visitPlace = VisitPlaceOf(frm);

                Get<TextBox>(visitPlace, "tbVisitCity").Text = "NewYork";
                Get<CheckBox>(visitPlace, "chkIspass").Checked = true;
                // USA is shown in the list as 美国.
                AddCountry(visitPlace, "USA", 5);
                // Typed into the country box's text rather than picked from its list.
                Get<TextBox>(Get<ComboBox>(visitPlace, "cbVisitPlace"), "textbox_ctrl").Text = "日本";
                Get<NumericUpDown>(visitPlace, "nuDays").Value = 3;
                Click(visitPlace, "btnAddCountry");
                ListBox places = Get<ListBox>(visitPlace, "lbVisitPlace");
                Assert.Equal(new object[] { "美国", "日本" }, places.Items.Cast<object>().ToArray());
                // The second value of an entry is its country code, found from the typed name.
                Assert.Equal("JPN", visitPlace.dicVisiplace["日本"][1]);

                // Selecting an entry loads it into the fields, and the edits below go back into
                // that entry.
                places.SelectedIndex = 0;
                Pump();
                Assert.Equal("NewYork", Get<TextBox>(visitPlace, "tbVisitCity").Text);
                Get<NumericUpDown>(visitPlace, "nuDays").Value = 7;
                Get<ComboBox>(visitPlace, "cbVisitTask_S").SelectedValue = "020003";
                Get<TextBox>(visitPlace, "tbInvitUnit").Text = "UN";
                Pump();
                places.SelectedIndex = 1;
                Pump();
                // Deletes 日本, leaving only the edited 美国 entry.
                Click(visitPlace, "btnDelCountry");
                Click(visitPlace, "btnSaveVisitPlace");

                Dictionary<string, string> dic = PrintHelper.ParseGroupXML(group.strGroupXMLPath);
                // Each entry starts with # followed by name, code, days, passing flag, city,
                // inviting unit and task. Here that gives 美国, USA, 7, 1 (checked), NewYork, UN,
                // 020003, then an empty field and 01.
                Assert.Equal("#美国,USA,7,1,NewYork,UN,020003,,01", dic["VisitPlaceInfoPDF417"]);
                // With a single place left, the approved days are its 7.
                Assert.Equal("7", dic["ApproveNumDays"]);
                Assert.Equal("tabPerson", Get<TabControl>(frm, "tabInfo").SelectedTab.Name);
            }
        }

        [Fact]
        public void AVisitPlaceIsRefusedTwiceOrWithoutDays()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (MainFrm frm = OpenMain())
            {
                ucVisitPlace visitPlace = VisitPlaceOf(frm);
                // A place with zero days is refused.
                AddCountry(visitPlace, "USA", 0);
                Assert.Empty(visitPlace.dicVisiplace);
                AddCountry(visitPlace, "USA", 2);
                // Adding the same country a second time is refused.
                Click(visitPlace, "btnAddCountry");
                Assert.Single(visitPlace.dicVisiplace);
                // One message for each refusal.
                Assert.Equal(2, boxes.Texts.Count);

                // Before the group is saved the visit places cannot be saved.
                Click(visitPlace, "btnSaveVisitPlace");
                // Saving visit places without a saved group sends the user back to the group tab.
                Assert.Equal("tabGroup", Get<TabControl>(frm, "tabInfo").SelectedTab.Name);
            }
        }
    }
}
