using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace EPassportDeclare.Codes
{
    /// <summary>
    /// 汉字转拼音
    /// </summary>
    public static class PinYin
    {
        /// <summary>
        /// 拼音数据文件：每行为“读音 汉字…”，先列各字的常用读音，后列其他读音；以*开头的行为作姓时的读音
        /// </summary>
        static readonly string PINYINFILE = XMLHelper.CURRENTDIR + "Config\\PinYin.txt";

        /// <summary>
        /// 每个汉字的读音，常用读音在前
        /// </summary>
        static Dictionary<char, List<string>> _dicReading = new Dictionary<char, List<string>>();

        /// <summary>
        /// 作姓时的读音
        /// </summary>
        static Dictionary<char, string> _dicXing = new Dictionary<char, string>();

        static PinYin()
        {
            foreach (string line in File.ReadAllLines(PINYINFILE, Encoding.UTF8))
            {
                string[] arr = line.Split(' ');
                if (arr.Length != 2)
                {
                    continue;
                }
                foreach (char c in arr[1])
                {
                    if (arr[0].StartsWith("*"))
                    {
                        _dicXing[c] = arr[0].Substring(1);
                    }
                    else
                    {
                        if (!_dicReading.ContainsKey(c))
                        {
                            _dicReading.Add(c, new List<string>());
                        }
                        if (!_dicReading[c].Contains(arr[0]))
                        {
                            _dicReading[c].Add(arr[0]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 取得所有读音组合，常用读音在前；每个字一个音节，以空格分隔，如“张三”为“ZHANG SAN”
        /// </summary>
        /// <param name="Chinese">中文</param>
        /// <returns>读音组合列表，空文本返回空列表</returns>
        public static ArrayList ConvertAll(string Chinese)
        {
            return Combine(Chinese, false);
        }

        /// <summary>
        /// 取得第一个读音组合
        /// </summary>
        /// <param name="Chinese">中文</param>
        /// <param name="IsXing">是否为姓，为姓时先用作姓时的读音</param>
        /// <param name="bn">有多个读音组合时为true</param>
        /// <returns>拼音</returns>
        public static string Convert(string Chinese, bool IsXing, ref bool bn)
        {
            ArrayList lstPinYin = Combine(Chinese, IsXing);
            bn = lstPinYin.Count > 1;
            return lstPinYin.Count > 0 ? lstPinYin[0].ToString() : string.Empty;
        }

        private static ArrayList Combine(string Chinese, bool IsXing)
        {
            ArrayList lstPinYin = new ArrayList();
            if (string.IsNullOrEmpty(Chinese))
            {
                return lstPinYin;
            }
            lstPinYin.Add(string.Empty);
            foreach (char c in Chinese)
            {
                // 多音字使组合成倍增加，前面的字变化最慢，所以第一个组合全是常用读音
                ArrayList lstNext = new ArrayList();
                foreach (string strPrev in lstPinYin)
                {
                    foreach (string strReading in GetReadings(c, IsXing))
                    {
                        lstNext.Add(strPrev.Length == 0 ? strReading : strPrev + " " + strReading);
                    }
                }
                lstPinYin = lstNext;
            }
            return lstPinYin;
        }

        private static List<string> GetReadings(char c, bool IsXing)
        {
            List<string> lstReading = new List<string>();
            // 非汉字（如“·”）保持原样
            if (!_dicReading.ContainsKey(c))
            {
                lstReading.Add(c.ToString());
                return lstReading;
            }
            if (IsXing && _dicXing.ContainsKey(c))
            {
                lstReading.Add(_dicXing[c]);
            }
            foreach (string strReading in _dicReading[c])
            {
                if (!lstReading.Contains(strReading))
                {
                    lstReading.Add(strReading);
                }
            }
            return lstReading;
        }
    }
}
