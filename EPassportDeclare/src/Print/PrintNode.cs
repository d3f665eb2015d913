using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EPassportDeclare.Print
{
    /// <summary>
    /// 打印配置中的一个打印项（矩形、直线、文本或图像）
    /// </summary>
    class PrintNode
    {
        public ItemType _itemType = ItemType.NotDifine;
        public string _strName = string.Empty;
        /// <summary>
        /// 直线的线型，DashStyle 的名称，如 Dash、Dot；为空时为实线
        /// </summary>
        public string _LineType = string.Empty;
        // 位置和大小，已换算为打印单位（百分之一英寸）
        public float _x;
        public float _y;
        public float _width;
        public float _height;
        public Color _color = Color.Black;
        public float _thickness = 1f;
        public string _TextValue = string.Empty;
        public string _fontName = "宋体";
        public FontStyle _fontStyle = FontStyle.Regular;
        public float _fontSize = 9f;
        public StringAlignment _Alignment = StringAlignment.Near;
        public StringAlignment _vAlignment = StringAlignment.Center;
        public Image _img;

        /// <summary>
        /// Stays null until BuildFont runs, and Print of a Text item draws with it, so BuildFont
        /// must be called before Print.
        /// </summary>
        Font _font;

        /// <summary>
        /// 按字体名称、大小和样式生成字体
        /// </summary>
        public void BuildFont()
        {
            _font = new Font(_fontName, _fontSize, _fontStyle, GraphicsUnit.Point);
        }

        /// <summary>
        /// 按类型绘制本打印项
        /// </summary>
        public void Print(Graphics g)
        {
            switch (_itemType)
            {
                case ItemType.Rect:
                    using (Pen pen = new Pen(_color, _thickness))
                    {
                        g.DrawRectangle(pen, _x, _y, _width, _height);
                    }
                    break;
                case ItemType.Line:
                    using (Pen pen = new Pen(_color, _thickness))
                    {
                        DashStyle dashStyle;
                        // The name is matched ignoring case. An empty or unknown name leaves the
                        // pen solid. Custom is also left out and keeps the pen solid.
                        if (Enum.TryParse(_LineType, true, out dashStyle) && dashStyle != DashStyle.Custom)
                        {
                            pen.DashStyle = dashStyle;
                        }
                        g.DrawLine(pen, _x, _y, _x + _width, _y + _height);
                    }
                    break;
                case ItemType.Text:
                    // 文本按磅（1/72英寸）绘制，框由百分之一英寸换算为磅
                    GraphicsState state = g.Save();
                    g.PageUnit = GraphicsUnit.Point;
                    g.PageScale = 1f;
                    using (Brush brush = new SolidBrush(_color))
                    using (StringFormat sf = new StringFormat())
                    {
                        sf.Alignment = _Alignment;
                        sf.LineAlignment = _vAlignment;
                        // One hundredth of an inch is 0.72 point, so a box at y = 110 starts at
                        // 79.2 pt.
                        g.DrawString(_TextValue, _font, brush, new RectangleF(_x * 0.72f, _y * 0.72f, _width * 0.72f, _height * 0.72f), sf);
                    }
                    g.Restore(state);
                    break;
                case ItemType.Image:
                    // An image item with no image draws nothing.
                    if (_img != null)
                    {
                        g.DrawImage(_img, new RectangleF(_x, _y, _width, _height));
                    }
                    break;
            }
        }
    }
}
