using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace EPassportDeclare.Codes
{
    #region 结构体区
    /// <summary>
    /// 数据字典项
    /// </summary>
    struct MyDic : IComparable<MyDic>
    {
        private string sCode;
        private string sName;

        public MyDic(string _sCode, string _sName)
        {
            sCode = _sCode;
            sName = _sName;
        }

        public string Code
        {
            get { return sCode; }
            set { sCode = value; }
        }

        public string Name
        {
            get { return sName; }
            set { sName = value; }
        }

        public int CompareTo(MyDic other)
        {
            return Name.CompareTo(other.Name);
        }
    }

    /// <summary>
    /// 人员信息结构
    /// </summary>
    struct PersonInfo
    {
        private string sPersonInfoPath;   //带路径的文件名

        private string sPersonInfoName;   //不带路径的文件名

        public PersonInfo(string _sPersonInfoPath, string _sPersonInfoName)
        {
            sPersonInfoPath = _sPersonInfoPath;
            sPersonInfoName = _sPersonInfoName;

        }

        public string PersonInfoPath
        {
            get { return sPersonInfoPath; }
            set { sPersonInfoPath = value; }
        }

        public string PersonInfoName
        {
            get { return sPersonInfoName; }
            set { sPersonInfoName = value; }
        }
    }

    /// <summary>
    /// 学位结构
    /// </summary>
    struct Degree
    {
        private string sDegreeCode;  //学位编码

        private string sDegreeName;  //学位

        public Degree(string _sDegreeCode, string _sDegreeName)
        {
            sDegreeCode = _sDegreeCode;
            sDegreeName = _sDegreeName;

        }

        public string DegreeCode
        {
            get { return sDegreeCode; }
            set { sDegreeCode = value; }
        }

        public string DegreeName
        {
            get { return sDegreeName; }
            set { sDegreeName = value; }
        }

    }

    #endregion

    #region 日志记录类

    /// <summary>
    /// 日志的创建周期类型
    /// </summary>
    public enum CreateCycleType
    {
        /// <summary>
        /// 一天
        /// </summary>
        Day,    

        /// <summary>
        /// 一个月
        /// </summary>
        Month,

        /// <summary>
        /// 一年
        /// </summary>
        Year,

        /// <summary>
        /// 永不创建新文件
        /// </summary>
        UnCycle
    }  

    public class LogFile
    {
#if DEBUG
        bool isDebug = true;
#else
        bool isDebug;
#endif
        string _sPath = @".\Log\";
        string _sFilePreName = @"error_";
        /// <summary>
        /// Serialises WriteLine calls on this instance. The mutex is unnamed, so it does not
        /// coordinate with other processes.
        /// </summary>
        System.Threading.Mutex m_WriteMutex = new System.Threading.Mutex();  //作业互斥量

        WriteOnVersion writeOnVersion = WriteOnVersion.All;

        /// <summary>
        /// Three y's still format the full year, for example 2024-03-05 with "yyyMMdd" gives
        /// 20240305.
        /// </summary>
        string _sCreateCycle = "yyyMMdd";

        public LogFile(string sPath, string sFilePreName, CreateCycleType createCycleType, WriteOnVersion writeOnVersion)
        {
            this.writeOnVersion = writeOnVersion;

            // An empty path keeps the default .\Log\ folder, which is relative to the current
            // working directory. A failure to create a supplied folder is ignored here and retried
            // on each write.
            if ((sPath != null) && (sPath != string.Empty))
            {
                if (!Directory.Exists(sPath))
                {
                    try
                    {
                        Directory.CreateDirectory(sPath);
                    }
                    catch
                    {

                    }
                }
                _sPath = sPath;
            }     
            
            if ((sFilePreName != null) && (sFilePreName != string.Empty))
            {
                _sFilePreName = sFilePreName;
            }

            switch (createCycleType)
            {
                case CreateCycleType.Day:
                    _sCreateCycle = "yyyMMdd"; //每日创建一个文件

                    break;

                case CreateCycleType.Month:
                    _sCreateCycle = "yyyMM";  //每月创建一个文件
                    break;

                case CreateCycleType.Year:
                    _sCreateCycle = "yyyy";  //每年创建一个文件
                    break;

                case CreateCycleType.UnCycle:
                    // An empty format adds no date, so every entry goes to prefix + ".log".
                    _sCreateCycle = "";  //永不创建新文件
                    break;
            }

        }
        public bool WriteLine(string msgText)
        {
            return WriteLine(string.Empty, msgText);

        }

        /// <summary>
        /// 日志记录方法
        /// </summary>
        /// <param name="operatorStr">记录者</param>
        /// <param name="msgText">记录的文本</param>
        /// <returns></returns>
        public bool WriteLine(string operatorStr, string msgText)
        {

             


            FileStream fileStream = null;
            StreamWriter streamWriter = null;
            bool isSuccess = true;



            // The mutex is taken before isWrite and released after the block. An exception
            // escaping between these points would leave it held, because no finally covers the
            // release.
            m_WriteMutex.WaitOne();   //运行新线程互斥操作


            if (isWrite())   //判断是否写入日志
            {
                try
                {
                    // 构造一个完整的文件名
                    String strPath = _sPath;
                    if (!Directory.Exists(strPath))
                    {
                        Directory.CreateDirectory(strPath);
                    }

                    // The date in the file name comes from the current time, so each new day,
                    // month or year, depending on the period, starts a new file.
                    string strLogFile = strPath + "\\" + _sFilePreName + (_sCreateCycle == "" ? "" : DateTime.Now.ToString(_sCreateCycle)) + ".log";
                    if (!File.Exists(strLogFile))
                    {
                        FileStream fileCreated = File.Create(strLogFile);
                        fileCreated.Close();
                    }

                    // FileShare.None means a second process writing the same log at that moment
                    // fails. That failure is caught and returned as false.
                    fileStream = new FileStream(strLogFile, FileMode.Append, FileAccess.Write, FileShare.None);
                    fileStream.Seek(0, SeekOrigin.End);

                    streamWriter = new StreamWriter(fileStream, System.Text.Encoding.UTF8);

                    string strLogText;
                    strLogText = DateTime.Now.ToString("yyy-MM-dd ")
                        + DateTime.Now.ToString("T")
                        + "," + operatorStr
                        + "," + msgText;


                    streamWriter.WriteLine(strLogText);

                    // The writer and stream are closed here on success and set to null, so the
                    // finally block only closes them when an exception occurred first.
                    if (streamWriter != null)
                    {
                        streamWriter.Close();

                        streamWriter = null;
                    }

                    if (fileStream != null)
                    {
                        fileStream.Close();
                        fileStream = null;
                    }
                }
                catch (Exception)
                {
                    // 这里把异常信息记下就行了，不用抛出来，否则会引起连锁反应。
                    isSuccess = false;
                }
                finally
                {
                    try
                    {
                        if (streamWriter != null)
                        {
                            streamWriter.Close();

                            streamWriter = null;
                        }

                        if (fileStream != null)
                        {
                            fileStream.Close();
                            fileStream = null;
                        }
                    }
                    catch
                    {
                    }


                }

            }

             

            m_WriteMutex.ReleaseMutex();  //运行新线程互斥操作完成


            return isSuccess;
        }

        /// <summary>
        /// 判断是否写入日志
        /// </summary>
        /// <returns></returns>
        private bool isWrite()
        {
            bool isWritable = false;

            switch (writeOnVersion)
            {
                case WriteOnVersion.All:
                    isWritable = true;

                    break;

                // isDebug is true in a Debug build only, so Debug-only logs are written there and
                // Release-only logs in a Release build.
                case WriteOnVersion.Debug:
                    if (isDebug)
                    {
                        isWritable = true;
                    }
                    break;

                case WriteOnVersion.Release:
                    if (isDebug == false)
                    {
                        isWritable = true;
                    }
                    break;
            }

            return isWritable;

        }

        public void WriteFile(string filename, byte[] dataText)
        {
            try
            {
                FileInfo fi = new FileInfo(filename);
                // Create replaces any existing file, so no old tail is left. All errors are ignored.
                FileStream fs1 = fi.Create();
                fs1.Write(dataText, 0, dataText.Length);
                fs1.Close();
            }
            catch (Exception)
            {

            }
        }
    }

    #endregion 日志记录类

    /// <summary>
    /// 辅助类
    /// </summary>
    public class GlobalHelper
    {
        #region 属性成员区

        public static string XMLPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GroupInformation");

        public static LogFile ErrorLog = new LogFile("", "", CreateCycleType.Month, WriteOnVersion.All);  //错误日志
        /// <summary>
        /// An empty path and prefix fall back to .\Log\ and "error_".
        /// </summary>
        public static LogFile ProcessLog = new LogFile("", "prc", CreateCycleType.Month, WriteOnVersion.Debug);  //运行过程日志

        /// <summary>
        /// The gb2312 encoding must be available at startup, since this static field is set when
        /// the class is first used.
        /// </summary>
        public static System.Text.Encoding Encoding = System.Text.Encoding.GetEncoding("gb2312");


        #endregion 属性成员区

        #region privateMethods

        #region 单双字节转换 ToDBS

        public static string ToDBS(string str)
        {
            // Every character goes through RegReplace, so full-width punctuation and the
            // full-width space are converted as well as letters and digits.
            return Regex.Replace(str, @".", new MatchEvaluator(RegReplace));
        }

        private static string RegReplace(Match m)
        {
            //如果是全角则减去 65248
            if ((m.Value[0] >= 65281) & (m.Value[0] <= 65374))
            {
                // Full-width forms U+FF01–U+FF5E sit 65248 (0xFEE0) above ASCII 0x21–0x7E. For
                // example, full-width "Ａ" (65313) becomes "A" (65).
                char c1 = (char)(m.Value[0] - 65248);
                return c1.ToString();
            }

            //如果是空格，则需要全角的到空格"　"。
            if (m.Value[0] == 12288)
            {
                return " ";
            }
            return m.Value;
        }
        #endregion

        #region IsIDCard
        #region  验证18位身份证号 IsIDCard18(string Id)
        /// <summary>
        /// 验证18位身份证号
        /// </summary>
        /// <param name="Id">身份证</param>
        /// <returns>真假</returns>
        public static bool IsIDCard18(string Id)
        {
            long n = 0;

            // The first 17 characters must be digits forming a number of at least 10^16, so there
            // is no leading zero. After mapping x/X to 0, the whole 18 characters must also parse
            // as a number.
            if (long.TryParse(Id.Remove(17), out n) == false
                || n < Math.Pow(10, 16) || long.TryParse(Id.Replace('x', '0').Replace('X', '0'), out n) == false)
            {
                return false;
            }

            string address = "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62" +
                "x15x33x42x51x63x21x34x43x52x64x65x71x81x82x91";

            // This is a substring search, so a prefix must be one of the listed two-digit codes.
            // The "x" separators stop a match across two adjacent codes.
            if (address.IndexOf(Id.Remove(2)) == -1)
            {
                return false;
            }

            // Characters 7–14 are yyyyMMdd. Inserting at 6 first and then at 4 keeps the positions
            // valid, so 19900101 becomes 1990-01-01.
            string birth = Id.Substring(6, 8).Insert(6, "-").Insert(4, "-");


            DateTime time = new DateTime();
            if (DateTime.TryParse(birth, out time) == false)
            {
                return false;
            }

            string[] arrVarifyCode = ("1,0,x,9,8,7,6,5,4,3,2").Split(',');
            string[] Wi = ("7,9,10,5,8,4,2,1,6,3,7,9,10,5,8,4,2").Split(',');
            char[] Ai = Id.Remove(17).ToCharArray();
            int sum = 0;
            for (int i = 0; i < 17; i++)
            {
                // The checksum is a weighted sum of the first 17 digits. Its value mod 11 indexes
                // the check-character table, so a remainder of 2 requires a final "x" or "X".
                sum += int.Parse(Wi[i]) * int.Parse(Ai[i].ToString());
            }
            int y = -1;
            Math.DivRem(sum, 11, out y);
            if (arrVarifyCode[y] != Id.Substring(17, 1).ToLower())
            {
                return false;
            }

            return true;//符合18位身份证标准
        }
        #endregion

        #region 验证15位身份证号 IsIDCard15(string Id)
        /// <summary>
        /// 验证15位身份证号
        /// </summary>
        /// <param name="Id">身份证</param>
        /// <returns>真假</returns>
        public static bool IsIDCard15(string Id)
        {
            long n = 0;
            if (long.TryParse(Id, out n) == false || n < Math.Pow(10, 14))
            {
                return false;
            }

            string address = "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62" +
                "x15x33x42x51x63x21x34x43x52x64x65x71x81x82x91";

            if (address.IndexOf(Id.Remove(2)) == -1)
            {
                return false;
            }

            // Characters 7–12 are yyMMdd, turned into yy-MM-dd before a culture-dependent parse.
            string birth = Id.Substring(6, 6).Insert(4, "-").Insert(2, "-");
            DateTime time = new DateTime();
            if (DateTime.TryParse(birth, out time) == false)
            {
                return false;
            }

            return true;//符合15位身份证标准
        }
        #endregion

        #region 验证身份证号 IsIDCard(string Id)
        /// <summary>
        /// 验证身份证号
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static bool IsIDCard(string Id)
        {
            // Any length other than 15 or 18 is rejected. This check looks only at the region code
            // and birth date; it does not verify the checksum.
            if (Id.Length != 18 && Id.Length != 15)
            {
                return false;
            }

            System.Collections.ArrayList Areas = new System.Collections.ArrayList();
            Areas.Add("11");
            Areas.Add("22");
            Areas.Add("35");
            Areas.Add("44");
            Areas.Add("53");
            Areas.Add("12");
            Areas.Add("23");
            Areas.Add("36");
            Areas.Add("45");
            Areas.Add("54");
            Areas.Add("13");
            Areas.Add("31");
            Areas.Add("37");
            Areas.Add("46");
            Areas.Add("61");
            Areas.Add("14");
            Areas.Add("32");
            Areas.Add("41");
            Areas.Add("50");
            Areas.Add("62");
            Areas.Add("15");
            Areas.Add("33");
            Areas.Add("42");
            Areas.Add("51");
            Areas.Add("63");
            Areas.Add("21");
            Areas.Add("34");
            Areas.Add("43");
            Areas.Add("52");
            Areas.Add("64");
            Areas.Add("65");
            Areas.Add("71");
            Areas.Add("81");
            Areas.Add("82");
            Areas.Add("91");

            string code = Id.Substring(0, 2);
            if (Areas.Contains(code))
            {
                if (Id.Length == 18)
                {
                    try
                    {
                        // ParseExact with a null provider uses the current culture. Only the date
                        // format is tested, and the other digits are not checked.
                        DateTime.ParseExact(Id.Substring(6, 8), "yyyyMMdd", null);
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else if (Id.Length == 15)
                {
                    try
                    {
                        DateTime.ParseExact(Id.Substring(6, 6), "yyMMdd", null);
                        return true;
                    }
                    catch
                    {
                        return false;
                    }

                }
            }
            return false;
        }
        #endregion
        #endregion

        #endregion privateMethods
    }
}
