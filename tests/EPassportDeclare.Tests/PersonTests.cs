/*
 * End-to-end tests of the member tab driven through the main window. Each test opens the main
 * window, saves a fresh group with a unique name so its folder is new, then fills and saves
 * members through TestHelper. The checks then look at the member list, the error marks, the group
 * folder's .bin files and its Index file. Message boxes are closed by MessageBoxes as they open,
 * so failing saves do not block the test.
 */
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
    public class PersonTests
    {
        /// <summary>
        /// Reads the displayed member names from the main window's list, in list order.
        /// </summary>
        static List<string> Names(MainFrm frm)
        {
            return Get<ListBox>(frm, "personLst").Items.Cast<PersonInfo>().Select(p => p.PersonInfoName).ToList();
        }

        [Fact]
        public void AMemberNameFillsItsPinyinTheIdCardFillsBirthdayAndSexAndSaveListsIt()
        {
            using (new MessageBoxes())
            using (MainFrm frm = OpenMain())
            {
                string groupFile = SaveGroup(frm, "G" + DateTime.Now.Ticks);
                ucPerson person = PersonOf(frm);

                Get<TextBox>(person, "tbFamilyName").Text = "单";
                // The family-name list offers every reading of a character with several readings.
                Assert.Equal(new object[] { "DAN", "CHAN", "SHAN" }, Get<ListBox>(person, "lbFamilyName").Items.Cast<object>().ToArray());
                Get<TextBox>(person, "tbFamilyName").Text = "张";
                Get<TextBox>(person, "tbLastName").Text = "三";
                Assert.Equal("ZHANG", Get<TextBox>(person, "tbFamilyNamePinYin").Text);
                Assert.Equal("SAN", Get<TextBox>(person, "tbLastNamePinYin").Text);

                Get<ComboBox>(person, "cbCertificateType").SelectedValue = "010001";
                Get<TextBox>(person, "tbCertificateID").Text = "410105199002031234";
                Assert.Equal(new DateTime(1990, 2, 3), Get<DateTimePicker>(person, "dtpBirthday").Value.Date);
                // The 17th digit of this ID is 3, which is odd, so the sex is set to M.
                Assert.Equal("M", Get<ComboBox>(person, "cbSex").SelectedValue);

                // This ID's 17th digit is 2, which is even, so the saved member is F while the
                // birthday stays 1990-02-03.
                SaveMember(frm, "张", "三", "410105199002031224");
                Assert.Equal(new[] { "张三" }, Names(frm));
                // Each member is saved as a file in the group's folder, named with the Chinese
                // name, an underscore and a suffix.
                string file = Directory.GetFiles(Path.GetDirectoryName(groupFile), "张三_*.bin").Single();
                Dictionary<string, string> dic = PrintHelper.ParsePersonXML(file);
                Assert.Equal("ZHANG", dic["FamilyNamePY"]);
                Assert.Equal("1990-02-03", dic["Birthday"]);
                Assert.Equal("F", dic["Sex"]);
                Assert.Equal("1", dic["PersonNo"]);
            }
        }

        [Fact]
        public void AnInvalidIdAndAMissingBudgetAreMarkedAndNothingIsSaved()
        {
            using (new MessageBoxes())
            using (MainFrm frm = OpenMain())
            {
                SaveGroup(frm, "G" + DateTime.Now.Ticks);
                ucPerson person = PersonOf(frm);
                ErrorProvider errors = Get<ErrorProvider>(person, "epPerson");
                // SaveMember resets the fee type to 04, so this setting is overwritten before the
                // first save.
                Get<ComboBox>(person, "cbFeeType").SelectedValue = "01";
                // 19901301 has month 13, so the ID is marked and the save stops there.
                SaveMember(frm, "李", "四", "410105199013011234");

                Assert.Equal(AppConstant.IDERROR, errors.GetError(Get<TextBox>(person, "tbCertificateID")));
                Assert.Empty(Names(frm));

                Get<TextBox>(person, "tbCertificateID").Text = "410105199012011234";
                // Fee type 01 is set again after the ID is fixed, so the empty budget box becomes
                // the error.
                Get<ComboBox>(person, "cbFeeType").SelectedValue = "01";
                Pump();
                Click(person, "btnSavePerson");
                Assert.Equal(AppConstant.INTREQUIRED, errors.GetError(Get<TextBox>(person, "tbBubget")));
                Assert.Empty(Names(frm));

                Get<TextBox>(person, "tbBubget").Text = "5000";
                Click(person, "btnSavePerson");
                Assert.Equal(new[] { "李四" }, Names(frm));
            }
        }

        [Fact]
        public void MembersAreEditedMovedAndDeletedInTheList()
        {
            using (new MessageBoxes())
            using (MainFrm frm = OpenMain())
            {
                string groupFile = SaveGroup(frm, "G" + DateTime.Now.Ticks);
                SaveMember(frm, "张", "三", "410105199002031234");
                SaveMember(frm, "李", "四", "410105198505061234");
                Assert.Equal(new[] { "张三", "李四" }, Names(frm));

                ListBox list = Get<ListBox>(frm, "personLst");
                list.SelectedIndex = 1;
                Pump();
                Assert.Equal("李", Get<TextBox>(PersonOf(frm), "tbFamilyName").Text);

                // Moving the selected member to the top also rewrites the Index file, which lists
                // member file paths in list order.
                Click(frm, "btnFirst");
                Assert.Equal(new[] { "李四", "张三" }, Names(frm));
                string[] index = File.ReadAllLines(Path.Combine(Path.GetDirectoryName(groupFile), "Index"), GlobalHelper.Encoding);
                Assert.Contains("李四_", Path.GetFileName(index[0]));
                Assert.Contains("张三_", Path.GetFileName(index[1]));

                // After the move, index 1 is 张三, so that member is the one deleted.
                list.SelectedIndex = 1;
                Pump();
                Click(frm, "btnPersonDel");
                Assert.Equal(new[] { "李四" }, Names(frm));
                Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(groupFile), "张三_*.bin"));
                // Deleting removes the member's file and lowers the member count label.
                Assert.Equal("1", Get<Label>(frm, "lblGroupPersonAmount").Text);
            }
        }

        [Fact]
        public void ASaveOfAnOpenedMemberThatCannotBeWrittenKeepsTheOldFile()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (MainFrm frm = OpenMain())
            {
                string folder = Path.GetDirectoryName(SaveGroup(frm, "G" + DateTime.Now.Ticks));
                SaveMember(frm, "张", "三", "410105199002031234");
                string file = Directory.GetFiles(folder, "张三_*.bin").Single();
                // Selecting the member loads it into the tab, so the next save is a save of an
                // opened member.
                Get<ListBox>(frm, "personLst").SelectedIndex = 0;
                Pump();
                // Folders in the way of the next seconds' file names make the write fail.
                System.Threading.Thread.Sleep(1000);
                // The Sleep above keeps these names off the existing file's name, which was
                // stamped in an earlier second.
                for (int i = 0; i < 30; i++)
                    Directory.CreateDirectory(Path.Combine(folder, "张三_" + DateTime.Now.AddSeconds(i).ToString("yyyyMMddHHmmss") + ".bin"));

                Click(PersonOf(frm), "btnSavePerson");
                Assert.Contains(AppConstant.SAVEPERSONFAIL, string.Join("|", boxes.Texts));
                // A failed write keeps the old file, the tab's path to it and the Index entry
                // unchanged.
                Assert.True(File.Exists(file));
                Assert.Equal(file, PersonOf(frm).strPersonXMLPath);
                Assert.Equal(new[] { file }, File.ReadAllLines(Path.Combine(folder, "Index"), GlobalHelper.Encoding));
            }
        }

        [Fact]
        public void AddAfterChoosingTheSecondMemberSavesANewMemberAndKeepsBoth()
        {
            using (new MessageBoxes())
            using (MainFrm frm = OpenMain())
            {
                string folder = Path.GetDirectoryName(SaveGroup(frm, "G" + DateTime.Now.Ticks));
                SaveMember(frm, "张", "三", "410105199002031234");
                SaveMember(frm, "李", "四", "410105198505061234");
                Get<ListBox>(frm, "personLst").SelectedIndex = 1;
                Pump();

                // Add clears the list selection and the member fields, so the next save makes a
                // third member.
                Click(frm, "btnAddPerson");
                Assert.Equal(-1, Get<ListBox>(frm, "personLst").SelectedIndex);
                Assert.Equal("", Get<TextBox>(PersonOf(frm), "tbFamilyName").Text);
                Assert.Equal(-1, Get<ComboBox>(PersonOf(frm), "cbCareerProperty").SelectedIndex);
                SaveMember(frm, "王", "芳", "410104199507080029");

                Assert.Equal(new[] { "张三", "李四", "王芳" }, Names(frm));
                // The two earlier members each still have exactly one file.
                Assert.Single(Directory.GetFiles(folder, "张三_*.bin"));
                Assert.Single(Directory.GetFiles(folder, "李四_*.bin"));
            }
        }

        [Fact]
        public void OpeningASavedGroupLoadsItsFieldsVisitPlacesAndMembers()
        {
            using (new MessageBoxes())
            using (MainFrm frm = OpenMain())
            {
                string name = "G" + DateTime.Now.Ticks;
                string groupFile = SaveGroup(frm, name);
                SaveMember(frm, "张", "三", "410105199002031234");
                Click(frm, "btnGroupNew");
                Assert.Empty(Names(frm));

                // The open dialog lists groups by folder name, and the group file sits inside that
                // folder.
                string folder = Path.GetFileName(Path.GetDirectoryName(groupFile));
                // The dialog is modal, so the timer that answers it must be running before the
                // click; the using block stops that timer afterwards.
                using (OnForm<FrmOpenGroup>(open =>
                {
                    Get<ListBox>(open, "lbGroups").SelectedItem = folder;
                    Click(open, "btnOK");
                }))
                {
                    Click(frm, "btnGroupOpen");
                }

                ucGroup group = GroupOf(frm);
                Assert.Equal(groupFile, group.strGroupXMLPath);
                Assert.Equal(name, Get<TextBox>(group, "tbGroupName").Text);
                Assert.Equal("020001", Get<ComboBox>(group, "cbVisitTask").SelectedValue);
                Assert.Equal("082002", Get<ComboBox>(group, "cbGroupPropertyChild").SelectedValue);
                // SaveGroup added the code USA, and the list shows that country as 美国.
                Assert.Equal(new object[] { "美国" }, Get<ListBox>(VisitPlaceOf(frm), "lbVisitPlace").Items.Cast<object>().ToArray());
                Assert.Equal(new[] { "张三" }, Names(frm));
                Assert.Equal("1", Get<Label>(frm, "lblGroupPersonAmount").Text);
            }
        }
    }
}
