// Stand-in for DevComponents DotNetBar: items (buttons, labels, containers, tabs). They hold what the forms set;
// the control that contains them (Bar, RibbonBar, RibbonControl, TabControl) shows them as real buttons,
// menus and tabs and is told of every change.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    internal interface IItemOwner { void ItemsChanged(); }

    /// <summary>Items of a container or a parent item; adding or removing tells the owner.</summary>
    public class ItemCollection : Collection<BaseItem>
    {
        private readonly IItemOwner owner;
        internal ItemCollection(IItemOwner owner) { this.owner = owner; }

        public void AddRange(BaseItem[] items) { foreach (BaseItem i in items) Add(i); }
        public BaseItem this[string name] { get { foreach (BaseItem i in this) if (i.Name == name) return i; return null; } }
        public bool Contains(string name) { return this[name] != null; }

        protected override void InsertItem(int index, BaseItem item) { base.InsertItem(index, item); item.Owner = owner; owner.ItemsChanged(); }
        protected override void SetItem(int index, BaseItem item) { base.SetItem(index, item); item.Owner = owner; owner.ItemsChanged(); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); owner.ItemsChanged(); }
        protected override void ClearItems() { foreach (BaseItem i in this) i.Owner = null; base.ClearItems(); owner.ItemsChanged(); }
    }

    public class BaseItem : Component, IItemOwner
    {
        private string text = "";
        private Image image;
        private bool visible = true, enabled = true, beginGroup, isChecked;
        internal IItemOwner Owner;

        public BaseItem() { SubItems = new ItemCollection(this); }

        public string Name { get; set; } = "";
        public string Text { get { return text; } set { text = value ?? ""; Changed(); } }
        public Image Image { get { return image; } set { image = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public bool BeginGroup { get { return beginGroup; } set { beginGroup = value; Changed(); } }
        public bool Checked { get { return isChecked; } set { isChecked = value; Changed(); } }
        public string Tooltip { get; set; } = "";
        public object Tag { get; set; }
        public bool CanCustomize { get; set; } = true;
        public bool Stretch { get; set; }
        public ItemCollection SubItems { get; }

        public event EventHandler Click;
        internal void RaiseClick() { Click?.Invoke(this, EventArgs.Empty); }

        protected void Changed() { if (Owner != null) Owner.ItemsChanged(); }
        void IItemOwner.ItemsChanged() { Changed(); }
    }

    public class ButtonItem : BaseItem
    {
        public eButtonStyle ButtonStyle { get; set; }
        public eButtonColor ColorTable { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public Image ImageSmall { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public int SubItemsExpandWidth { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public bool ShowSubItems { get; set; } = true;
        public List<eShortcut> Shortcuts { get; } = new List<eShortcut>();
    }

    /// <summary>The round application button of the ribbon; its sub items form the application menu.</summary>
    public class Office2007StartButton : ButtonItem { }

    public class RibbonTabItem : ButtonItem
    {
        private RibbonPanel panel;
        public RibbonPanel Panel { get { return panel; } set { panel = value; Changed(); } }
    }

    public class LabelItem : BaseItem
    {
        public int Width { get; set; }
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public Font Font { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public StringAlignment TextAlignment { get; set; }
    }

    /// <summary>Groups items; its sub items are shown in its place.</summary>
    public class ItemContainer : BaseItem
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eOrientation LayoutOrientation { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public int ItemSpacing { get; set; }
        public Size MinimumSize { get; set; }
    }

    /// <summary>Shows a control (a date box, a combo...) among the items of a bar.</summary>
    public class ControlContainerItem : BaseItem
    {
        private Control control;
        public Control Control { get { return control; } set { control = value; Changed(); } }
        public bool AllowItemResize { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
    }

    /// <summary>A tab of a TabControl; AttachedControl is the panel shown while the tab is selected.</summary>
    public class TabItem : BaseItem
    {
        public TabItem() { }
        public TabItem(IContainer container) { container.Add(this); }
        private Control attached;
        public Control AttachedControl { get { return attached; } set { attached = value; Changed(); } }
        public Color PredefinedColor { get; set; }
    }
}
