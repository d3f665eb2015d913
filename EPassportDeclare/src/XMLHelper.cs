/*
 * Reads typed values from XML config files by XPath and writes values back, creating any missing
 * elements along the path first. The static fields build config file paths under the application
 * base directory. Each ReadConfig overload loads the file fresh on every call and returns the
 * caller's default when loading fails, the node is missing, or its text is unusable; failures are
 * logged through GlobalHelper.ErrorLog rather than thrown. EditConfig calls CreateEle for each
 * path before selecting the node, so the node exists to receive its text, then saves the file.
 */
using System;
using System.Xml;
using EPassportDeclare.Codes;
using System.Collections.Generic;

namespace EPassportDeclare
{
    /// <summary>
    /// 工具类
    /// </summary>
    public class XMLHelper
    {
        /// <summary>
        /// TrimEnd plus the appended backslash guarantee exactly one trailing separator, so both
        /// "C:\App\" and "C:\App" become "C:\App\".
        /// </summary>
        public static readonly string CURRENTDIR = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + "\\";

        public static readonly string DICFILE = CURRENTDIR + "Config\\DIC.xml";

        public static readonly string GROUP_CONFIG = CURRENTDIR + "Config\\PrintGroupConfig.xml";

        public static readonly string MEMBER_APPLY_CONFIG = CURRENTDIR + "Config\\PrintMemberConfig.xml";

        public static readonly string MEMBER_APPROVAL_CONFIG = CURRENTDIR + "Config\\PrintMemberConfigApprove.xml";

        public static readonly string CONFIGFILE = CURRENTDIR + "Config\\UnitInfo.xml";

        /// <summary>
        /// 读取Config配置int类型的值
        /// </summary>
        /// <param name="xmlFile">配置文件地址</param>
        /// <param name="path">xml 路径</param>
        /// <param name="nDefauleValue">默认值</param>
        /// <returns>返回 xml 中的值</returns>
        public static int ReadConfig(string xmlFile, string path, int nDefauleValue)
        {
            int nRes = nDefauleValue;
            try
            {
                XmlDocument xDoc = new XmlDocument();
                // With no resolver, Load does not fetch external resources such as DTDs referenced
                // by the file.
                xDoc.XmlResolver = null;
                xDoc.Load(xmlFile);

                XmlNode root = xDoc.SelectSingleNode(path);
                if (root != null)
                {
                    string strValue = root.InnerText;

                    // A failed TryParse writes 0 into nRes, so the default must be restored; for
                    // example "abc" would otherwise return 0 instead of nDefauleValue.
                    if (!int.TryParse(strValue, out nRes))
                    {
                        nRes = nDefauleValue;
                    }
                }
            }
            catch (Exception)
            {
                // Load or XPath errors are swallowed here, so the caller still gets the default.
                GlobalHelper.ErrorLog.WriteLine(string.Format("读取{0}失败,Path:{1}", xmlFile, path));
            }
            return nRes;
        }

        /// <summary>
        /// 读取Config配置double类型的值
        /// </summary>
        /// <param name="xmlFile">配置文件地址</param>
        /// <param name="path">xml 路径</param>
        /// <param name="dDefauleValue">默认值</param>
        /// <returns>返回 xml 中的值</returns>
        public static double ReadConfig(string xmlFile, string path, double dDefauleValue)
        {
            double dRes = dDefauleValue;
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(xmlFile);

                XmlNode root = xDoc.SelectSingleNode(path);
                if (root != null)
                {
                    string strValue = root.InnerText;

                    // Parsing uses the current thread culture, so the decimal separator in the
                    // file must match it.
                    if (!double.TryParse(strValue, out dRes))
                    {
                        dRes = dDefauleValue;
                    }
                }
            }
            catch
            {
                GlobalHelper.ErrorLog.WriteLine(string.Format("读取{0}失败,Path:{1}", xmlFile, path));
            }
            return dRes;
        }

        /// <summary>
        /// 读取Config配置string类型的值
        /// </summary>
        /// <param name="xmlFile">配置文件地址</param>
        /// <param name="path">xml 路径</param>
        /// <param name="strDefauleValue">默认值</param>
        /// <returns>返回 xml 中的值</returns>
        public static string ReadConfig(string xmlFile, string path, string strDefauleValue)
        {
            string strRes = strDefauleValue;
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(xmlFile);

                XmlNode root = xDoc.SelectSingleNode(path);
                // Text that is empty or only whitespace counts as absent and keeps the default.
                if (root != null && !string.IsNullOrEmpty(root.InnerText.Trim()))
                {
                    strRes = root.InnerText;
                }
            }
            catch
            {
                GlobalHelper.ErrorLog.WriteLine(string.Format("读取{0}失败,Path:{1}", xmlFile, path));
            }
            // The default is trimmed too when no node was used, so strDefauleValue must not be
            // null.
            return strRes.Trim();
        }

        /// <summary>
        /// 修改 config 文件,不存在会创建节点
        /// </summary>
        /// <param name="xmlFile">config文件地址</param>
        /// <param name="dicPathValue">xml节点路径节点值格式 "key/key/key","value"</param>
        public static void EditConfig(string xmlFile, Dictionary<string, string> dicPathValue)
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(xmlFile);

                XmlNode root;

                // Pairs are applied in dictionary enumeration order, each on the same in-memory
                // document.
                foreach (KeyValuePair<string, string> kv in dicPathValue)
                {
                    //创建路径上缺少的节点
                    CreateEle(xDoc, kv, xmlFile);

                    root = xDoc.SelectSingleNode(kv.Key);
                    if (root != null)
                    {
                        root.InnerText = kv.Value;
                    }
                }

                xDoc.Save(xmlFile);

            }
            catch (Exception err)
            {
                // Unlike ReadConfig, errors reach the caller; the file may already hold elements
                // saved by CreateEle.
                throw err;
            }
        }

        /// <summary>
        /// Walks the path one segment at a time with a growing XPath ("Root", then "Root/Unit",
        /// then "Root/Unit/Name") and appends each missing element under the previous node; with
        /// only Root present, Unit is created under Root and Name under Unit.
        /// </summary>
        private static void CreateEle(XmlDocument doc, KeyValuePair<string, string> kv, string xmlFile)
        {
            string key = kv.Key;

            string[] keyArr = key.Split('/');
            if (keyArr == null || keyArr.Length == 0)
            {
                throw new Exception("传入参数有误");
            }

            XmlNode lastNode = null;
            string strMidKey = string.Empty;
            for (int i = 0; i <= keyArr.Length - 1; i++)
            {
                // Segments are trimmed, so the same name is used both in the XPath and for any new
                // element.
                strMidKey += keyArr[i].Trim();

                XmlNode current = doc.SelectSingleNode(strMidKey);

                if (current == null)
                {
                    XmlElement ele = doc.CreateElement(keyArr[i].Trim());

                    if (lastNode == null)
                    {
                        // Appending at document level only succeeds when the document has no root
                        // element yet; XmlDocument throws on a second one.
                        doc.AppendChild(ele);
                    }
                    else
                    {
                        lastNode.AppendChild(ele);
                    }
                    // Re-selecting makes the new element the parent for the next segment.
                    current = doc.SelectSingleNode(strMidKey);
                }

                lastNode = current;

                strMidKey += "/";
            }
            // The file is written once per key here, in addition to EditConfig's final save.
            doc.Save(xmlFile);
        }
    }
}
