/*
 * Holds the program's lookup tables and small file helpers in static state. On first use of the
 * class, the static constructor reads the dictionary XML into _dicInfo, with one list of code/name
 * pairs per child element. It then adds the sorted country list from Country.xml, which also fills
 * _dicCountryName; a missing dictionary file ends the process. GetValueByKey and ReplaceCodeToName
 * turn stored codes back into display names through those tables, and InitCbox binds a table to a
 * list control. The remaining methods read and write text files in GlobalHelper.Encoding, read
 * unit and contact settings from the config file, and keep an index of member files for a group
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace EPassportDeclare.Codes
{
    class Helper
    {
        /// <summary>
        /// Maps a country's name to its code, the reverse of the country MyDic pairs; when two
        /// entries share a name, the first code is kept.
        /// </summary>
        public static Dictionary<string, string> _dicCountryName = new Dictionary<string, string>();
        /// <summary>
        /// Maps a table name (the XML element name, or "Country") to its list of code/name pairs.
        /// It is null until the static constructor runs, and frmAddUnit adds to the
        /// OrganizationCode list directly, so every reader sees the new entry.
        /// </summary>
        public static Dictionary<string, List<MyDic>> _dicInfo = null;

        /// <summary>
        /// 复制列表
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static List<MyDic> CopyList(List<MyDic> dic)
        {
            // Always returns a new list, empty for null or empty input, so callers may add or
            // remove items without touching the shared table; the elements are carried over as
            // they are, not rebuilt.
            List<MyDic> _mList = new List<MyDic>();
            if (dic == null || dic.Count == 0)
            {
                return _mList;
            }
            _mList.AddRange(dic);
            return _mList;
        }

        /// <summary>
        /// 加载字典文件
        /// </summary>
        static Helper()
        {
            // Without the dictionary file nothing can be looked up, so the process exits with code
            // 1 after the message.
            if (!File.Exists(XMLHelper.DICFILE))
            {

                MessageBox.Show("字典配置文件不存在！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                System.Environment.Exit(1);
            }
            try
            {
                _dicInfo = new Dictionary<string, List<MyDic>>();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(XMLHelper.DICFILE);
                XmlNode wapNode = xmlDoc.SelectSingleNode("Dictionary");
                XmlNodeList nodeList = wapNode.ChildNodes;
                foreach (XmlNode node in nodeList)
                {
                    // Only the first element with a given name becomes a table; a later element of
                    // the same name is skipped along with its items. Other node types such as
                    // comments are ignored.
                    if (node.NodeType == XmlNodeType.Element && !_dicInfo.ContainsKey(node.Name))
                    {
                        List<MyDic> mList = new List<MyDic>();
                        _dicInfo.Add(node.Name, mList);
                        foreach (XmlNode item in node.ChildNodes)
                        {
                            if (item.NodeType == XmlNodeType.Element && item.Name == "Item")
                            {
                                // Both attributes are required: a missing key or value attribute
                                // throws NullReferenceException, which the catch reports and which
                                // stops the loading of the remaining tables.
                                string key = item.Attributes["key"].Value.Trim();
                                string value = item.Attributes["value"].Value.Trim();
                                _dicInfo[node.Name].Add(new MyDic(key, value));
                            }
                        }
                    }
                }
                // Runs after the dictionary tables so that "Country" is added to the filled
                // _dicInfo; a Country element in the dictionary file would make that Add throw.
                GetCountry();
            }
            catch (Exception ex)
            {
                // Failures are shown and logged but not rethrown, so the program keeps running
                // with whatever tables were loaded before the error.
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                GlobalHelper.ErrorLog.WriteLine("加载字典信息", "失败：" + ex.Message);
            }
        }

        #region GetCountry 获取国家信息
        /// <summary>
        /// 获取国家信息
        /// </summary>
        public static List<MyDic> GetCountry()
        {
            // Builds the country table from Config\Country.xml under the program's folder;
            // GetAttribute gives an empty string where code or name is missing.
            List<MyDic> _mList = new List<MyDic>();
            try
            {
                XmlDocument _xDoc = new XmlDocument();
                _xDoc.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Config\\Country.xml");
                XmlNode rootNode = _xDoc.SelectSingleNode("root");
                XmlNodeList nodeLi = rootNode.ChildNodes;
                string code = string.Empty;
                string name = string.Empty;
                MyDic md;
                foreach (XmlNode node in nodeLi)
                {
                    // The cast throws for a non-element child such as a comment, which ends the
                    // load through the catch.
                    XmlElement ele = (XmlElement)node;
                    code = ele.GetAttribute("code").Trim();
                    name = ele.GetAttribute("name").Trim();
                    md = new MyDic(code, name);
                    if (!Helper._dicCountryName.ContainsKey(name))
                    {
                        Helper._dicCountryName.Add(name, code);
                    }
                    _mList.Add(md);
                }
                // Sorted by MyDic's own comparison before it is stored, so bound country lists
                // appear in that order.
                _mList.Sort();
                // Add throws if a Country table already exists, for example on a second call; the
                // catch reports it and the list built here is still returned.
                _dicInfo.Add("Country", _mList);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                GlobalHelper.ErrorLog.WriteLine("加载国家列表", "失败：" + ex.Message);
            }
            return _mList;
        }
        #endregion
        #region InitCbox 初始化combox
        /// <summary>
        /// 初始化combox
        /// </summary>
        /// <param name="cb"></param>
        /// <param name="source"></param>
        public static void InitCbox(ListControl cb, List<MyDic> source)
        {
            // The old source is detached first so that changing DisplayMember and ValueMember does
            // not rebind against it; both name MyDic's Name and Code properties and must be set
            // before the new source is attached. SelectedIndex -1 afterwards leaves nothing chosen
            // after binding.
            cb.DataSource = null;
            cb.DisplayMember = "Name";
            cb.ValueMember = "Code";
            cb.DataSource = source;//绑定数据源
            cb.SelectedIndex = -1;
        }
        #endregion
        #region ClearSelection 清除选择
        /// <summary>
        /// 清除选择
        /// </summary>
        /// <param name="lc"></param>
        public static void ClearSelection(ListControl lc)
        {
            // Under Mono, -1 from a later entry of a bound list moves it to the first entry; a
            // second -1 clears it. On .NET the second set changes nothing.
            lc.SelectedIndex = -1;
            lc.SelectedIndex = -1;
        }
        #endregion

        /// <summary>
        /// 获得key-value的值
        /// </summary>
        /// <param name="code"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetValueByKey(string code, string type)
        {
            string value = string.Empty;
            // An unknown table or a code with no match yields an empty string, not an error, but
            // code itself must not be null. Both sides are trimmed and the first match wins, so "
            // 01" finds an entry with code "01".
            if (_dicInfo.ContainsKey(type))
            {
                foreach (MyDic md in _dicInfo[type])
                {
                    if (md.Code.Trim() == code.Trim())
                    {
                        value = md.Name.Trim();
                        break;
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// 替换代码为名称
        /// </summary>
        /// <param name="dicInfo">团组数据对象</param>
        public static void ReplaceCodeToName(Dictionary<string, string> dicInfo)
        {
            // Rewrites each known code field in place with its display name from the matching
            // table; a field whose code is not found becomes an empty string.
            if (dicInfo.ContainsKey("VisitTask"))
            {
                dicInfo["VisitTask"] = Helper.GetValueByKey(dicInfo["VisitTask"], "VisitTask");
            }
            if (dicInfo.ContainsKey("VisitType"))
            {
                dicInfo["VisitType"] = Helper.GetValueByKey(dicInfo["VisitType"], "VisitType");
            }
            if (dicInfo.ContainsKey("CrossType"))
            {
                dicInfo["CrossType"] = Helper.GetValueByKey(dicInfo["CrossType"], "CrossType");
            }
            if (dicInfo.ContainsKey("CertificateType"))
            {
                dicInfo["CertificateType"] = Helper.GetValueByKey(dicInfo["CertificateType"], "CertificateType");
            }
            if (dicInfo.ContainsKey("Sex"))
            {
                dicInfo["Sex"] = Helper.GetValueByKey(dicInfo["Sex"], "Sex");
            }
            if (dicInfo.ContainsKey("Cebsus"))
            {
                dicInfo["Cebsus"] = Helper.GetValueByKey(dicInfo["Cebsus"], "Cebsus");
            }
            if (dicInfo.ContainsKey("FeeType"))
            {
                dicInfo["FeeType"] = Helper.GetValueByKey(dicInfo["FeeType"], "FeeType");
            }
            if (dicInfo.ContainsKey("Nationality"))
            {
                dicInfo["Nationality"] = Helper.GetValueByKey(dicInfo["Nationality"], "Nationality");
            }
            if (dicInfo.ContainsKey("BirthPlace"))
            {
                // BirthPlaceType is read here while it still holds its raw code: "001" selects the
                // BirthPlace table, any other value the country table. A BirthPlace entry without
                // a BirthPlaceType entry throws KeyNotFoundException.
                if (dicInfo["BirthPlaceType"] == "001")
                {
                    dicInfo["BirthPlace"] = Helper.GetValueByKey(dicInfo["BirthPlace"], "BirthPlace");
                }
                else
                {
                    dicInfo["BirthPlace"] = Helper.GetValueByKey(dicInfo["BirthPlace"], "Country");
                }
            }
            if (dicInfo.ContainsKey("PostLevel"))
            {
                // Must run before CareerProperty is replaced below, because the table name is
                // built from its raw code: CareerProperty "2" looks PostLevel up in table
                // "PostLevel_2". A PostLevel entry therefore needs a CareerProperty entry.
                dicInfo["PostLevel"] = Helper.GetValueByKey(dicInfo["PostLevel"], "PostLevel_" + dicInfo["CareerProperty"]);
            }

            if (dicInfo.ContainsKey("CareerProperty"))
            {
                dicInfo["CareerProperty"] = Helper.GetValueByKey(dicInfo["CareerProperty"], "CareerProperty");
            }
            if (dicInfo.ContainsKey("BirthPlaceType"))
            {
                dicInfo["BirthPlaceType"] = Helper.GetValueByKey(dicInfo["BirthPlaceType"], "BirthPlaceType");
            }
            if (dicInfo.ContainsKey("ReportUnit"))
            {
                // The reporting unit and, below, the upper unit are both resolved through the
                // OrganizationCode table that frmAddUnit extends.
                dicInfo["ReportUnit"] = Helper.GetValueByKey(dicInfo["ReportUnit"], "OrganizationCode");
            }
            if (dicInfo.ContainsKey("GroupPropertyChild"))
            {
                // Same ordering rule as PostLevel: the sub-property table is chosen by
                // GroupProperty's raw code before that field is turned into a name.
                dicInfo["GroupPropertyChild"] = Helper.GetValueByKey(dicInfo["GroupPropertyChild"], "GroupProperty_" + dicInfo["GroupProperty"]);
            }
            if (dicInfo.ContainsKey("GroupProperty"))
            {
                dicInfo["GroupProperty"] = Helper.GetValueByKey(dicInfo["GroupProperty"], "GroupProperty");
            }
            if (dicInfo.ContainsKey("GroupProperty"))
            {
                // Combines the two names, for example "A" and "B" into "A(B)". This needs a
                // GroupPropertyChild entry, and Add throws if GroupPropertyInTable is already
                // present, so the method cannot be run twice on the same dictionary.
                dicInfo.Add("GroupPropertyInTable", dicInfo["GroupProperty"] + "(" + dicInfo["GroupPropertyChild"] + ")");
            }
            if (dicInfo.ContainsKey("PassAllCountryType"))
            {
                dicInfo["PassAllCountryType"] = Helper.GetValueByKey(dicInfo["PassAllCountryType"], "PassCountryType");
            }
            if (dicInfo.ContainsKey("Grouptag"))
            {
                dicInfo["Grouptag"] = Helper.GetValueByKey(dicInfo["Grouptag"], "GroupTag");
            }
            if (dicInfo.ContainsKey("UpperUnit"))
            {
                dicInfo["UpperUnit"] = Helper.GetValueByKey(dicInfo["UpperUnit"], "OrganizationCode");
            }
            if (dicInfo.ContainsKey("VisitProperty"))
            {
                dicInfo["VisitProperty"] = Helper.GetValueByKey(dicInfo["VisitProperty"], "VisitProperty");
            }

        }

        #region SaveFile 保存文件
        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="file"></param>
        /// <param name="strContext"></param>
        public static void SaveFile(string file, string strContext)
        {
            // FileMode.Create replaces any existing file; the text is written in
            // GlobalHelper.Encoding, which ReadFile uses to read it back, and GetBytes adds no
            // byte-order mark.
            using (FileStream bw = new FileStream(file, FileMode.Create, FileAccess.Write))
            {
                byte[] buffer = GlobalHelper.Encoding.GetBytes(strContext);
                bw.Write(buffer, 0, buffer.Length);
                bw.Close();
            }
        }
        #endregion

        public static string CompanyId
        {
            get
            {
                // Each access reads the config file again, so a value saved there shows on the
                // next read; a missing value gives an empty string.
                return XMLHelper.ReadConfig(XMLHelper.CONFIGFILE, "UnitInfo/CompanyID", string.Empty);
            }
        }

        public static string CompanyName
        {
            get
            {
                return XMLHelper.ReadConfig(XMLHelper.CONFIGFILE, "UnitInfo/CompanyName", string.Empty);
            }
        }

        #region ReadFile 读文件
        /// <summary>
        /// 读文件
        /// </summary>
        /// <param name="file"></param>
        public static string ReadFile(string file)
        {
            string strReturn = string.Empty;
            using (FileStream bw = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                // The buffer is sized to the whole file and decoded in one go with the same
                // encoding SaveFile writes with.
                byte[] buffer = new byte[bw.Length];
                bw.Read(buffer, 0, buffer.Length);
                strReturn = GlobalHelper.Encoding.GetString(buffer);
                bw.Close();
            }
            return strReturn;
        }

        #endregion

        #region GetContacter 获取联系人及电话
        /// <summary>
        /// 获取联系人及电话
        /// </summary>
        /// <returns></returns>
        public static List<Contacter> GetContacter()
        {
            List<Contacter> _Contacters = new List<Contacter>();
            string ContracterName = XMLHelper.ReadConfig(XMLHelper.CONFIGFILE, "UnitInfo/ContracterName", string.Empty);
            // Names and phones are kept as comma-separated lists in the config and paired by
            // position.
            string[] name = ContracterName.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            string ContracterTel = XMLHelper.ReadConfig(XMLHelper.CONFIGFILE, "UnitInfo/ContracterTel", string.Empty);
            string[] tel = ContracterTel.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            // The names decide the count: a name without a phone at its position gets an empty
            // phone, and surplus phones are dropped. Empty entries are removed from each list on
            // its own, so names "A,B" with phones ",2" give A the phone "2" and B none.
            for (int i = 0; i < name.Length; i++)
            {
                string _name = name[i].ToString();
                string _tel = (i >= tel.Length || tel[i] == null) ? string.Empty : tel[i];
                _Contacters.Add(new Contacter(_name, _tel));
            }
            return _Contacters;
        }
        #endregion

        #region ReplaceBadCharOfFileName 替换非法字符
        /// <summary>
        /// 替换非法字符
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string ReplaceBadCharOfFileName(string fileName)
        {
            // Removes, rather than replaces, the characters Windows forbids in file names and also
            // every space, so "a b:c" becomes "abc".
            string result = fileName;

            result = result.Replace("\\", string.Empty);
            result = result.Replace("/", string.Empty);
            result = result.Replace(":", string.Empty);
            result = result.Replace("*", string.Empty);
            result = result.Replace("?", string.Empty);
            result = result.Replace("\"", string.Empty);
            result = result.Replace("<", string.Empty);
            result = result.Replace(">", string.Empty);
            result = result.Replace("|", string.Empty);
            result = result.Replace(" ", string.Empty);

            return result;
        }
        #endregion

        #region GetMemberList 获取成员列表
        /// <summary>
        /// 获取成员列表
        /// </summary>
        /// <param name="sPath"></param>
        /// <returns></returns>
        internal static List<string> GetMemberList(string sPath)
        {
            // Returns the member files of a group folder in a stable order kept in a file named
            // Index inside it. Paths already listed come first in their listed order, then new
            // .bin files are appended both to the list and to Index.
            List<string> mList = new List<string>();
            string[] mFiles = Directory.GetFiles(sPath, "*.bin");
            Dictionary<string, int> dic = new Dictionary<string, int>();
            string s = Path.Combine(sPath, "Index");
            if (!File.Exists(s))
            {
                // FileMode.Append creates the empty Index file so the reader below can open it.
                using (FileStream fs = new FileStream(s, FileMode.Append, FileAccess.Write, FileShare.Delete))
                {
                    fs.Close();
                }
            }
            using (StreamReader sr = new StreamReader(s, GlobalHelper.Encoding))
            {
                while (!sr.EndOfStream)
                {
                    string sFile = sr.ReadLine().Trim();
                    // Lines whose file no longer exists, and repeated lines, are skipped but left
                    // in Index.
                    if (File.Exists(sFile) && !dic.ContainsKey(sFile))
                    {
                        dic.Add(sFile, 0);
                        mList.Add(sFile);
                    }
                }
                sr.Close();
            }
            using (StreamWriter sw = new StreamWriter(s, true, GlobalHelper.Encoding))
            {
                for (int i = 0; i < mFiles.Length; i++)
                {
                    // Files ending in Group.bin, the file FrmOpenGroup treats as the group, are
                    // left out; a file already in Index is recognised only by the exact path
                    // string GetFiles returns.
                    if (!mFiles[i].EndsWith("Group.bin")
                        && !dic.ContainsKey(mFiles[i]))
                    {
                        sw.WriteLine(mFiles[i]);
                        mList.Add(mFiles[i]);
                    }
                }
                sw.Flush();
                sw.Close();
            }

            return mList;
        }

        #endregion


    }
}
