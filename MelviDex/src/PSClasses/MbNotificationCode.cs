namespace MelviDex.PSClasses
{
    /// <summary>
    /// The action codes a system notification carries in NotificationActions, compared as text
    /// (ToString of the value).
    /// </summary>
    public enum MbNotificationCode
    {
        /// <summary>The notice is shown and nothing else happens.</summary>
        DISPLAYONLY,

        /// <summary>The user is told, and the open work order closes after a countdown.</summary>
        INFORMALWAYS
    }
}
