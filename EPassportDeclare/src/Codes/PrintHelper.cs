/*
 * Builds print jobs for a group or member record and sends them straight to a printer, through a
 * printer-choice dialog, or to a preview. The public print methods call GetPrintDocument, which
 * stores a "2|<base64>|<sign>|" string in an instance field and attaches a PrintPage handler. When
 * the page prints, the handler reads that field and passes it, with the page's device context, to
 * the native DrawGroupTable or DrawPersonTable. Print reuses the last printer chosen in the
 * dialog, which is kept in a static field. The parsing methods read a "|"-separated file holding a
 * length and a Base64 payload, decode it, and map fixed field positions to named dictionary
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace EPassportDeclare.Codes
{
    class PrintHelper
    {
        /// <summary>
        /// dlgPrint and dlgPrintPreview are given the same PrintDocument together, so whichever
        /// dialog runs prints or previews the job built last.
        /// </summary>
        PrintDialog dlgPrint;
        PrintPreviewDialog dlgPrintPreview;
        /// <summary>
        /// Static, so a printer picked in the dialog (flag 2) is reused by every PrintHelper
        /// instance for later direct prints in the same process.
        /// </summary>
        static string strPrintName = "";
        /// <summary>
        /// The page handlers read these fields when the document prints, not when it is built, so
        /// building another job of the same kind before printing replaces the text drawn.
        /// </summary>
        string strGroupInfo = "";
        string strPersonInfo = "";
        /// <summary>
        /// Used only as the prefix of log entries from the page handlers.
        /// </summary>
        string strOperatorText = "打印";
        public PrintHelper()
        {
            dlgPrint = new PrintDialog();
            dlgPrintPreview = new PrintPreviewDialog();
            dlgPrint.AllowSomePages = false;
            dlgPrint.AllowPrintToFile = false;
            strGroupInfo = "";
            strPersonInfo = "";
        }


        /// <summary>
        /// Returns "0" on success, or else the exception message, which is AppConstant.CANCEL when
        /// the user closes the printer dialog; iSignFlag 1 asks for a signature.
        /// </summary>
        public string PrintGroupInfo(string strGroupFile, int iPrintFlag, int iSignFlag)
        {
            try
            {
                // Chained assignment puts the same document in both dialogs, which Print relies
                // on.
                dlgPrint.Document = dlgPrintPreview.Document = GetPrintDocument(strGroupFile, iSignFlag);
                Print(iPrintFlag);
                return "0";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
        public string PrintPersonInfo(string strMemberFile, int iPrintFlag)
        {
            try
            {
                dlgPrint.Document = dlgPrintPreview.Document = GetPrintDocument(strMemberFile);
                Print(iPrintFlag);
                return "0";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// Flag 1 prints directly, 2 asks for a printer first, and 3 only opens the preview; any
        /// other value does nothing, and the caller still reports "0".
        /// </summary>
        private void Print(int iPrintFlag)
        {
            // An empty name leaves the dialog's current printer in place.
            if (!string.IsNullOrEmpty(PrintHelper.strPrintName))
            {
                dlgPrint.PrinterSettings.PrinterName = PrintHelper.strPrintName;
            }
            if (iPrintFlag == 1)
            {
                dlgPrint.Document.Print();
            }
            else if (iPrintFlag == 2)
            {
                if (dlgPrint.ShowDialog() == DialogResult.OK)
                {
                    // The choice is remembered only after OK, so a cancelled dialog keeps the
                    // earlier printer.
                    PrintHelper.strPrintName = dlgPrint.PrinterSettings.PrinterName;
                    dlgPrint.Document.Print();
                }
                else
                {
                    // Cancelling becomes an exception whose message the public method returns in
                    // place of "0".
                    throw new Exception(AppConstant.CANCEL);
                }
            }
            else if (iPrintFlag == 3)
            {
                dlgPrintPreview.ShowDialog();
            }
        }

        #region 打印团组二维码
        private PrintDocument GetPrintDocument(string strGroupFile, int iSignFlag)
        {
            string strData = GetPdf417Data(strGroupFile);
            string strBase64Data = ConvertToBase64(strData);
            string strSign = "";
            if (iSignFlag == 1)
            {
                try
                {
                    // The signature must fit in 200 bytes; only the nSignLen bytes the native call
                    // reports are kept.
                    byte[] bytSignData = new byte[200];
                    // Signs the Base64 text rather than the raw data, passing its character count
                    // as the length.
                    int nSignLen = EPassportInfoCore.Sign(strBase64Data, strBase64Data.Length, bytSignData);
                    if (nSignLen > 0)
                    {
                        byte[] bytSign = new byte[nSignLen];
                        Array.Copy(bytSignData, 0, bytSign, 0, nSignLen);
                        strSign = Convert.ToBase64String(bytSign);
                    }
                    else
                    {
                        // A failed signature does not stop the job: the user is warned, strSign
                        // stays "", and the string becomes "2|<data>||".
                        System.Windows.Forms.MessageBox.Show("注意：签名失败，此次生成的二维码中不包含签名信息！", AppConstant.TIPTITLE);
                        GlobalHelper.ErrorLog.WriteLine("签名失败");
                    }
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("注意：签名失败，此次生成的二维码中不包含签名信息！", AppConstant.TIPTITLE);
                    GlobalHelper.ErrorLog.WriteLine("签名失败", e.Message);
                }
            }
            // For example, data "QUJD" with signature "c2ln" gives "2|QUJD|c2ln|".
            strGroupInfo = "2|" + strBase64Data + "|" + strSign + "|";
            PrintDocument document = new PrintDocument();
            // Nothing is drawn yet; the handler runs only when Print triggers the document.
            document.PrintPage += GroupPrintPageEvent;
            return document;
        }
        private void GroupPrintPageEvent(object sender, PrintPageEventArgs ev)
        {
            try
            {
                // GetHdc hands the page's device context to native code, which answers "0" on
                // success.
                string strReslut = EPassportInfoCore.DrawGroupTable(strGroupInfo, ev.Graphics.GetHdc());
                if (strReslut != "0")
                {
                    throw new Exception(strReslut);
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                GlobalHelper.ErrorLog.WriteLine(strOperatorText + "团组", e.Message);
                // Rethrowing lets the failure leave Print, so the public method returns the
                // message after the user has already seen it.
                throw;
            }
        }
        #endregion
        #region 打印成员二维码
        private PrintDocument GetPrintDocument(string strMemberFile)
        {
            string strData = GetPdf417Data(strMemberFile);
            string strSign = "";
            // Member jobs are never signed, so the string is always "2|<data>||".
            strPersonInfo = "2|" + ConvertToBase64(strData) + "|" + strSign + "|";
            PrintDocument document = new PrintDocument();
            document.PrintPage += PersonPrintPageEvent;
            return document;
        }
        private void PersonPrintPageEvent(object sender, PrintPageEventArgs ev)
        {
            try
            {
                string strReslut = EPassportInfoCore.DrawPersonTable(strPersonInfo, ev.Graphics.GetHdc());
                if (strReslut != "0")
                { throw new Exception(strReslut); }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                GlobalHelper.ErrorLog.WriteLine(strOperatorText + "成员", e.Message);
                throw;
            }
        }
        #endregion



        #region 基础辅助方法
        /// <summary>
        /// Encodes with GlobalHelper.Encoding and then Base64; ConvertFromBase64 undoes it only
        /// when the same encoding is in use.
        /// </summary>
        public static string ConvertToBase64(string strData)
        {
            byte[] bytData = GlobalHelper.Encoding.GetBytes(strData);
            return Convert.ToBase64String(bytData);
        }
        public static string ConvertFromBase64(string strBase64Data)
        {
            byte[] bytData = Convert.FromBase64String(strBase64Data);
            return GlobalHelper.Encoding.GetString(bytData);
        }
        public static string GetPdf417Data(string strFile)
        {
            return "";
        }
        #endregion



        #region XML解析
        /// <summary>
        /// The file is split on "|": arr[1] must be the decimal character count of arr[2], the
        /// Base64 payload, and arr[0] is ignored. The decoded text must start with "group|" and
        /// split into exactly 27 fields, of which 1 to 5 and 7 to 25 are mapped. Any failure
        /// propagates to the caller.
        /// </summary>
        public static Dictionary<string, string> ParseGroupXML(string sFile)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            try
            {
                string strFile = Helper.ReadFile(sFile);
                // A file with fewer than three parts throws IndexOutOfRangeException here, and it
                // reaches the caller.
                string[] arr = strFile.Split("|".ToCharArray());
                int dataLen = int.Parse(arr[1]);
                string strBase64 = arr[2];
                // Compares against the length of the Base64 text, not the decoded bytes; a
                // 12-character payload needs "12" in arr[1].
                if (dataLen != strBase64.Length)
                {
                    throw new Exception("团组信息数据长度不正确!");
                }
                string str = ConvertFromBase64(strBase64);
                if (!str.StartsWith("group|"))
                {
                    throw new Exception("不是有效的团组信息文件!");
                }
                string[] arr1 = str.Split("|".ToCharArray());
                // The count includes the leading "group" tag.
                if (arr1.Length != 27)
                { throw new Exception("团组信息丢失"); }
                //团组名称
                dic.Add("GroupName", arr1[1]);
                //申报单位
                dic.Add("ReportUnit", arr1[2]);
                //组团单位
                dic.Add("OrganizationUnit", arr1[3]);
                //批复件编号
                dic.Add("ApprovalNo", arr1[4]);
                //出访日期
                dic.Add("ExpectedDate", arr1[5]);

                //费用来源
                dic.Add("FeeSource", arr1[7]);
                //出访分类
                dic.Add("VisitType", arr1[8]);
                //出访任务
                dic.Add("VisitTask", arr1[9]);
                //出访详细信息
                dic.Add("VisitDetail", arr1[10]);
                //申报人
                dic.Add("Contracter", arr1[11]);
                //申报人电话
                dic.Add("ContactTelephone", arr1[12]);
                //交流类型
                dic.Add("CrossType", arr1[13]);
                //交流对象
                dic.Add("CrossOrganUnit", arr1[14]);
                //建议书
                dic.Add("SuggestionPaper", arr1[15]);
                //资格证
                dic.Add("ReceivedNo", arr1[16]);
                //交往答复编号
                dic.Add("CrossApproNo", arr1[17]);
                //须知编号
                dic.Add("NoticeNo", arr1[18]);

                //备注
                dic.Add("Note", arr1[19]);

                // Field 20 holds "#"-separated place records of comma-separated items; it is
                // stored raw and is also fed to both table helpers below.
                dic.Add("VisitPlaceInfoPDF417", arr1[20]);

                //团属性
                dic.Add("GroupProperty", arr1[21]);
                //团组类型
                dic.Add("GroupPropertyChild", arr1[22]);

                dic.Add("Grouptag", arr1[23]);
                dic.Add("PassAllCountryType", arr1[24]);
                dic.Add("VisitProperty", arr1[25]);
                //出访地解析
                int ndays = 0;
                // ndays receives the days summed over all place records.
                dic.Add("VisitPlaceInTable", GetVisitPlaceInTable(arr1[20], out ndays));
                dic.Add("ApproveNumDays", ndays.ToString());
                dic.Add("VisitUnit", GetVisitUnitInTable(arr1[20]));

            }
            catch (Exception e)
            {
                throw e;
            }
            return dic;

        }
        /// <summary>
        /// Joins each record's item 0, with item 4 in brackets when it is not empty, and sums item
        /// 2 as days. For example, "Paris,x,3,y,Louvre#Rome,x,2,y," gives "Paris(Louvre),Rome" and
        /// ndays 5.
        /// </summary>
        public static string GetVisitPlaceInTable(string strVisitPlaceInfo,out int ndays)
        {
            ndays = 0;
            StringBuilder strPlaceBuilder = new StringBuilder();
            try
            {
                string[] arrPlaceInfo = strVisitPlaceInfo.Split("#".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                foreach (string strPlace in arrPlaceInfo)
                {
                    string[] arrPlaceItemInfo = strPlace.Split(",".ToCharArray());
                    // A record with fewer than five items throws; the catch logs it and returns
                    // what was built so far, with ndays summed only up to that record.
                    if (!string.IsNullOrEmpty(arrPlaceItemInfo[4]))
                    {
                        strPlaceBuilder.Append(arrPlaceItemInfo[0] + "(" + arrPlaceItemInfo[4] + ")");
                    }
                    else
                    {
                        strPlaceBuilder.Append(arrPlaceItemInfo[0]);
                    }
                    strPlaceBuilder.Append(",");
                    int nTempDays = 0;
                    // Non-numeric days count as 0 instead of failing.
                    int.TryParse(arrPlaceItemInfo[2], out nTempDays);
                    ndays += nTempDays;
                }
            }
            catch (Exception e)
            {
                GlobalHelper.ErrorLog.WriteLine("获取表格内的出访地信息失败:" + e.Message);
            }
            // Trimming drops the trailing comma added after the last record.
            return strPlaceBuilder.ToString().Trim(",".ToCharArray()).Trim();
        }
        /// <summary>
        /// Works like GetVisitPlaceInTable but brackets item 5 and sums no days, so every record
        /// needs six items: "Paris,a,3,b,c,Embassy" gives "Paris(Embassy)".
        /// </summary>
        public static string GetVisitUnitInTable(string strVisitUnitInfo)
        {
            StringBuilder strVisitUnitBuilder = new StringBuilder();
            try
            {
                string[] arrVisitUnitInfo = strVisitUnitInfo.Split("#".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                foreach (string strPlace in arrVisitUnitInfo)
                {
                    string[] arrPlaceItemInfo = strPlace.Split(",".ToCharArray());
                    if (!string.IsNullOrEmpty(arrPlaceItemInfo[5]))
                    {
                        strVisitUnitBuilder.Append(arrPlaceItemInfo[0] + "(" + arrPlaceItemInfo[5] + ")");
                    }
                    else
                    {
                        strVisitUnitBuilder.Append(arrPlaceItemInfo[0]);
                    }
                    strVisitUnitBuilder.Append(",");
                }
            }
            catch (Exception e)
            {
                GlobalHelper.ErrorLog.WriteLine("获取表格中的邀请单位信息失败:" + e.Message);
            }
            return strVisitUnitBuilder.ToString().Trim(",".ToCharArray()).Trim();
        }

        /// <summary>
        /// Uses the same file layout and checks as ParseGroupXML, but the payload must start with
        /// "member|" and split into exactly 26 fields, all of 1 to 25 being mapped.
        /// </summary>
        public static Dictionary<string, string> ParsePersonXML(string sFile)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            try
            {
                string strFile = Helper.ReadFile(sFile);
                string[] arr = strFile.Split("|".ToCharArray());
                int dataLen = int.Parse(arr[1]);
                string strBase64 = arr[2];
                if (dataLen != strBase64.Length)
                {
                    throw new Exception("成员信息数据长度不正确!");
                }
                string str = ConvertFromBase64(strBase64);
                if (!str.StartsWith("member|"))
                {
                    throw new Exception("不是有效的成员信息文件!");
                }
                string[] arr1 = str.Split("|".ToCharArray());
                if (arr1.Length != 26)
                {
                    throw new Exception("成员信息项丢失");
                }
                dic.Add("GroupName", arr1[1]);// 团组名称
                dic.Add("FamilyNameCN", arr1[2]);              // 汉语姓
                dic.Add("LastNameCN", arr1[3]);                // 汉语名
                dic.Add("FamilyNamePY", arr1[4]);            // 汉语拼音姓
                dic.Add("LastNamePY", arr1[5]);               // 汉语拼音名
                dic.Add("Sex", arr1[6]);                     // 性别(M:Male,F:Female)
                dic.Add("BirthPlaceType", arr1[7]); // 出生地代码
                dic.Add("BirthPlace", arr1[8]); // 出生地
                dic.Add("Nationality", arr1[9]); // 国籍
                dic.Add("Birthday", arr1[10]); // 出生日期 格式:2000-02-02
                dic.Add("WorkUnit", arr1[11]); // 工作单位
                dic.Add("Cebsus", arr1[12]);
                dic.Add("UpperUnit", arr1[13]); // 上级主管部门
                dic.Add("Post", arr1[14]); // 职务
                dic.Add("CertificateType", arr1[15]); // 证件类型
                dic.Add("CertificateID", arr1[16]); // 证件号码
                dic.Add("CareerProperty", arr1[17]); // 职业属性
                dic.Add("PostLevel", arr1[18]);
                dic.Add("FeeType", arr1[19]);
                dic.Add("Bubget", arr1[20]);
                dic.Add("ExternalPost", arr1[21]);
                dic.Add("DigitalPhoto", arr1[22]);
                dic.Add("Note", arr1[23]);
                dic.Add("OuterUnit", arr1[24]);
                dic.Add("PersonNo", arr1[25]);
            }
            catch (Exception e)
            {
                throw e;
            }
            return dic;
        }
        #endregion
    }



}
