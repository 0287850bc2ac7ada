using System;
using System.Collections.Generic;
using System.Linq;

namespace RenneTro.ProcessOrganizer.LorriTia
{
    /// <summary>
    /// The process states of a work order and their names as the server stores them.
    /// </summary>
    public static class MbWorkOrderProcessState
    {
        /// <summary>
        /// Names that mean one state share its value.
        /// </summary>
        public enum ProcessState
        {
            UnknownStatus,
            Init,
            FrmLoaded = Init,
            New,
            Open = New,
            Pending,
            InPreparation,
            InOffice,
            Office = InOffice,
            StatusInOffice = InOffice,
            InField,
            Field = InField,
            StatusInField = InField,
            Processed,
            Complete,
            Completed = Complete,
            StatusCompleted = Complete,
            Invoicing,
            PostedInvoicing,
            Invoiced,
            Invoice = Invoiced,
            StatusInvoiced = Invoiced,
            Canceled,
            MakeGood,
            TransferToIsussing
        }

        private static readonly Dictionary<ProcessState, string> StateNames = new Dictionary<ProcessState, string>
        {
            { ProcessState.UnknownStatus, "UNKNOWN" },
            { ProcessState.Init, "INIT" },
            { ProcessState.New, "NEW" },
            { ProcessState.Pending, "PENDING" },
            { ProcessState.InPreparation, "INPREPARATION" },
            { ProcessState.InOffice, "OFFICE" },
            { ProcessState.InField, "FIELD" },
            { ProcessState.Processed, "PROCESSED" },
            { ProcessState.Complete, "COMPLETE" },
            { ProcessState.Invoicing, "INVOICING" },
            { ProcessState.PostedInvoicing, "POSTEDINVOICING" },
            { ProcessState.Invoiced, "INVOICED" },
            { ProcessState.Canceled, "CANCELED" },
            { ProcessState.MakeGood, "MAKEGOOD" },
            { ProcessState.TransferToIsussing, "TRANSFER" }
        };

        public static string TranslateWorkOrderProcessStateToString(ProcessState state)
        {
            return StateNames[state];
        }

        /// <summary>
        /// Reads a stored state name, in any case; a missing name (an order not yet saved) gives New,
        /// an unknown name UnknownStatus.
        /// </summary>
        public static ProcessState TranslateStringToWorkOrderProcessState(string state)
        {
            if (string.IsNullOrWhiteSpace(state)) return ProcessState.New;
            var match = StateNames.FirstOrDefault(s => s.Value.Equals(state?.Trim(), StringComparison.OrdinalIgnoreCase));
            return match.Value == null ? ProcessState.UnknownStatus : match.Key;
        }
    }
}
