using System.Collections.Generic;
using System.Configuration;
using Vintasoft.Twain;

namespace MelviDex.PSClasses
{
    /// <summary>
    /// The addresses and service account the screens use, read from the program's App.config
    /// appSettings. Each property reads its key, named as the property, on every read, so a
    /// changed setting (a test pointing the screens at its own server) is seen at once. A missing
    /// key reads as null.
    /// </summary>
    public static class MbGlobals
    {
        /// <summary>The URI the API classes post their operations to.</summary>
        public static string Mbserveruri => ConfigurationManager.AppSettings["Mbserveruri"];

        /// <summary>The sign-in service the membership provider asks.</summary>
        public static string Mbauthserveruri => ConfigurationManager.AppSettings["Mbauthserveruri"];

        /// <summary>The role service the role provider asks.</summary>
        public static string Mbroleserveruri => ConfigurationManager.AppSettings["Mbroleserveruri"];

        /// <summary>Where VersionHelper reads the published version number.</summary>
        public static string Mbversionurl => ConfigurationManager.AppSettings["Mbversionurl"];

        /// <summary>The account used before anyone has signed in (the forgot password e-mail).</summary>
        public static string Mbserviceaccountusername => ConfigurationManager.AppSettings["Mbserviceaccountusername"];

        public static string Mbserviceaccountpassword => ConfigurationManager.AppSettings["Mbserviceaccountpassword"];

        /// <summary>
        /// The scan qualities the scanning screens offer, bound by Name and Id. The Id is what
        /// MbUserLocal.DefaultScanQuality remembers, so the Ids are unique and never change.
        /// </summary>
        public static List<MbScannerQuality> GetScannerQuality()
        {
            return new List<MbScannerQuality>
            {
                new MbScannerQuality {Id = 1, Name = "Black and White - 200 dpi", ColorDepth = PixelType.BW, ResolutionX = 200, ResolutionY = 200},
                new MbScannerQuality {Id = 2, Name = "Black and White - 300 dpi", ColorDepth = PixelType.BW, ResolutionX = 300, ResolutionY = 300},
                new MbScannerQuality {Id = 3, Name = "Grayscale - 200 dpi", ColorDepth = PixelType.Gray, ResolutionX = 200, ResolutionY = 200},
                new MbScannerQuality {Id = 4, Name = "Grayscale - 300 dpi", ColorDepth = PixelType.Gray, ResolutionX = 300, ResolutionY = 300},
                new MbScannerQuality {Id = 5, Name = "Color - 200 dpi", ColorDepth = PixelType.RGB, ResolutionX = 200, ResolutionY = 200},
                new MbScannerQuality {Id = 6, Name = "Color - 300 dpi", ColorDepth = PixelType.RGB, ResolutionX = 300, ResolutionY = 300}
            };
        }
    }
}
