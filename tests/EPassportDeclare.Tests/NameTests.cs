/*
 * Tests for turning Chinese names into pinyin and reading birth dates from ID numbers. They
 * exercise the name dialog, the static PinYin converter and the person tab's spelling of 吕
 * directly, without opening the main window. The date checks go through Full.VerifyDate, which
 * returns "0" on success and writes the date into its ref argument.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EPassportDeclare.Codes;
using EPassportDeclare.Codes.Idcard;
using Xunit;
using static EPassportDeclare.Tests.TestHelper;

namespace EPassportDeclare.Tests
{
    public class NameTests
    {
        [Fact]
        public void TheNameDialogFillsThePinyinAndReturnsBothNames()
        {
            using (Form_ChangeDWSF dialog = new Form_ChangeDWSF())
            {
                // The dialog is shown so that its text-changed handlers fill the English boxes as
                // the Chinese boxes are set.
                dialog.Show();
                Get<TextBox>(dialog, "txtChinaXing").Text = "张";
                Get<TextBox>(dialog, "txtChinaName").Text = "三丰";
                Assert.Equal("Zhang", Get<TextBox>(dialog, "txtEnglishXing").Text);
                Assert.Equal("Sanfeng", Get<TextBox>(dialog, "txtEnglistName").Text);

                // OK joins the Chinese parts with no separator and the pinyin parts with a space.
                Click(dialog, "button1");
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("张三丰", dialog.strDWSF);
                Assert.Equal("Zhang Sanfeng", dialog.strEDWSF);
            }
        }

        [Fact]
        public void PinyinListsEveryReadingKeepsOtherCharactersAndWritesUAsV()
        {
            Assert.Equal(new object[] { "ZHANG SAN" }, PinYin.ConvertAll("张三").ToArray());
            // A character with several readings gives one result per reading, as with 单's three
            // here.
            Assert.Equal(new object[] { "DAN SAN", "CHAN SAN", "SHAN SAN" }, PinYin.ConvertAll("单三").ToArray());
            // Only the first combination is checked; the middle dot is kept with a space on each
            // side.
            Assert.Equal(new object[] { "A · LI" }, PinYin.ConvertAll("阿·丽").ToArray().Take(1).ToArray());
            Assert.Equal(new object[] { "LV" }, PinYin.ConvertAll("吕").ToArray());
            Assert.Empty(PinYin.ConvertAll(""));

            bool bn = false;
            // With true, 单 gives SHAN and with false DAN; bn comes back true for 单 and false for
            // 张.
            Assert.Equal("SHAN", PinYin.Convert("单", true, ref bn));
            Assert.True(bn);
            Assert.Equal("DAN", PinYin.Convert("单", false, ref bn));
            Assert.Equal("ZHANG", PinYin.Convert("张", true, ref bn));
            Assert.False(bn);

            // The person tab writes LV as LYU.
            using (ucPerson person = new ucPerson())
            {
                Get<TextBox>(person, "tbFamilyName").Text = "吕";
                Assert.Equal("LYU", Get<TextBox>(person, "tbFamilyNamePinYin").Text);
            }
        }

        [Fact]
        public void AnIdNumberGivesItsBirthDateOnlyWhenTheDateIsReal()
        {
            DateTime time = DateTime.MinValue;
            // An 18-digit number carries its birth date as YYYYMMDD after the first six digits, so
            // 19900203 gives 1990-02-03.
            Assert.Equal("0", Full.VerifyDate("410105199002031234", ref time));
            Assert.Equal(new DateTime(1990, 2, 3), time);
            // A 15-digit number carries YYMMDD, so 850706 is read as 1985-07-06.
            Assert.Equal("0", Full.VerifyDate("410105850706123", ref time));
            Assert.Equal(new DateTime(1985, 7, 6), time);

            // February 30 is not a real date, and a 13-digit number has neither length; a failure
            // leaves time at the last good value.
            Assert.NotEqual("0", Full.VerifyDate("410105199002301234", ref time));
            Assert.NotEqual("0", Full.VerifyDate("4101051990020", ref time));
            Assert.Equal(new DateTime(1985, 7, 6), time);
        }
    }
}
