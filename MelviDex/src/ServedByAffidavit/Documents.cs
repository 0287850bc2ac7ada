namespace MelviDex.ServedByAffidavit
{
    /// <summary>
    /// The documents of a served-by affidavit. FrmWorkOrder.AttachmentFiles.cs names the class in a using alias
    /// and calls no member of it.
    /// </summary>
    public class Documents
    {
    }
}
