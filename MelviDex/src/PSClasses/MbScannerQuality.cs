using Vintasoft.Twain;

namespace MelviDex.PSClasses
{
    /// <summary>
    /// One scan quality: the pixel type and resolution set on the scanner before acquiring.
    /// </summary>
    public class MbScannerQuality
    {
        public int Id { get; set; }

        /// <summary>The text shown in the quality drop-down.</summary>
        public string Name { get; set; }

        public PixelType ColorDepth { get; set; }

        /// <summary>Dots per inch across.</summary>
        public float ResolutionX { get; set; }

        /// <summary>Dots per inch down.</summary>
        public float ResolutionY { get; set; }
    }
}
