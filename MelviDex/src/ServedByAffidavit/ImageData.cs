namespace MelviDex.ServedByAffidavit
{
    /// <summary>
    /// An image of a served-by affidavit. FrmWorkOrder.AttachmentFiles.cs names the class in a using alias and
    /// calls no member of it.
    /// </summary>
    public class ImageData
    {
    }
}
