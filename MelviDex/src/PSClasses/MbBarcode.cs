namespace MelviDex.PSClasses
{
    /// <summary>
    /// The registration the barcode reader is given before it reads (BarcodeGlobalSettings
    /// .RegisterBarcodeReader). The stand-in reader needs no licence: the data is empty.
    /// </summary>
    public static class MbBarcode
    {
        public const string RegData = "";
    }
}
