// Stand-in for Telerik UI for WinForms: RadPageView on TabControl, its pages on TabPage. Changing
// the page raises SelectedPageChanging (which may cancel; SelectedPage is still the page being left,
// though Mono has moved SelectedIndex before Selecting) and SelectedPageChanged; a page's Item is
// its tab: hiding the item takes the tab away, showing it puts it back in its place. GetChildAt(0)
// is the strip element, whose StripButtons are kept.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    [Flags]
    public enum StripViewButtons
    {
        None = 0,
        Scroll = 1,
        Close = 2,
        ItemList = 4,
        LeftScroll = 8,
        RightScroll = 16,
        Auto = 32,
        All = Scroll | Close | ItemList | LeftScroll | RightScroll
    }

    public enum StripViewAlignment
    {
        Top,
        Bottom,
        Left,
        Right
    }

    public class RadPageViewCancelEventArgs : CancelEventArgs
    {
        public RadPageViewCancelEventArgs(RadPageViewPage page)
        {
            Page = page;
        }

        public RadPageViewPage Page { get; }
    }

    public delegate void RadPageViewCancelEventHandler(object sender, RadPageViewCancelEventArgs e);

    public class RadPageViewEventArgs : EventArgs
    {
        public RadPageViewEventArgs(RadPageViewPage page)
        {
            Page = page;
        }

        public RadPageViewPage Page { get; }
    }

    public delegate void RadPageViewEventHandler(object sender, RadPageViewEventArgs e);

    public class RadPageViewElement : LightVisualElement
    {
    }

    public class RadPageViewStripElement : RadPageViewElement
    {
        /// <summary>
        /// StripButtons, StripAlignment and ShowItemCloseButton are only stored by this stub and
        /// change nothing on the tab strip, whereas in Telerik they choose the strip's scroll,
        /// close and item-list buttons, the side the strip sits on, and whether each tab shows a
        /// close button.
        /// </summary>
        public StripViewButtons StripButtons { get; set; } = StripViewButtons.Auto;
        public StripViewAlignment StripAlignment { get; set; }
        public bool ShowItemCloseButton { get; set; }
        public bool ItemFitMode { get; set; }
    }

    /// <summary>A page's tab: hiding it takes the tab off the page view.</summary>
    public class RadPageViewItem : RadItem
    {
        private readonly RadPageViewPage _page;

        internal RadPageViewItem(RadPageViewPage page)
        {
            _page = page;
        }

        public RadPageViewPage Page => _page;

        public override string Text { get => _page.Text; set => _page.Text = value; }

        protected override void OnElementChanged(string propertyName)
        {
            base.OnElementChanged(propertyName);
            if (propertyName == nameof(Visibility)) (_page.Owner)?.UpdateTabVisibility(_page);
        }
    }

    public class RadPageViewPage : TabPage, ISupportInitialize
    {
        private RadPageViewItem _item;
        private Image _image;

        public RadPageViewPage()
        {
            UseVisualStyleBackColor = true;
        }

        public RadPageViewPage(string text) : this()
        {
            Text = text;
        }

        public RadPageViewItem Item => _item ?? (_item = new RadPageViewItem(this));

        public string Title { get; set; }
        public string Description { get; set; }
        public SizeF ItemSize { get; set; }
        public Size MinimumItemSize { get; set; }
        public bool IsContentVisible => Visible;

        public Image Image
        {
            get => _image;
            set { _image = value; Item.Image = value; }
        }

        public RadPageView Owner { get; internal set; }

        /// <summary>
        /// This stub only stores ThemeName and the page keeps the standard WinForms look, while
        /// Telerik applies the named theme to the control.
        /// </summary>
        public string ThemeName { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadPageView : TabControl, RadControl, ISupportInitialize
    {
        public bool AllowShowFocusCues { get; set; }
        private readonly List<RadPageViewPage> _allPages = new List<RadPageViewPage>();
        private RootRadElement _root;
        private RadPageViewStripElement _strip;
        private RadPageViewPage _defaultPage;
        private bool _suppress;
        private RadPageViewPage _leaving;

        public event RadPageViewCancelEventHandler SelectedPageChanging;
        public event EventHandler SelectedPageChanged;
        public event RadPageViewEventHandler PageAdded;
        public event RadPageViewEventHandler PageRemoved;

        /// <summary>
        /// As with the pages, ThemeName is only kept here, so no Telerik theme is applied to the
        /// tab control.
        /// </summary>
        public string ThemeName { get; set; }

        public RootRadElement RootElement
        {
            get
            {
                if (_root != null) return _root;
                _root = new RootRadElement(this);
                _root.Children.Add(ViewElement);
                return _root;
            }
        }

        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        public RadPageViewStripElement ViewElement => _strip ?? (_strip = new RadPageViewStripElement());

        /// <summary>All pages, shown or not, in their order.</summary>
        public IList<RadPageViewPage> Pages => _allPages.AsReadOnly();

        public RadPageViewPage SelectedPage
        {
            // Mono's SelectedTab throws once the pages are gone (a form closed while it loads); none is selected then.
            get => _leaving ?? (SelectedIndex >= 0 && SelectedIndex < TabPages.Count ? SelectedTab as RadPageViewPage : null);
            set { if (value != null && TabPages.Contains(value)) SelectedTab = value; }
        }

        public RadPageViewPage DefaultPage
        {
            get => _defaultPage;
            set
            {
                _defaultPage = value;
                if (value != null && TabPages.Contains(value)) SelectedTab = value;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is RadPageViewPage page && !_allPages.Contains(page))
            {
                _allPages.Add(page);
                page.Owner = this;
                PageAdded?.Invoke(this, new RadPageViewEventArgs(page));
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (_suppress || !(e.Control is RadPageViewPage page)) return;
            _allPages.Remove(page);
            page.Owner = null;
            PageRemoved?.Invoke(this, new RadPageViewEventArgs(page));
        }

        /// <summary>Puts a page's tab away or back in its place as its item's Visibility says.</summary>
        internal void UpdateTabVisibility(RadPageViewPage page)
        {
            var visible = page.Item.Visibility == ElementVisibility.Visible;
            var shown = TabPages.Contains(page);
            if (visible == shown) return;
            _suppress = true;
            try
            {
                if (visible)
                {
                    var index = _allPages.Where(p => p != page && TabPages.Contains(p)).Count(p => _allPages.IndexOf(p) < _allPages.IndexOf(page));
                    TabPages.Insert(index, page);
                }
                else
                {
                    TabPages.Remove(page);
                }
            }
            finally
            {
                _suppress = false;
            }
        }

        protected override void OnDeselecting(TabControlCancelEventArgs e)
        {
            base.OnDeselecting(e);
            _leaving = e.Cancel ? null : e.TabPage as RadPageViewPage;
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (e.Cancel || _suppress) { _leaving = null; return; }
            var args = new RadPageViewCancelEventArgs(e.TabPage as RadPageViewPage);
            try { SelectedPageChanging?.Invoke(this, args); } finally { _leaving = null; }
            e.Cancel = args.Cancel;
            // Mono puts the kept tab back without painting the strip, which a dialog of the handler had painted with the
            // new tab selected.
            if (e.Cancel) Invalidate();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!_suppress) SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit()
        {
            if (_defaultPage != null && TabPages.Contains(_defaultPage)) SelectedTab = _defaultPage;
        }
    }
}
