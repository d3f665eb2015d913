/*
 * Tests of printing and of the print building blocks. The window-driven tests snapshot the PDFs
 * already in $HOME/PDF, press a print button and wait for new PDFs, whose extracted text is
 * searched for the group name, an ID or a work unit. The last two tests call the PDF417 generator
 * and PrintNode directly, drawing on in-memory bitmaps and checking sizes and pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EPassportDeclare.Codes;
using EPassportDeclare.Print;
using Xunit;
using static EPassportDeclare.Tests.TestHelper;

namespace EPassportDeclare.Tests
{
    public class PrintTests
    {
        [Fact]
        public void TheGroupTableIsPrinted()
        {
            using (new MessageBoxes())
            using (MainFrm frm = OpenMain())
            {
                string name = "G" + DateTime.Now.Ticks;
                SaveGroup(frm, name);
                // The snapshot taken before the click separates this print's PDFs from those of
                // earlier tests.
                HashSet<string> before = Pdfs();
                Click(frm, "btnGroupView");

                string text = WaitForPdfs(before, 1)[0];
                Assert.Contains(name, text);
            }
        }

        [Fact]
        public void TheCurrentMembersInformationAndApprovalTablesArePrinted()
        {
            using (new MessageBoxes())
            using (MainFrm frm = OpenMain())
            {
                SaveGroup(frm, "G" + DateTime.Now.Ticks);
                SaveMember(frm, "张", "三", "410105199002031234");
                Get<ListBox>(frm, "personLst").SelectedIndex = 0;
                Pump();

                HashSet<string> before = Pdfs();
                Click(PersonOf(frm), "btnPrintPerson");
                Assert.Contains("410105199002031234", WaitForPdfs(before, 1)[0]);

                before = Pdfs();
                Click(PersonOf(frm), "btnApprovalTable");
                string text = WaitForPdfs(before, 1)[0];
                Assert.Contains("410105199002031234", text);
                // The approval table also carries the work unit that SaveMember entered.
                Assert.Contains("Henan University", text);
            }
        }

        [Fact]
        public void TheGroupWithAllMembersAndFromTheSelectedMemberOnArePrinted()
        {
            using (new MessageBoxes())
            using (MainFrm frm = OpenMain())
            {
                string name = "G" + DateTime.Now.Ticks;
                SaveGroup(frm, name);
                SaveMember(frm, "张", "三", "410105199002031234");
                SaveMember(frm, "李", "四", "410105198505061234");

                HashSet<string> before = Pdfs();
                Click(frm, "btnPrintSelectPerson");
                // Printing everything gives the group table first, then one PDF per member in list
                // order; WaitForPdfs orders the files by write time.
                List<string> texts = WaitForPdfs(before, 3);
                Assert.Contains(name, texts[0]);
                Assert.Contains("410105199002031234", texts[1]);
                Assert.Contains("410105198505061234", texts[2]);

                Get<ListBox>(frm, "personLst").SelectedIndex = 1;
                Pump();
                before = Pdfs();
                // With the last member selected, printing from the selection onward gives only
                // that member's PDF and no group table.
                Click(frm, "btnContiueApply");
                texts = WaitForPdfs(before, 1);
                Assert.Single(texts);
                Assert.Contains("410105198505061234", texts[0]);
            }
        }

        [Fact]
        public void TheGeneratorGivesAPdf417ImageForAGroupString()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (string key in new[] { "GroupName", "ReportUnit", "OrganizationUnit", "ApprovalNo", "ExpectedDate", "ApproveNumDays", "FeeSource",
                "VisitType", "VisitTask", "VisitDetail", "Contracter", "ContactTelephone", "CrossType", "CrossOrganUnit", "SuggestionPaper", "ReceivedNo",
                "CrossApproNo", "NoticeNo", "Note", "VisitPlaceInfoPDF417", "GroupProperty", "GroupPropertyChild", "Grouptag", "PassAllCountryType",
                "VisitProperty", "VisitUnit" })
            {
                // Each field gets a distinct non-empty value, such as GroupName值.
                dic.Add(key, key + "值");
            }
            Image small = CPDF417.GetPDF417Img(CPDF417.GetGroupPDF417String(dic));
            // A 200-character note lengthens the encoded string, so the barcode covers a larger
            // area.
            dic["Note"] = new string('备', 200);
            Image large = CPDF417.GetPDF417Img(CPDF417.GetGroupPDF417String(dic));

            Assert.True(small.Width > 100 && small.Height > 10);
            Assert.True(large.Width * large.Height > small.Width * small.Height);
        }

        [Fact]
        public void PrintNodesDrawRectLineTextAndImageInTheirBoxes()
        {
            using (Bitmap page = new Bitmap(200, 200))
            using (Bitmap img = new Bitmap(4, 4))
            {
                using (Graphics gi = Graphics.FromImage(img))
                {
                    gi.Clear(Color.Blue);
                }
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    // The second image node has no image set, so nothing is drawn in its box.
                    PrintNode[] nodes =
                    {
                        new PrintNode { _itemType = ItemType.Rect, _x = 10, _y = 10, _width = 50, _height = 30, _color = Color.Red, _thickness = 3 },
                        new PrintNode { _itemType = ItemType.Line, _x = 100, _y = 10, _width = 0, _height = 80, _thickness = 3 },
                        new PrintNode { _itemType = ItemType.Text, _x = 0, _y = 110, _width = 200, _height = 80, _TextValue = "WWW", _fontSize = 20 },
                        new PrintNode { _itemType = ItemType.Image, _x = 150, _y = 10, _width = 40, _height = 40, _img = img },
                        new PrintNode { _itemType = ItemType.Image, _x = 60, _y = 50, _width = 30, _height = 30 },
                    };
                    foreach (PrintNode node in nodes)
                    {
                        // BuildFont runs before Print for every node, not only for the text node.
                        node.BuildFont();
                        node.Print(g);
                    }
                }

                // The rectangle is outlined, not filled: its left edge at x 10 is red while its
                // middle at x 35 stays white.
                Assert.Equal(Color.Red.ToArgb(), page.GetPixel(10, 25).ToArgb());
                Assert.Equal(Color.White.ToArgb(), page.GetPixel(35, 25).ToArgb());
                // The line has no colour set and is drawn black down x 100 from y 10 to 90.
                Assert.Equal(Color.Black.ToArgb(), page.GetPixel(100, 50).ToArgb());
                Assert.Equal(Color.White.ToArgb(), page.GetPixel(110, 50).ToArgb());
                // The 4×4 blue image is stretched over its 40×40 box, so (170, 30) is blue.
                Assert.Equal(Color.Blue.ToArgb(), page.GetPixel(170, 30).ToArgb());
                Assert.Equal(Color.White.ToArgb(), page.GetPixel(75, 65).ToArgb());
                // The text is drawn inside its box from y 110 to 190, and nothing is drawn below y
                // 192.
                Assert.True(Inked(page, 0, 110, 200, 190));
                Assert.False(Inked(page, 0, 192, 200, 200));
            }
        }

        /// <summary>
        /// Scans the half-open rectangle from (x0, y0) up to but not including (x1, y1) and stops
        /// at the first pixel that is not white.
        /// </summary>
        static bool Inked(Bitmap page, int x0, int y0, int x1, int y1)
        {
            for (int x = x0; x < x1; x++)
                for (int y = y0; y < y1; y++)
                    if (page.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                        return true;
            return false;
        }
    }
}
