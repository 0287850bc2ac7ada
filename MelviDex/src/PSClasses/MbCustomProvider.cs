/*
 * Maps each message box button id to a fixed English caption, and gives any other string id the
 * base provider's own text.
 */
using Telerik.WinControls;

namespace MelviDex.PSClasses
{
    /// <summary>
    /// The button texts of the message boxes, set by the screens as the current
    /// RadMessageLocalizationProvider.
    /// </summary>
    public class MbCustomProvider : RadMessageLocalizationProvider
    {
        /// <summary>
        /// The message box asks for each string it shows by id, and eight button ids get the
        /// captions below.
        /// </summary>
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case RadMessageStringID.AbortButton:
                    return "Abort";
                case RadMessageStringID.CancelButton:
                    return "Cancel";
                case RadMessageStringID.IgnoreButton:
                    return "Ignore";
                case RadMessageStringID.NoButton:
                    return "No";
                case RadMessageStringID.OKButton:
                    return "OK";
                case RadMessageStringID.RetryButton:
                    return "Retry";
                case RadMessageStringID.YesButton:
                    return "Yes";
                case RadMessageStringID.DetailsButton:
                    return "Details";
                // Ids not matched here, such as texts other than these eight buttons, keep the
                // base provider's wording, so only these captions change.
                default:
                    return base.GetLocalizedString(id);
            }
        }
    }
}
