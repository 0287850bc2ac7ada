namespace MelviDex.Model
{
    /// <summary>
    /// The GPS log of a process server's day, as the work order screen names it: the logged items
    /// with their activities and events, and the document type contents of their attachments.
    /// FrmWorkOrder.FilterPredicates.cs imports these nested classes and calls no member of them.
    /// </summary>
    public class ProcGPSLoggingItem
    {
        /// <summary>One logged GPS item.</summary>
        public class GPGLoggingItem
        {
            /// <summary>The activity under way when the item was logged.</summary>
            public class ActivityAtStartItem
            {
            }

            /// <summary>The activity finished when the item was logged.</summary>
            public class ActivityAtEndItem
            {
                /// <summary>An attachment taken with the activity's end.</summary>
                public class AttachmentItem
                {
                }
            }

            /// <summary>An event begun at the item.</summary>
            public class EventAtStartItem
            {
                /// <summary>An attachment taken with the event's start.</summary>
                public class AttachmentItem
                {
                }
            }

            /// <summary>An event done at the item.</summary>
            public class EventDoneItem
            {
                /// <summary>An attachment taken with the finished event.</summary>
                public class AttachmentItem
                {
                }
            }
        }

        /// <summary>The content of a document type the logged attachments are filed under.</summary>
        public class DocTypeContent
        {
        }
    }
}
