// Stand-in for the DevExpress WinForms controls that BelneTia's forms call. DevExpress is served by
// no package registry, so each control here is the matching Windows Forms control with only the
// members the forms use: masks filter keys, the tab control switches pages, the progress bar shows
// Position.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, RegEx }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        /// <summary>
        /// Only a Numeric mask is enforced in this stub, and EditMask and a RegEx mask type are
        /// stored but ignored, unlike DevExpress, which applies the mask to input.
        /// </summary>
        public string EditMask { get; set; }
        public bool SaveLiteral { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public bool UseDefaultLookAndFeel { get; set; }
        public bool UseWindowsXPTheme { get; set; }
        public string SkinName { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, Value, DisplayText }

    public class RepositoryItem : ISupportInitialize
    {
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public ExportMode ExportMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public DevExpress.XtraEditors.Mask.MaskProperties Mask { get; } = new DevExpress.XtraEditors.Mask.MaskProperties();
        public DevExpress.Utils.FormatInfo EditFormat { get; } = new DevExpress.Utils.FormatInfo();
        public string NullText { get; set; }
        public int MaxLength { get; set; }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        internal TrackBar Owner;
        public int Minimum { get { return Owner.Minimum; } set { Owner.Minimum = value; } }
        public int Maximum { get { return Owner.Maximum; } set { Owner.Maximum = value; } }
        public int TickFrequency { get { return Owner.TickFrequency; } set { Owner.TickFrequency = value; } }
        public int LargeChange { get { return Owner.LargeChange; } set { Owner.LargeChange = value; } }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        /// <summary>
        /// Stored but never drawn here, whereas DevExpress shows the progress text when ShowTitle
        /// is set.
        /// </summary>
        public bool ShowTitle { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.Mask;

    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit _properties = new RepositoryItemTextEdit();

        public RepositoryItemTextEdit Properties { get { return _properties; } }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return Text; }
            set { Text = value == null ? string.Empty : value.ToString(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (EditValueChanged != null) EditValueChanged(this, e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // A numeric mask takes digits only.
            if (!char.IsControl(e.KeyChar))
            {
                if (_properties.MaxLength > 0 && TextLength - SelectionLength >= _properties.MaxLength)
                    e.Handled = true;
                else if (_properties.Mask.MaskType == MaskType.Numeric)
                    e.Handled = !char.IsDigit(e.KeyChar);
            }
            base.OnKeyPress(e);
        }
    }

    public class TrackBarControl : TrackBar
    {
        private readonly RepositoryItemTrackBar _properties = new RepositoryItemTrackBar();

        public TrackBarControl() { _properties.Owner = this; }

        public RepositoryItemTrackBar Properties { get { return _properties; } }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return Value; }
            // Like DevExpress, takes a value set before the range (designer order): the range
            // widens to hold it until Properties set theirs.
            set { int v = Convert.ToInt32(value); Maximum = Math.Max(Maximum, v); Minimum = Math.Min(Minimum, v); Value = v; }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (EditValueChanged != null) EditValueChanged(this, e);
        }
    }

    public class ProgressBarControl : ProgressBar
    {
        private readonly RepositoryItemProgressBar _properties = new RepositoryItemProgressBar();

        public RepositoryItemProgressBar Properties { get { return _properties; } }

        public int Position
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
    }
}

namespace DevExpress.XtraTab
{
    using DevExpress.XtraEditors.Controls;

    public enum TabHeaderLocation { Top, Bottom, Left, Right }

    public class TabPageChangedEventArgs : EventArgs
    {
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabPage : TabPage
    {
        private Image _image;

        public Image Image
        {
            get { return _image; }
            // The image is kept but never painted on the tab header in this stub, unlike
            // DevExpress, which shows it there.
            set { _image = value; }
        }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public event TabPageChangedEventHandler SelectedPageChanged;

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }

        public TabHeaderLocation HeaderLocation
        {
            get { return Alignment == TabAlignment.Bottom ? TabHeaderLocation.Bottom : TabHeaderLocation.Top; }
            // Left and Right fall back to Top in this stub, unlike DevExpress, which puts the
            // headers on that side.
            set { Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : TabAlignment.Top; }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedPageChanged != null) SelectedPageChanged(this, new TabPageChangedEventArgs());
        }
    }
}
