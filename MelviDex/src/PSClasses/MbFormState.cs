namespace MelviDex.PSClasses
{
    /// <summary>
    /// The state a detail screen or a work order tab is in. The screens were written with several
    /// names for one state; the names that mean one state share its value.
    /// </summary>
    /// <remarks>
    /// The new-record state is the default (0): the maintenance screens leave their state field
    /// unset, and Load takes an unset state as "add a new record" (NoRecord, None, NotDefined,
    /// NotLoaded, Noforminit, NoiSet, Unconfigured) before ConfigureForm sets NewRecord, and their
    /// dirty checks accept either name while a new record is entered. Read-only and no-access
    /// are two states: a screen falls from read-only to no-access when the user lacks the view
    /// right.
    /// </remarks>
    public enum MbFormState
    {
        /// <summary>A new record is being entered, or the form has no record yet.</summary>
        NewRecord = 0,
        AddNewRecord = NewRecord,
        AddingNewRecord = NewRecord,
        InsertNew = NewRecord,
        NoRecord = NewRecord,
        None = NewRecord,
        NotDefined = NewRecord,
        NotLoaded = NewRecord,
        Noforminit = NewRecord,
        NoiSet = NewRecord,
        Unconfigured = NewRecord,
        Normal = NewRecord,

        /// <summary>The record shown may be changed and saved.</summary>
        EditRecord = 1,
        EntryMode = EditRecord,

        /// <summary>The record is shown and cannot be changed.</summary>
        ReadonlyRecord = 2,

        /// <summary>The user may not see the record: the fields are cleared and locked.</summary>
        NoaccessRecord = 3
    }
}
