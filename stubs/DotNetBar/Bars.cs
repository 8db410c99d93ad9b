// Stand-in for DevComponents DotNetBar: the controls that show items. Each is a WinForms control holding a
// ToolStrip that it (re)builds from its items: buttons, drop-down menus for sub items, labels, hosted
// controls and tabs. Changes after the handle exists rebuild at once; earlier ones when it is created.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    internal static class ItemBuilder
    {
        /// <summary>Adds the visible items to a ToolStrip (or drop-down) item list.</summary>
        internal static void Fill(ToolStripItemCollection target, ItemCollection items, bool inMenu)
        {
            foreach (BaseItem it in items)
            {
                if (!it.Visible) continue;
                if (it.BeginGroup && target.Count > 0 && !(target[target.Count - 1] is ToolStripSeparator))
                    target.Add(new ToolStripSeparator());
                if (it is ItemContainer) Fill(target, it.SubItems, inMenu);
                else target.Add(Make(it, inMenu));
            }
        }

        private static ToolStripItem Make(BaseItem it, bool inMenu)
        {
            ToolStripItem t;
            ControlContainerItem cc = it as ControlContainerItem;
            LabelItem li = it as LabelItem;
            bool subs = false;
            foreach (BaseItem s in it.SubItems) subs |= s.Visible;
            if (cc != null)
                t = cc.Control != null ? new ToolStripControlHost(cc.Control) : (ToolStripItem)new ToolStripLabel();
            else if (li != null)
            {
                t = new ToolStripLabel();
                if (li.Font != null) t.Font = li.Font;
                if (li.Width > 0) { t.AutoSize = false; t.Width = li.Width; }
            }
            else if (inMenu)
            {
                ToolStripMenuItem m = new ToolStripMenuItem { Checked = it.Checked };
                Fill(m.DropDownItems, it.SubItems, true);
                ButtonItem b = it as ButtonItem;
                if (b != null && b.Shortcuts.Count > 0) m.ShortcutKeys = (Keys)b.Shortcuts[0];
                t = m;
            }
            else if (subs)
            {
                ToolStripDropDownButton d = new ToolStripDropDownButton();
                Fill(d.DropDownItems, it.SubItems, true);
                t = d;
            }
            else t = new ToolStripButton { Checked = it.Checked };
            t.Name = it.Name;
            // A host passes its Text on to the control (a date box would lose its value).
            if (cc == null) t.Text = it.Text;
            t.Image = it.Image;
            t.ToolTipText = it.Tooltip;
            t.Enabled = it.Enabled;
            ButtonItem bi = it as ButtonItem;
            if (bi != null && bi.ImagePosition == eImagePosition.Top && !inMenu)
            {
                t.TextImageRelation = TextImageRelation.ImageAboveText;
                t.ImageScaling = ToolStripItemImageScaling.None;
            }
            if (cc == null && li == null) t.Click += delegate { it.RaiseClick(); };
            return t;
        }
    }

    /// <summary>Common base of the item bars: a ToolStrip rebuilt from Items.</summary>
    public class ItemControl : Control, ISupportInitialize, IItemOwner
    {
        protected readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill };
        private bool dirty = true;

        public ItemControl()
        {
            Items = new ItemCollection(this);
            Controls.Add(strip);
            strip.LayoutCompleted += delegate { PlaceAgain(); };
        }

        private int overflowed;

        // Mono places items that a layout moves to or from the overflow only at the next layout.
        private void PlaceAgain()
        {
            int n = 0;
            foreach (ToolStripItem i in strip.Items)
                if (i.Placement == ToolStripItemPlacement.Overflow) n++;
            bool moved = n != overflowed;
            overflowed = n;
            if (moved && strip.IsHandleCreated)
                strip.BeginInvoke((MethodInvoker)delegate { strip.PerformLayout(); });
        }

        public ItemCollection Items { get; }
        /// <summary>
        /// Style, AntiAlias and ItemSpacing are only stored in this stub, unlike DotNetBar, which
        /// uses them to draw the bar's look, smooth its text and space its items.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }
        /// <summary>
        /// Stretch is only stored here, while DotNetBar uses it to make the bar fill the width of
        /// its dock site.
        /// </summary>
        public bool Stretch { get; set; }
        public bool AntiAlias { get; set; }
        public int ItemSpacing { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        void IItemOwner.ItemsChanged()
        {
            if (IsHandleCreated) Rebuild(); else dirty = true;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (dirty) Rebuild();
        }

        protected virtual void Rebuild()
        {
            dirty = false;
            strip.SuspendLayout();
            strip.Items.Clear();
            ItemBuilder.Fill(strip.Items, Items, false);
            strip.ResumeLayout(true);
        }
    }

    public class Bar : ItemControl
    {
        public eBarType BarType { get; set; }
        /// <summary>
        /// Only stored in this stub: the strip always hides its grip, whereas DotNetBar draws a
        /// grab handle in the chosen style.
        /// </summary>
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        protected override Size DefaultSize { get { return new Size(200, 25); } }
    }

    /// <summary>A ribbon group: large buttons, its title below when TitleVisible. A rebuild sizes it to its
    /// visible buttons; the strip fills the bar, so a new Width lays the buttons out again.</summary>
    public class RibbonBar : ItemControl
    {
        private readonly Label title = new Label { Dock = DockStyle.Bottom, TextAlign = ContentAlignment.MiddleCenter, Height = 15, Visible = false };

        public RibbonBar()
        {
            Controls.Add(title);
            title.SendToBack();
            strip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        }

        public bool TitleVisible { get { return title.Visible; } set { title.Visible = value; } }
        /// <summary>
        /// Only stored in this stub, so a narrow group simply overflows its strip; DotNetBar
        /// instead collapses the whole group into one drop-down button when it does not fit.
        /// </summary>
        public bool AutoOverflowEnabled { get; set; }

        protected override void Rebuild()
        {
            base.Rebuild();
            Width = strip.GetPreferredSize(Size.Empty).Width + 2;
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); title.Text = Text; }
    }

    public class RibbonPanel : Panel
    {
        /// <summary>
        /// Only stored here; DotNetBar paints the panel in this color scheme, while this one keeps
        /// the plain Panel look.
        /// </summary>
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
    }

    /// <summary>The ribbon: a strip with the application button, quick-access items and the tabs, over the
    /// RibbonPanel of the checked RibbonTabItem.</summary>
    public class RibbonControl : ItemControl
    {
        public RibbonControl()
        {
            QuickToolbarItems = new ItemCollection(this);
            strip.Dock = DockStyle.Top;
        }

        public ItemCollection QuickToolbarItems { get; }
        /// <summary>
        /// KeyTipsFont and TabGroupHeight are only stored in this stub; DotNetBar shows key tips in
        /// this font and sizes tab groups from the height.
        /// </summary>
        public Font KeyTipsFont { get; set; }
        public int TabGroupHeight { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != strip) strip.SendToBack();
        }

        protected override void Rebuild()
        {
            RibbonTabItem selected = null;
            foreach (BaseItem i in Items)
            {
                RibbonTabItem t = i as RibbonTabItem;
                if (t != null && t.Visible && (selected == null || (t.Checked && !selected.Checked))) selected = t;
            }
            base.Rebuild();
            ItemBuilder.Fill(strip.Items, QuickToolbarItems, false);
            foreach (BaseItem i in Items)
            {
                RibbonTabItem t = i as RibbonTabItem;
                if (t == null) continue;
                ToolStripButton b = strip.Items[t.Name] as ToolStripButton;
                if (b != null)
                {
                    b.Checked = t == selected;
                    b.Click += delegate { Select(t); };
                }
                if (t.Panel != null) t.Panel.Visible = t == selected;
            }
        }

        private void Select(RibbonTabItem tab)
        {
            foreach (BaseItem i in Items)
            {
                RibbonTabItem t = i as RibbonTabItem;
                if (t != null && t.Checked != (t == tab)) t.Checked = t == tab;
            }
        }
    }

    public class TabControlPanel : PanelEx
    {
        public TabItem TabItem { get; set; }
    }

    /// <summary>Tabs in a strip on the TabAlignment side; the selected tab's AttachedControl is shown.</summary>
    public class TabControl : Control, ISupportInitialize, IItemOwner
    {
        private readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        private int selected;
        private eTabStripAlignment alignment;

        public TabControl()
        {
            Tabs = new ItemCollection(this);
            Controls.Add(strip);
        }

        public ItemCollection Tabs { get; }
        /// <summary>
        /// Style and TabLayoutType are only stored in this stub, so every tab is a plain strip
        /// button, unlike DotNetBar, which draws and lays out tabs by them.
        /// </summary>
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        /// <summary>
        /// Only stored in this stub: tabs cannot be dragged into a new order, as they can in
        /// DotNetBar when this is true.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public Font SelectedTabFont { get; set; }
        public event EventHandler SelectedTabChanged;

        public eTabStripAlignment TabAlignment
        {
            get { return alignment; }
            set
            {
                alignment = value;
                bool side = value == eTabStripAlignment.Left || value == eTabStripAlignment.Right;
                strip.Dock = value == eTabStripAlignment.Left ? DockStyle.Left : value == eTabStripAlignment.Right ? DockStyle.Right
                    : value == eTabStripAlignment.Bottom ? DockStyle.Bottom : DockStyle.Top;
                strip.LayoutStyle = side ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }

        public int SelectedTabIndex
        {
            get { return selected; }
            set
            {
                if (selected == value) return;
                selected = value;
                ((IItemOwner)this).ItemsChanged();
                SelectedTabChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public TabItem SelectedTab
        {
            get { return selected >= 0 && selected < Tabs.Count ? (TabItem)Tabs[selected] : null; }
            set { SelectedTabIndex = Tabs.IndexOf(value); }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != strip) strip.SendToBack();
            ((IItemOwner)this).ItemsChanged();
        }

        void IItemOwner.ItemsChanged()
        {
            // A hidden selected tab hands the selection to the first visible one.
            if (selected < 0 || selected >= Tabs.Count || !Tabs[selected].Visible)
                selected = Math.Max(0, Tabs.IndexOf(FirstVisible()));
            strip.SuspendLayout();
            strip.Items.Clear();
            for (int n = 0; n < Tabs.Count; n++)
            {
                TabItem t = (TabItem)Tabs[n];
                if (t.AttachedControl != null) t.AttachedControl.Visible = n == selected && t.Visible;
                if (!t.Visible) continue;
                int index = n;
                ToolStripButton b = new ToolStripButton(t.Text, t.Image) { Name = t.Name, ToolTipText = t.Tooltip, Checked = n == selected };
                if (n == selected && SelectedTabFont != null) b.Font = SelectedTabFont;
                b.Click += delegate { SelectedTabIndex = index; };
                strip.Items.Add(b);
            }
            strip.ResumeLayout(true);
        }

        private BaseItem FirstVisible()
        {
            foreach (BaseItem t in Tabs) if (t.Visible) return t;
            return null;
        }
    }
}
