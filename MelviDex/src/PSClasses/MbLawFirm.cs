using System.Collections.Generic;
using System.Linq;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

namespace MelviDex.PSClasses
{
    /// <summary>
    /// A law firm (client) as the client drop-downs list it. It is a LawFirmItem, so the screens
    /// that read the selected item back as a LawFirmItem still find it, with DisplayFirmName added
    /// for the drop-down's text.
    /// </summary>
    public class MbLawFirm : LawFirmItem
    {
        /// <summary>
        /// True when the company finds its clients by code: the display text then starts with the
        /// code.
        /// </summary>
        public bool ShowClientCode { get; set; }

        /// <summary>
        /// "CODE - Name" when the company searches clients by code and the firm has a code,
        /// otherwise the name.
        /// </summary>
        public string DisplayFirmName
        {
            get
            {
                if (ShowClientCode && !string.IsNullOrWhiteSpace(ClientCode))
                {
                    return ClientCode + " - " + Name;
                }
                return Name;
            }
        }

        /// <summary>
        /// The firms of the list as MbLawFirm, in the list's order, each with every value the
        /// LawFirmItem holds. A null list gives null.
        /// </summary>
        public static List<MbLawFirm> GetList(bool pSearchClientByCode, IEnumerable<LawFirmItem> pLawFirms)
        {
            if (pLawFirms == null) return null;
            return pLawFirms.Where(s => s != null).Select(s => FromItem(s, pSearchClientByCode)).ToList();
        }

        private static MbLawFirm FromItem(LawFirmItem pItem, bool pSearchClientByCode)
        {
            var firm = new MbLawFirm {ShowClientCode = pSearchClientByCode};
            // Every readable and writable property of the data contract is copied, so the firm
            // carries all that the server sent.
            foreach (var property in typeof(LawFirmItem).GetProperties())
            {
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                {
                    property.SetValue(firm, property.GetValue(pItem, null), null);
                }
            }
            return firm;
        }
    }
}
