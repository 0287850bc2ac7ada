// Stand-in for Telerik UI for WinForms: the container controls — group box, panel, scrollable panel,
// split container with its split panels — and the waiting bar, each on the System.Windows.Forms
// control that does the same job.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum GroupBoxStyle
    {
        Standard,
        Office
    }

    /// <summary>A group box whose header text is its Text.</summary>
    public class RadGroupBox : GroupBox, RadControl, ISupportInitialize
    {
        public bool AllowShowFocusCues { get; set; }
        private RootRadElement _root;

        public string ThemeName { get; set; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        public string HeaderText { get => Text; set => Text = value; }
        /// <summary>
        /// FooterText, GroupBoxStyle, HeaderAlignment, HeaderImage and FooterVisible are only
        /// stored, since this stub draws the plain GroupBox, whereas Telerik can show a footer and
        /// a header image, align the header and draw the Office style.
        /// </summary>
        public string FooterText { get; set; }
        public GroupBoxStyle GroupBoxStyle { get; set; }
        public ContentAlignment HeaderAlignment { get; set; } = ContentAlignment.TopLeft;
        public Image HeaderImage { get; set; }
        public bool FooterVisible { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadPanel : Panel, RadControl, ISupportInitialize
    {
        public bool AllowShowFocusCues { get; set; }
        private RootRadElement _root;

        public string ThemeName { get; set; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        /// <summary>Telerik's panel can show a text; kept here as the control's Text.</summary>
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>The inner panel of a RadScrollablePanel that holds its controls.</summary>
    public class RadScrollablePanelContainer : Panel
    {
        public RadScrollablePanelContainer()
        {
            AutoScroll = true;
        }
    }

    /// <summary>A panel whose controls sit in PanelContainer, which scrolls.</summary>
    public class RadScrollablePanel : Panel, RadControl, ISupportInitialize
    {
        public bool AllowShowFocusCues { get; set; }
        private RootRadElement _root;

        public RadScrollablePanel()
        {
            PanelContainer = new RadScrollablePanelContainer { Dock = DockStyle.Fill };
            Controls.Add(PanelContainer);
        }

        public RadScrollablePanelContainer PanelContainer { get; }

        public string ThemeName { get; set; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public enum SplitPanelSizeMode
    {
        Auto,
        Absolute,
        Relative,
        Percentage,
        Fill
    }

    /// <summary>How much of its container's length a split panel takes.</summary>
    public class SplitPanelSizeInfo
    {
        public SizeF AutoSizeScale { get; set; }
        public Size SplitterCorrection { get; set; }
        public SplitPanelSizeMode SizeMode { get; set; } = SplitPanelSizeMode.Auto;
        public Size AbsoluteSize { get; set; }
        public SizeF RelativeRatio { get; set; }
        public Size MinimumSize { get; set; }
        public Size MaximumSize { get; set; }
    }

    public class SplitPanel : Panel, RadControl, ISupportInitialize
    {
        public bool AllowShowFocusCues { get; set; }
        private RootRadElement _root;

        public string ThemeName { get; set; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();
        private bool _collapsed;

        /// <summary>A collapsed panel is hidden and its container lays out the others without it.</summary>
        public bool Collapsed
        {
            get => _collapsed;
            set
            {
                _collapsed = value;
                Visible = !value;
                Parent?.PerformLayout();
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// Lays its split panels out in one line: side by side when Orientation is Vertical (the
    /// default), one under the other when Horizontal. Each panel takes an equal share changed by its
    /// SizeInfo's AutoSizeScale, or its AbsoluteSize when SizeMode is Absolute. Until its window is
    /// created (Telerik's element tree loads then) the panels keep the sizes the designer gave them.
    /// </summary>
    public class RadSplitContainer : Panel, RadControl, ISupportInitialize
    {
        public bool AllowShowFocusCues { get; set; }
        private RootRadElement _root;
        private Orientation _orientation = Orientation.Vertical;

        public string ThemeName { get; set; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        public Orientation Orientation
        {
            get => _orientation;
            set { _orientation = value; PerformLayout(); }
        }

        public int SplitterWidth { get; set; } = 4;

        public bool UseSplitterButtons { get; set; }

        /// <summary>The split panels in order.</summary>
        public SplitPanelCollection SplitPanels => new SplitPanelCollection(this);

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var panels = Controls.OfType<SplitPanel>().Where(p => !p.Collapsed).ToList();
            if (panels.Count == 0 || !IsHandleCreated) return;
            var vertical = Orientation == Orientation.Horizontal;
            var client = DisplayRectangle;
            var total = (vertical ? client.Height : client.Width) - SplitterWidth * (panels.Count - 1);
            var absolute = panels.Where(p => p.SizeInfo.SizeMode == SplitPanelSizeMode.Absolute)
                .Sum(p => vertical ? p.SizeInfo.AbsoluteSize.Height : p.SizeInfo.AbsoluteSize.Width);
            // Every mode but Absolute, including Relative, Percentage and Fill, gets the auto
            // share here, and RelativeRatio is not read, whereas Telerik sizes a Relative panel by
            // its RelativeRatio.
            var autoCount = panels.Count(p => p.SizeInfo.SizeMode != SplitPanelSizeMode.Absolute);
            var share = autoCount == 0 ? 0f : Math.Max(0, total - absolute) / (float)autoCount;
            var lengths = panels.Select(p =>
            {
                if (p.SizeInfo.SizeMode == SplitPanelSizeMode.Absolute)
                    return vertical ? p.SizeInfo.AbsoluteSize.Height : p.SizeInfo.AbsoluteSize.Width;
                var scale = vertical ? p.SizeInfo.AutoSizeScale.Height : p.SizeInfo.AutoSizeScale.Width;
                return (int)Math.Max(0, share * (1 + scale * autoCount));
            }).ToArray();
            var used = lengths.Sum();
            if (used != total && lengths.Length > 0) lengths[lengths.Length - 1] = Math.Max(0, lengths[lengths.Length - 1] + total - used);
            var position = vertical ? client.Top : client.Left;
            for (var i = 0; i < panels.Count; i++)
            {
                panels[i].Bounds = vertical
                    ? new Rectangle(client.Left, position, client.Width, lengths[i])
                    : new Rectangle(position, client.Top, lengths[i], client.Height);
                // Only a gap of SplitterWidth is left between panels, with no splitter drawn or
                // dragged and UseSplitterButtons not read, unlike Telerik, whose splitters the
                // user drags to resize the panels.
                position += lengths[i] + SplitterWidth;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            PerformLayout();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            PerformLayout();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { PerformLayout(); }
    }

    /// <summary>A split container's panels, by place or by Name; adding or removing one changes the container.</summary>
    public class SplitPanelCollection : IReadOnlyList<SplitPanel>
    {
        private readonly RadSplitContainer _owner;

        internal SplitPanelCollection(RadSplitContainer owner)
        {
            _owner = owner;
        }

        private List<SplitPanel> Panels => _owner.Controls.OfType<SplitPanel>().ToList();

        public int Count => Panels.Count;

        public SplitPanel this[int index] => Panels[index];

        public SplitPanel this[string name] => Panels.FirstOrDefault(p => p.Name == name);

        public bool Contains(SplitPanel panel) => panel != null && panel.Parent == _owner;

        public int IndexOf(SplitPanel panel) => Panels.IndexOf(panel);

        public void Add(SplitPanel panel) => _owner.Controls.Add(panel);

        public void AddRange(params SplitPanel[] panels)
        {
            foreach (var panel in panels) Add(panel);
        }

        public void Insert(int index, SplitPanel panel)
        {
            _owner.Controls.Add(panel);
            _owner.Controls.SetChildIndex(panel, Math.Min(index, _owner.Controls.Count - 1));
            _owner.PerformLayout();
        }

        public bool Remove(SplitPanel panel)
        {
            if (!Contains(panel)) return false;
            _owner.Controls.Remove(panel);
            _owner.PerformLayout();
            return true;
        }

        public IEnumerator<SplitPanel> GetEnumerator() => Panels.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public enum WaitingBarStyles
    {
        Indeterminate,
        Throbber,
        Dash,
        LineRing,
        SegmentedRing,
        DotsRing,
        DotsLine
    }

    /// <summary>A marquee progress bar that moves while waiting.</summary>
    public class RadWaitingBar : ProgressBar, RadControl, ISupportInitialize
    {
        public bool AllowShowFocusCues { get; set; }
        private RootRadElement _root;

        public RadWaitingBar()
        {
            Style = ProgressBarStyle.Blocks;
        }

        public string ThemeName { get; set; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        public bool ShowText { get; set; }
        public bool IsWaiting { get; private set; }
        public int WaitingSpeed { get; set; } = 90;
        public int WaitingStep { get; set; } = 1;
        /// <summary>
        /// WaitingStyle, WaitingStep, ShowText and Orientation are only stored, and the bar is
        /// always a horizontal ProgressBar marquee, whereas Telerik draws the chosen style, such as
        /// a ring of dots, and can show text and run vertically.
        /// </summary>
        public WaitingBarStyles WaitingStyle { get; set; }
        public Orientation Orientation { get; set; } = Orientation.Horizontal;

        public void StartWaiting()
        {
            IsWaiting = true;
            Style = ProgressBarStyle.Marquee;
            MarqueeAnimationSpeed = Math.Max(1, WaitingSpeed);
        }

        public void StopWaiting()
        {
            IsWaiting = false;
            Style = ProgressBarStyle.Blocks;
            Value = Minimum;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
