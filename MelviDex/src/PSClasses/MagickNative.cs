using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace System.Runtime.CompilerServices
{
    // The C# compiler's module initializer attribute, which .NET Framework 4.8 does not define.
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace MelviDex.PSClasses
{
    /// <summary>
    /// Magick.NET's native library under Mono on Linux. The package's Linux library (copied beside the assemblies as
    /// libMagick.Native-Q8-x64.dll.so and -arm64, see MelviDex.csproj) carries its own GLib, cairo and fontconfig;
    /// Mono opens a DllImport's library with RTLD_GLOBAL, so those copies bind to the ones System.Drawing's libgdiplus
    /// has loaded and the process aborts ("cannot register existing type 'gchar'"). Opened first, here, with
    /// RTLD_DEEPBIND, the library keeps to its own copies, and Magick.NET's DllImport ("Magick.Native-Q8-arm64.dll",
    /// which Mono finds as lib….dll.so beside the assembly) gets the library already open. This runs when MelviDex is
    /// first used, before any screen calls Magick.NET; that first call comes after a screen is shown, as it must (a
    /// Magick.NET call before System.Drawing has started leaves System.Drawing's fontconfig without fonts).
    /// </summary>
    internal static class MagickNative
    {
        private const int RtldLazy = 0x1, RtldDeepBind = 0x8;

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string file, int mode);

        [ModuleInitializer]
        internal static void Load()
        {
            if (Type.GetType("Mono.Runtime") == null || !RuntimeInformation.IsOSPlatform(OSPlatform.Linux)) return;
            var architecture = RuntimeInformation.ProcessArchitecture.ToString().ToLowerInvariant();
            var folder = Path.GetDirectoryName(typeof(MagickNative).Assembly.Location);
            dlopen(Path.Combine(folder, "libMagick.Native-Q8-" + architecture + ".dll.so"), RtldLazy | RtldDeepBind);
        }
    }
}
