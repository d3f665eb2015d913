using System;
using System.Globalization;

namespace EPassportDeclare.Codes.Idcard
{
    /// <summary>
    /// 身份证号码解析
    /// </summary>
    class Full
    {
        /// <summary>
        /// 读取身份证号码中的出生日期
        /// </summary>
        /// <param name="PersonNo">身份证号码</param>
        /// <param name="time">出生日期，读取成功时赋值</param>
        /// <returns>"0"为成功，"1"为号码长度不对，"2"为日期不合法</returns>
        public static string VerifyDate(string PersonNo, ref DateTime time)
        {
            string strBirth;
            // 18位号码第7位起为yyyyMMdd，15位号码第7位起为yyMMdd（19yy年）
            if (PersonNo.Length == 18)
            {
                strBirth = PersonNo.Substring(6, 8);
            }
            else if (PersonNo.Length == 15)
            {
                strBirth = "19" + PersonNo.Substring(6, 6);
            }
            else
            {
                return "1";
            }

            DateTime dtBirth;
            if (!DateTime.TryParseExact(strBirth, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtBirth))
            {
                return "2";
            }
            time = dtBirth;
            return "0";
        }
    }
}
