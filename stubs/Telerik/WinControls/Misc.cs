// Stand-in for Telerik UI for WinForms: the shared pieces of the Rad controls — the RadControl view
// that Designer code casts a control to, keyboard shortcuts, text-changing events and the theme
// service (themes change nothing here: names are kept as set).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    /// <summary>
    /// What every Rad control has. Designer code casts controls to RadControl to set their theme or
    /// reach their element tree; here it is an interface the Rad controls implement.
    /// </summary>
    public interface RadControl
    {
        string ThemeName { get; set; }
        RootRadElement RootElement { get; }
        Padding Padding { get; set; }
        bool AllowShowFocusCues { get; set; }
        RadElement GetChildAt(int index);
    }

    /// <summary>A key combination that clicks the element it belongs to while its form is active.</summary>
    public class RadShortcut
    {
        public RadShortcut()
        {
        }

        public RadShortcut(Keys modifiers, params Keys[] keyMappings)
        {
            Modifiers = modifiers;
            KeyMappings = keyMappings ?? new Keys[0];
        }

        public Keys Modifiers { get; set; }

        public Keys[] KeyMappings { get; set; } = new Keys[0];

        public bool IsShortcutCombination(Keys keyData)
        {
            var key = keyData & Keys.KeyCode;
            var modifiers = keyData & Keys.Modifiers;
            return modifiers == Modifiers && KeyMappings.Length == 1 && KeyMappings[0] == key;
        }

        public override string ToString()
        {
            return string.Join("+", new[] { Modifiers.ToString() }.Concat(KeyMappings.Select(k => k.ToString())));
        }
    }

    public class RadShortcutCollection : List<RadShortcut>
    {
    }

    public class TextChangingEventArgs : CancelEventArgs
    {
        public TextChangingEventArgs(string oldValue, string newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public string OldValue { get; }
        public string NewValue { get; }
    }

    public delegate void TextChangingEventHandler(object sender, TextChangingEventArgs e);

    /// <summary>Keeps the application's theme name; themes are not drawn here.</summary>
    public static class ThemeResolutionService
    {
        public static string ApplicationThemeName { get; set; }

        public static bool AllowAnimations { get; set; }

        public static bool LoadPackageResource(string resourcePath) => true;

        public static bool LoadPackageFile(string filePath) => true;
    }
}

namespace Telerik.WinControls.Themes
{
    /// <summary>A theme component a form drops on itself; it only carries its name.</summary>
    public class RadThemeComponentBase : Component
    {
        public virtual string ThemeName => GetType().Name.EndsWith("Theme") ? GetType().Name.Substring(0, GetType().Name.Length - 5) : GetType().Name;

        public virtual void Load()
        {
        }
    }

    public class Windows7Theme : RadThemeComponentBase
    {
        public Windows7Theme()
        {
        }

        public Windows7Theme(IContainer container)
        {
            container?.Add(this);
        }
    }
}

namespace Telerik.WinControls.Styles
{
    /// <summary>Marks the namespace of Telerik's style sheets, which are not used here.</summary>
    internal static class StylesNamespace
    {
    }
}

namespace Telerik.WinControls.UI.Theming
{
    internal static class ThemingNamespace
    {
    }
}

namespace Telerik.WinControls.UI.Localization
{
    internal static class UiLocalizationNamespace
    {
    }
}
