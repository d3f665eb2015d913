/*
 * Turns group and member records into single text payloads for PDF417 barcodes, and renders such a
 * payload into an image. Each record becomes a tag ("group" or "member") followed by a fixed
 * sequence of dictionary values joined with "|". The result is passed through
 * PrintHelper.ConvertToBase64 and framed as "2|<length>|<encoded>". GetPDF417Img hands a framed
 * string to the CODEPDF417Lib generator and decodes the image it returns. CalPDF417Cols separately
 * derives a column count from a length.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;
using EPassportDeclare.Codes;

namespace EPassportDeclare.Print
{
    class CPDF417
    {
        /// <summary>
        /// Every listed key must be present, or the indexer throws KeyNotFoundException, and every
        /// value must be non-null, or Replace throws. Values are read by position, so adding,
        /// removing or reordering an Append pair changes what each field means.
        /// </summary>
        public static string GetGroupPDF417String(Dictionary<string, string> dicGroup)
        {
            StringBuilder sb = new StringBuilder();

            // The leading tag tells the two record layouts apart, since both start with GroupName.
            sb.Append("group");
            sb.Append("|");
            // Pipes are stripped from each value so that no value can split into extra fields. For
            // example, "A|B" is written as "AB".
            sb.Append(dicGroup["GroupName"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["ReportUnit"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["OrganizationUnit"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["ApprovalNo"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["ExpectedDate"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["ApproveNumDays"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["FeeSource"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["VisitType"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["VisitTask"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["VisitDetail"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["Contracter"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["ContactTelephone"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["CrossType"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["CrossOrganUnit"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["SuggestionPaper"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["ReceivedNo"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["CrossApproNo"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["NoticeNo"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["Note"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["VisitPlaceInfoPDF417"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["GroupProperty"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["GroupPropertyChild"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["Grouptag"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["PassAllCountryType"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["VisitProperty"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicGroup["VisitUnit"].Replace("|", ""));

            // The whole delimited text, tag included, is encoded as one unit.
            string strValue = PrintHelper.ConvertToBase64(sb.ToString());
            // The length is the character count of the encoded text, not of the raw fields. An
            // encoded string of 120 characters gives "2|120|" followed by those 120 characters.
            return "2|" + strValue.Length.ToString() + "|" + strValue;
        }

        /// <summary>
        /// This uses the same framing as the group payload but with the member field order.
        /// GroupName comes right after the tag, in the same place as in a group record.
        /// </summary>
        public static string GetMemberPDF417String(Dictionary<string, string> dicMember)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("member");
            sb.Append("|");
            sb.Append(dicMember["GroupName"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["FamilyNameCN"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["LastNameCN"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["FamilyNamePY"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["LastNamePY"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["Sex"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["BirthPlaceType"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["BirthPlace"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["Nationality"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["Birthday"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["WorkUnit"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["Cebsus"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["UpperUnit"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["Post"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["CertificateType"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["CertificateID"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["CareerProperty"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["PostLevel"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["FeeType"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["Bubget"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["ExternalPost"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["DigitalPhoto"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["Note"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["OuterUnit"].Replace("|", ""));
            sb.Append("|");
            sb.Append(dicMember["PersonNo"].Replace("|", ""));

            string strValue = PrintHelper.ConvertToBase64(sb.ToString());
            return "2|" + strValue.Length.ToString() + "|" + strValue;
        }

        /// <summary>
        /// Returns an image only when the generator reports success. Any other reply raises an
        /// exception, so callers never receive null.
        /// </summary>
        public static Image GetPDF417Img(string strInfo)
        {
            Image imgPDF417 = null;
            CODEPDF417Lib.CCodeGeneClass genePDF417 = new CODEPDF417Lib.CCodeGeneClass();
            string strPDF417Img = genePDF417.GetCodeImage(strInfo);
            // The generator's reply is a status prefix followed by data. "0," is the only prefix
            // treated as success.
            if (strPDF417Img.StartsWith("0,"))
            {
                // Skips the two-character "0," prefix. What follows must be valid Base64, or
                // FromBase64String throws FormatException.
                Byte[] bytImg = Convert.FromBase64String(strPDF417Img.Substring(2));

                // The stream stays open for the image's lifetime, since GDI+ may read it again.
                MemoryStream msPDF417 = new MemoryStream(bytImg);
                imgPDF417 = Image.FromStream(msPDF417);
            }
            else
            {
                throw new Exception("生成二维码数据失败!");
            }
            return imgPDF417;
        }

        /// <summary>
        /// Starts from 9 columns and adds columns for each full hundred of length beyond the first.
        /// It then adds one more when the remainder past the last hundred is 50 or greater. For
        /// example, len 250 gives 9 + 1 + 1 = 11, and len 120 gives 9.
        /// </summary>
        private static int CalPDF417Cols(int len)
        {
            int cols = 9;

            int nAddCols = len / 100 - 1;
            // Below 100, len / 100 - 1 is -1. That case is raised to 1, so len 50 gives 9 + 1 + 1
            // = 11.
            if (nAddCols < 0)
            {
                nAddCols = 1;
            }

            cols += nAddCols;

            // A remainder of 49 gives 0 and adds nothing, while a remainder of 50 gives 1 and adds
            // a column.
            if (len % 100 - 49 > 0)
            {
                cols++;
            }

            return cols;
        }
    }
}
