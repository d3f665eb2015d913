/*
 * Prints one page of a passport declaration form from an XML layout that places text, images,
 * rectangles and lines. A PrintTable is built with the layout path and two dictionaries of text
 * and images keyed by item name. InitPrintInfo reads the layout into a list of PrintNode items,
 * filling each item's text or image from those dictionaries by its Name. Print then raises
 * PrintPage, which draws every item in list order, so InitPrintInfo must run first or the page
 * comes out blank. PrintPerson and PrintGroup wrap this sequence and add a PDF417 barcode image
 * built from the parsed data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using EPassportDeclare.Codes;
using EPassportDeclare.Properties;

namespace EPassportDeclare.Print
{
    /// <summary>
    /// 打印输出类
    /// </summary>
    class PrintTable 
    {
        /// <summary>
        /// The PrintPage handler never sets HasMorePages, so each Print call produces exactly one
        /// page.
        /// </summary>
        PrintDocument printDoc;
        /// <summary>
        /// Looked up by each layout item's Name; a matching entry replaces the Value text given in
        /// the layout.
        /// </summary>
        Dictionary<string, string> _dicvalue;
        Dictionary<string, Image> _dicImage;


        #region 得到一个以毫米为单位的标尺

        /// <summary>
        /// 把毫米转换成打印用的Pixels
        /// </summary>
        /// <param name="mm">毫米</param>
        /// <returns></returns>
        public static float GetpixelsByMM(float mm)
        {
            // Converts millimetres to hundredths of an inch, the default unit of a printer page's
            // Graphics: mm / 25.4 gives inches, times 100. For example, 25.4 mm gives 100 and 10
            // mm gives about 39.37.
            return mm / 2.54f * 10f;

        }
        #endregion 得到一个以毫米为单位的标尺

        /// <summary>
        /// Filled by GetNode and drawn in this order by printDoc_PrintPage. It is never cleared, so
        /// a second InitPrintInfo call adds every item again.
        /// </summary>
        List<PrintNode> _lstNodes = new List<PrintNode>();
        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="strConfigFile">打印配置文件</param>
        /// <param name="dicValue">打印的文本信息</param>
        /// <param name="dicImage">打印的图像</param>
        public PrintTable(string strConfigFile, Dictionary<string, string> dicValue, Dictionary<string, Image> dicImage)
        {
            printDoc = new PrintDocument();
            printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
            _strConfigFile = strConfigFile;
            _dicvalue = dicValue;
            _dicImage = dicImage;
        }
        #endregion
        #region printDoc_PrintPage
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            // The whole list goes onto this single page; nothing is split across pages.
            foreach (PrintNode _node in _lstNodes)
            {

                _node.Print(e.Graphics);

            }
        }
        #endregion printDoc_PrintPage
        #region Print
        /// <summary>
        /// 使用PrintTable中内容进行打印
        /// </summary>
        public void Print()
        {

            // The printer settings on printDoc are never changed here, so the default printer and
            // page settings are used.
            printDoc.Print();

        }
        #endregion

        string _strConfigFile = string.Empty;
        #region InitPrintInfo
        /// <summary>
        /// 初始化本对象中的打印内容
        /// </summary>
        /// <returns></returns>
        public bool InitPrintInfo()
        {
            bool isSuccess = false;
            try
            {

                // 文件不存在
                if (!System.IO.File.Exists(_strConfigFile))
                {
                    // Thrown only to reach the catch below, which shows the message and makes the
                    // method return false.
                    throw new Exception("打印配置文件 " + _strConfigFile + " 不存在");
                }

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(_strConfigFile);
                // Only Data elements directly under a DataItem root are read. Each Data element's
                // OffsetX and OffsetY, in millimetres, shift all of its items.
                XmlNodeList xmlList = xmlDoc.SelectNodes("DataItem/Data");

                foreach (XmlNode nodeBaseKey in xmlList)
                {
                    if (nodeBaseKey.NodeType != XmlNodeType.Element)
                        continue;

                    if (nodeBaseKey.Name.Trim().ToLower() != "data")
                        continue;

                    float fBasePosX;
                    float fBasePosY;
                    // A missing attribute becomes "0", and unparsable text also yields 0 because
                    // TryParse sets the out value to 0 on failure.
                    float.TryParse(nodeBaseKey.Attributes["OffsetX"] == null ? "0" : nodeBaseKey.Attributes["OffsetX"].Value.Trim(), out fBasePosX);
                    float.TryParse(nodeBaseKey.Attributes["OffsetY"] == null ? "0" : nodeBaseKey.Attributes["OffsetY"].Value.Trim(), out fBasePosY);
                    fBasePosX = GetpixelsByMM(fBasePosX);
                    fBasePosY = GetpixelsByMM(fBasePosY);

                    foreach (XmlNode nodeKey in nodeBaseKey.ChildNodes)
                    {
                        if (nodeBaseKey.NodeType != XmlNodeType.Element)
                            break;
                        ItemType itemType = ItemType.NotDifine;


                        // Item names are compared after trimming and lowercasing, so Image and
                        // IMAGE both match; any other child, such as an XML comment, is skipped.
                        if (nodeKey.Name.Trim().ToLower() == "image")
                        {
                            itemType = ItemType.Image;
                        }

                        else if (nodeKey.Name.Trim().ToLower() == "fixedtext")
                        {
                            itemType = ItemType.Text;
                        }
                        else if (nodeKey.Name.Trim().ToLower() == "rect")
                        {
                            itemType = ItemType.Rect;
                        }
                        else if (nodeKey.Name.Trim().ToLower() == "line")
                        {
                            itemType = ItemType.Line;
                        }
                        else
                        {
                            continue;
                        }
                        GetNode(nodeKey, fBasePosX, fBasePosY, itemType);

                    }
                }

                isSuccess = true;

            }
            catch (Exception ex)
            {
                // Items added before the failure stay in _lstNodes, but the false result stops the
                // callers from printing.
                MessageBox.Show("获取打印信息失败:" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return isSuccess;
        }

        void GetNode(XmlNode nodeKey, float fBasePosX, float fBasePosY, ItemType itemType)
        {

            XmlNodeList subList = nodeKey.ChildNodes;

            PrintNode _curnode = new PrintNode();
            _curnode._itemType = itemType;
            foreach (XmlNode xn1 in subList)
            {
                // Property names here are case-sensitive, unlike the item names above. Unknown
                // names are ignored, and a repeated name overwrites the earlier value.
                switch (xn1.Name)
                {
                    case "Name":
                        _curnode._strName = xn1.InnerText.Trim();
                        break;
                    case "Type":
                        _curnode._LineType = xn1.InnerText.Trim();
                        break;
                    case "LocationX":
                        // The position is the Data offset plus the item's own millimetres, both
                        // converted. For example, OffsetX 5 and LocationX 20 give 19.69 + 78.74 =
                        // 98.43.
                        _curnode._x = fBasePosX + GetFloatFormText(xn1.InnerText.Trim(), true);
                        break;
                    case "LocationY":
                        _curnode._y = fBasePosY + GetFloatFormText(xn1.InnerText.Trim(), true);
                        break;
                    case "Width":
                        // Width and Height are converted from millimetres, but Thickness and
                        // FontSize below are used exactly as written.
                        _curnode._width = GetFloatFormText(xn1.InnerText.Trim(), true);
                        break;
                    case "Height":
                        _curnode._height = GetFloatFormText(xn1.InnerText.Trim(), true);
                        break;
                    case "Color":
                        try
                        {
                            // Expects "R,G,B". Empty entries are dropped, so "0,,0,255" reads as
                            // 0, 0, 255, and entries after the third are ignored. Fewer than three
                            // numbers, a non-number or a component outside 0–255 makes parsing or
                            // FromArgb throw, and the colour falls back to black. Alpha is always
                            // opaque.
                            string[] strArray = xn1.InnerText.Trim().Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                            _curnode._color = Color.FromArgb(int.Parse(strArray[0]), int.Parse(strArray[1]), int.Parse(strArray[2]));
                        }
                        catch
                        {
                            _curnode._color = Color.Black;
                        }
                        break;
                    case "Thickness":
                        _curnode._thickness = GetFloatFormText(xn1.InnerText.Trim(), false);
                        break;
                    case "Value":
                        _curnode._TextValue = xn1.InnerText.Trim();
                        break;
                    case "FontName":
                        _curnode._fontName = xn1.InnerText.Trim();
                        // Each style flag is OR'd onto _fontStyle and is turned on only by the
                        // text TRUE, ignoring case and surrounding spaces.
                        if (xn1.Attributes["Italic"] != null &&
                            xn1.Attributes["Italic"].Value.Trim().ToUpper() == "TRUE")
                        {
                            _curnode._fontStyle |= FontStyle.Italic;
                        }
                        if (xn1.Attributes["Bold"] != null &&
                            xn1.Attributes["Bold"].Value.Trim().ToUpper() == "TRUE")
                        {
                            _curnode._fontStyle |= FontStyle.Bold;
                        }
                        if (xn1.Attributes["Underline"] != null &&
                            xn1.Attributes["Underline"].Value.Trim().ToUpper() == "TRUE")
                        {
                            _curnode._fontStyle |= FontStyle.Underline;
                        }
                        break;
                    case "FontSize":
                        _curnode._fontSize = GetFloatFormText(xn1.InnerText.Trim(), false);
                        break;
                    case "Alignment":
                        // "1" means centred and "2" means far; any other text means near. If the
                        // element is absent, _Alignment is not set here.
                        if (xn1.InnerText.Trim() == "1")
                        {
                            _curnode._Alignment = StringAlignment.Center;
                        }
                        else if (xn1.InnerText.Trim() == "2")
                        {
                            _curnode._Alignment = StringAlignment.Far;
                        }
                        else
                        {
                            _curnode._Alignment = StringAlignment.Near;
                        }
                        break;
                    case "VAlignment":
                        // Set to Near whatever the element contains.
                        _curnode._vAlignment = StringAlignment.Near;
                        break;
                    default:
                        break;
                }
            }
            // Called after all properties are read, so the font reflects FontName, FontSize and
            // the style flags whatever order the elements appear in.
            _curnode.BuildFont();
            // A dictionary entry overrides the layout's Value text; a name with no entry keeps the
            // layout text.
            if (_dicvalue.ContainsKey(_curnode._strName))
                _curnode._TextValue = _dicvalue[_curnode._strName];
            if (_dicImage.ContainsKey(_curnode._strName))
                _curnode._img = _dicImage[_curnode._strName];
            _lstNodes.Add(_curnode);
        }
        #endregion InitPrintInfo

        #region GetXmlNodeFloat
        /// <summary>
        /// 取得Xml特定节点的浮点数据
        /// </summary>
        /// <param name="xmlDoc">文件句柄</param>
        /// <param name="strNode">Xml节点</param>
        /// <returns></returns>
        public float GetXmlNodeFloat(XmlDocument xmlDoc, string strNode)
        {
            float fValue = 0.0f;
            try
            {
                // A missing node leaves fValue at 0, which stays 0 after conversion.
                XmlNode xn = xmlDoc.SelectSingleNode(strNode);
                if (xn != null)
                {
                    string strValue = xn.InnerText;
                    float.TryParse(strValue, out fValue);
                }
            }
            catch (XmlException ex)
            {
                // The XmlException is rethrown as a plain Exception carrying only its message.
                throw new Exception(ex.Message);
            }
            return GetpixelsByMM(fValue);


        }
        #endregion GetXmlNodeFloat

        #region GetFloatFormText 从文本中取得浮点数

        public float GetFloatFormText(string strValue, bool bisMM)
        {
            float fValue;
            // Empty or unparsable text gives 0. Parsing uses the current culture, so the decimal
            // separator follows system settings.
            float.TryParse(strValue, out fValue);
            if (bisMM)
                return GetpixelsByMM(fValue);
            else
                return fValue;
        }
        #endregion


        /// <summary>
        /// 打印一个成员信息 个人护照默认
        /// </summary>
        /// <param name="strXmlPath">xml 文件路径</param>
        /// <param name="strConfigFile">配置文件路径</param>
        /// <param name="nNo">序号</param>
        public static void PrintPerson(string strXmlPath, string strConfigFile, int nNo)
        {

            Dictionary<string, string> dic = PrintHelper.ParsePersonXML(strXmlPath);
            // The barcode text is built from the parsed data before "No" is added and before codes
            // are replaced by names, so it carries the raw codes.
            string strPDF417Code = CPDF417.GetMemberPDF417String(dic);
            // Unlike PrintGroup, this method does not catch the exception, so the caller must
            // handle oversized member data.
            if (strPDF417Code.Length > 1100)
            {
                throw new Exception("成员数据超出了二维码范围,请缩成员组信息内容!");             
            }
            Image imgPDF417 = CPDF417.GetPDF417Img(strPDF417Code);

            Dictionary<string, Image> dicImg = new Dictionary<string, Image>();
            dicImg.Add("PDF417Image", imgPDF417);
            // Drawn by a layout item named HeadImage.
            dicImg.Add("HeadImage", Resources.head);

            // Dictionary.Add throws if the parsed data already contains a "No" key.
            dic.Add("No", nNo.ToString());
            Helper.ReplaceCodeToName(dic);

            PrintTable printTable = new PrintTable(strConfigFile, dic, dicImg);
            if (printTable.InitPrintInfo())
                printTable.Print();
            // Runs after Print returns, and also when InitPrintInfo failed and nothing was
            // printed.
            imgPDF417.Dispose();
        }

        /// <summary>
        /// 打印团组信息团组护照默认
        /// </summary>
        /// <param name="strXmlPath">xml 文件路径</param>
        public static void PrintGroup(string strXmlPath)
        {
            try
            {
                Dictionary<string, string> dic = PrintHelper.ParseGroupXML(strXmlPath);
                string strPDF417Code = CPDF417.GetGroupPDF417String(dic);
                if (strPDF417Code.Length > 1100)
                {
                    throw new Exception("团组数据超出了二维码范围,请缩减团组信息内容!");
                }
                Image imgPDF417 = CPDF417.GetPDF417Img(strPDF417Code);

                Dictionary<string, Image> dicImg = new Dictionary<string, Image>();
                dicImg.Add("PDF417Image", imgPDF417);

                Helper.ReplaceCodeToName(dic);

                // The group layout path is fixed here, whereas PrintPerson takes it as a
                // parameter.
                PrintTable printTable = new PrintTable(XMLHelper.GROUP_CONFIG, dic, dicImg);
                if (printTable.InitPrintInfo())
                    printTable.Print();
                imgPDF417.Dispose();
            }
            catch (Exception ex)
            {
                // Every failure, including oversized barcode data, is shown in a message box
                // instead of reaching the caller.
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
