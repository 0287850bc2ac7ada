// Stand-in for Telerik UI for WinForms: RadMessageBox shows a real System.Windows.Forms MessageBox
// and returns its DialogResult; its theme name and the localisation provider are kept.
using System.Windows.Forms;
using Telerik.WinControls.Localization;

namespace Telerik.WinControls
{
    public enum RadMessageIcon
    {
        None,
        Info,
        Question,
        Exclamation,
        Error,
        Information = Info
    }

    public static class RadMessageBox
    {
        public static string ThemeName { get; private set; }

        public static void SetThemeName(string themeName)
        {
            // The name is only stored, and the dialog shown below ignores it. Telerik's
            // RadMessageBox draws itself in the theme set here.
            ThemeName = themeName;
        }

        public static DialogResult Show(string text) => Show(null, text, "", MessageBoxButtons.OK, RadMessageIcon.None, MessageBoxDefaultButton.Button1);

        public static DialogResult Show(string text, string caption) => Show(null, text, caption, MessageBoxButtons.OK, RadMessageIcon.None, MessageBoxDefaultButton.Button1);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => Show(null, text, caption, buttons, RadMessageIcon.None, MessageBoxDefaultButton.Button1);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon) => Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton) => Show(null, text, caption, buttons, icon, defaultButton);

        public static DialogResult Show(IWin32Window parent, string text) => Show(parent, text, "", MessageBoxButtons.OK, RadMessageIcon.None, MessageBoxDefaultButton.Button1);

        public static DialogResult Show(IWin32Window parent, string text, string caption) => Show(parent, text, caption, MessageBoxButtons.OK, RadMessageIcon.None, MessageBoxDefaultButton.Button1);

        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons) => Show(parent, text, caption, buttons, RadMessageIcon.None, MessageBoxDefaultButton.Button1);

        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon) => Show(parent, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);

        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton)
        {
            var boxIcon = icon == RadMessageIcon.Info ? MessageBoxIcon.Information
                : icon == RadMessageIcon.Question ? MessageBoxIcon.Question
                : icon == RadMessageIcon.Exclamation ? MessageBoxIcon.Exclamation
                : icon == RadMessageIcon.Error ? MessageBoxIcon.Error
                : MessageBoxIcon.None;
            // This is always the system's dialog, not Telerik's own themed form. A null text or
            // caption is shown as an empty string.
            return parent == null
                ? MessageBox.Show(text ?? "", caption ?? "", buttons, boxIcon, defaultButton)
                : MessageBox.Show(parent, text ?? "", caption ?? "", buttons, boxIcon, defaultButton);
        }
    }

    /// <summary>The ids of the message box's strings (its button captions).</summary>
    public static class RadMessageStringID
    {
        public const string AbortButton = "AbortButton";
        public const string CancelButton = "CancelButton";
        public const string IgnoreButton = "IgnoreButton";
        public const string NoButton = "NoButton";
        public const string OKButton = "OKButton";
        public const string RetryButton = "RetryButton";
        public const string YesButton = "YesButton";
        public const string DetailsButton = "DetailsButton";
    }

    /// <summary>
    /// Gives the message box's button captions. A subclass overrides GetLocalizedString to change
    /// them; the real MessageBox shown here keeps the system's captions.
    /// </summary>
    public class RadMessageLocalizationProvider : LocalizationProvider<RadMessageLocalizationProvider>
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case RadMessageStringID.AbortButton: return "Abort";
                case RadMessageStringID.CancelButton: return "Cancel";
                case RadMessageStringID.IgnoreButton: return "Ignore";
                case RadMessageStringID.NoButton: return "No";
                case RadMessageStringID.OKButton: return "OK";
                case RadMessageStringID.RetryButton: return "Retry";
                case RadMessageStringID.YesButton: return "Yes";
                case RadMessageStringID.DetailsButton: return "Details";
                default: return string.Empty;
            }
        }
    }
}

namespace Telerik.WinControls.Localization
{
    /// <summary>Holds the current provider of one kind of strings.</summary>
    public abstract class LocalizationProvider<T> where T : LocalizationProvider<T>, new()
    {
        private static T _current;

        public static event System.EventHandler CurrentProviderChanged;

        public static T CurrentProvider
        {
            get => _current ?? (_current = new T());
            set
            {
                _current = value;
                CurrentProviderChanged?.Invoke(null, System.EventArgs.Empty);
            }
        }

        public abstract string GetLocalizedString(string id);
    }
}
