// Stand-in for DevComponents DotNetBar: style objects (colours, borders, text alignment) and the painter
// that panels use to draw them.
using System.Drawing;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    /// <summary>A colour given directly or by a colour-scheme part.</summary>
    public class ColorEx
    {
        public Color Color { get; set; } = Color.Empty;
        public eColorSchemePart ColorSchemePart { get; set; }
        public int Alpha { get; set; } = 255;
        internal Color Value { get { return Color.IsEmpty ? StyleRenderer.SchemeColor(ColorSchemePart) : Color; } }
    }

    /// <summary>Style of PanelEx and TabControlPanel.</summary>
    public class ItemStyle
    {
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; } = eBorderSide.All;
        public int GradientAngle { get; set; }
        public StringAlignment Alignment { get; set; }
        public StringAlignment LineAlignment { get; set; } = StringAlignment.Center;
        public Font Font { get; set; }
    }

    /// <summary>Style of GroupPanel, editors' backgrounds, item containers and borders.</summary>
    public class ElementStyle
    {
        public string Class { get; set; } = "";
        public Color BackColor { get; set; } = Color.Empty;
        public Color BackColor2 { get; set; } = Color.Empty;
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public Color BorderColor { get; set; } = Color.Empty;
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public Color TextColor { get; set; } = Color.Empty;
        public eColorSchemePart TextColorSchemePart { get; set; }
        internal static Color Pick(Color c, eColorSchemePart p) { return c.IsEmpty ? StyleRenderer.SchemeColor(p) : c; }
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    /// <summary>Paints a panel's gradient background, border and text.</summary>
    public static class StyleRenderer
    {
        /// <summary>
        /// Scheme parts map to fixed colours here, whatever style a form picks, while in DotNetBar
        /// they come from the active colour scheme and change with the style. Parts not listed,
        /// such as ItemHotBackground, give SystemColors.Control, and None gives Color.Empty, which
        /// Paint treats as nothing to fill or outline.
        /// </summary>
        public static Color SchemeColor(eColorSchemePart part)
        {
            switch (part)
            {
                case eColorSchemePart.PanelBackground: case eColorSchemePart.BarBackground: return Color.FromArgb(227, 239, 255);
                case eColorSchemePart.PanelBackground2: case eColorSchemePart.BarBackground2: return Color.FromArgb(175, 210, 255);
                case eColorSchemePart.PanelBorder: case eColorSchemePart.BarDockedBorder: return Color.FromArgb(101, 147, 207);
                case eColorSchemePart.PanelText: case eColorSchemePart.ItemText: return Color.FromArgb(21, 66, 139);
                case eColorSchemePart.None: return Color.Empty;
                default: return SystemColors.Control;
            }
        }

        /// <summary>
        /// Corners are always square and the border is one pixel of a single colour, since Paint
        /// takes no corner, side or width setting. DotNetBar draws the rounded corners, sides and
        /// border widths a style asks for.
        /// </summary>
        public static void Paint(Graphics g, Rectangle r, Color back1, Color back2, int angle, Color border,
            string text, Font font, Color fore, StringAlignment align, StringAlignment lineAlign)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            if (!back1.IsEmpty)
            {
                using (Brush b = back2.IsEmpty ? (Brush)new SolidBrush(back1) : new LinearGradientBrush(r, back1, back2, angle))
                    g.FillRectangle(b, r);
            }
            if (!border.IsEmpty)
                using (Pen p = new Pen(border)) g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
            if (!string.IsNullOrEmpty(text))
                using (Brush b = new SolidBrush(fore.IsEmpty ? SystemColors.ControlText : fore))
                using (StringFormat f = new StringFormat { Alignment = align, LineAlignment = lineAlign })
                    g.DrawString(text, font, b, r, f);
        }
    }
}
