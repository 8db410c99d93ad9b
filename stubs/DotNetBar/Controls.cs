// Stand-in for DevComponents DotNetBar: forms, buttons, labels, panels, editors' text boxes and the message
// box. Each derives from the WinForms control it stands for; style-only properties are plain properties.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form
    {
        /// <summary>
        /// Only stored in this stub, so the form keeps the standard frame, unlike DotNetBar, which
        /// extends Windows glass into the frame when this is true.
        /// </summary>
        public bool EnableGlass { get; set; }
    }

    public class ButtonX : Button
    {
        internal static readonly ToolTip Tips = new ToolTip();
        private string tooltip = "";

        /// <summary>
        /// ColorTable and Style are only stored in this stub, so the button keeps the WinForms
        /// look; DotNetBar paints it in the chosen colors and style.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public string Tooltip { get { return tooltip; } set { tooltip = value ?? ""; Tips.SetToolTip(this, tooltip); } }
    }

    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public StringAlignment TextAlignment
        {
            get { return TextAlign == ContentAlignment.MiddleCenter ? StringAlignment.Center : TextAlign == ContentAlignment.MiddleRight ? StringAlignment.Far : StringAlignment.Near; }
            set { TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
        }
    }

    /// <summary>A panel painted from Style: gradient, border and its Text.</summary>
    public class PanelEx : Panel
    {
        public ItemStyle Style { get; } = new ItemStyle();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color CanvasColor { get; set; }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            StyleRenderer.Paint(e.Graphics, ClientRectangle, Style.BackColor1.Value, Style.BackColor2.Value, Style.GradientAngle,
                Style.Border == eBorderType.None ? Color.Empty : Style.BorderColor.Value, Text, Style.Font ?? Font,
                Style.ForeColor.Value, Style.Alignment, Style.LineAlignment);
        }
    }

    public class ExpandableSplitter : Splitter
    {
        /// <summary>
        /// This and all the color properties below are only stored in this stub, which paints as a
        /// plain WinForms Splitter with no expand button; DotNetBar paints the splitter with these
        /// colors and adds an expand and collapse button.
        /// </summary>
        public eSplitterStyle Style { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
    }

    /// <summary>Message box: shows and answers as MessageBox.Show, then disposes the box.</summary>
    public static class MessageBoxEx
    {
        // Mono's MessageBox leaves its form undisposed among the OwnedForms of the dialog it was shown from; finalized
        // later, it lays that dialog out on the finalizer thread, where the dialog's font may be finalized already.
        private static DialogResult Done(DialogResult result)
        {
            foreach (Form owner in new System.Collections.ArrayList(Application.OpenForms))
                foreach (Form box in owner.OwnedForms)
                    if (box.GetType().DeclaringType == typeof(MessageBox)) box.Dispose();
            return result;
        }

        /// <summary>
        /// Every overload shows the standard WinForms box, unlike DotNetBar, which draws its own
        /// box styled like the application.
        /// </summary>
        public static DialogResult Show(string text) { return Done(MessageBox.Show(text)); }
        public static DialogResult Show(string text, string caption) { return Done(MessageBox.Show(text, caption)); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return Done(MessageBox.Show(text, caption, buttons)); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Done(MessageBox.Show(text, caption, buttons, icon)); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return Done(MessageBox.Show(text, caption, buttons, icon, defaultButton)); }
        public static DialogResult Show(IWin32Window owner, string text) { return Done(MessageBox.Show(owner, text)); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return Done(MessageBox.Show(owner, text, caption)); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return Done(MessageBox.Show(owner, text, caption, buttons)); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Done(MessageBox.Show(owner, text, caption, buttons, icon)); }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }

    public class ComboBoxEx : ComboBox
    {
        /// <summary>
        /// Only stored in this stub, so the box keeps the WinForms look; DotNetBar draws it in the
        /// chosen style.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }

        /// <summary>In an owner-draw mode, draws each item as a ComboBox does; a DrawItem handler draws over it.</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                e.DrawBackground();
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                e.DrawFocusRectangle();
            }
            base.OnDrawItem(e);
        }
    }

    public class DataGridViewX : DataGridView { }

    public class ListViewEx : ListView
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }

    public class CheckBoxX : CheckBox { }

    /// <summary>A panel with a border and its Text as a title at the top, painted from Style.</summary>
    public class GroupPanel : Panel
    {
        public ElementStyle Style { get; } = new ElementStyle();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color CanvasColor { get; set; }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ElementStyle s = Style;
            StyleRenderer.Paint(e.Graphics, ClientRectangle, ElementStyle.Pick(s.BackColor, s.BackColorSchemePart),
                ElementStyle.Pick(s.BackColor2, s.BackColor2SchemePart), s.BackColorGradientAngle,
                s.BorderTop == eStyleBorderType.None ? Color.Empty : ElementStyle.Pick(s.BorderColor, s.BorderColorSchemePart), null, Font, Color.Empty, 0, 0);
            StyleRenderer.Paint(e.Graphics, new Rectangle(2, 1, Width - 4, Font.Height), Color.Empty, Color.Empty, 0, Color.Empty, Text, Font,
                ElementStyle.Pick(s.TextColor, s.TextColorSchemePart), (StringAlignment)s.TextAlignment, StringAlignment.Near);
        }
    }
}
