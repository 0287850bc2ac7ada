using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

namespace RenneTro.ProcessOrganizerApi.MBWCFAPI
{
    /// <summary>
    /// Helpers computed here, without the server: log lines, the null helpers for the dates the
    /// contracts carry as text, and reading the barcode printed on documents.
    /// </summary>
    public static class MbUtility
    {
        /// <summary>The form in which a date travels as text: a date alone, or a date and time.</summary>
        public const string DateFormat = "yyyy-MM-dd";

        public const string DateTimeFormat = "yyyy-MM-ddTHH:mm:ss";

        /// <summary>
        /// One log line: "[area] message (user: name, company: id)". The user and company are
        /// left out when not given (a company id below zero is not given).
        /// </summary>
        public static string Logit(string area, string message, string userName = null, int securityClientId = -1)
        {
            var line = "[" + (area ?? string.Empty) + "] " + (message ?? string.Empty);
            var who = new List<string>();
            if (!string.IsNullOrEmpty(userName)) who.Add("user: " + userName);
            if (securityClientId >= 0) who.Add("company: " + securityClientId.ToString(CultureInfo.InvariantCulture));
            if (who.Count > 0) line += " (" + string.Join(", ", who) + ")";
            return line;
        }

        /// <summary>
        /// A date for a contract: most contracts carry dates as text (see <see cref="DateFormat"/>), a few
        /// as DateTime?, so the answer converts to either.
        /// </summary>
        public static MbNullableDate Nvls(DateTime? value)
        {
            return new MbNullableDate(value);
        }

        /// <summary>A date as text: "yyyy-MM-dd", or "yyyy-MM-ddTHH:mm:ss" when it has a time; null for no date.</summary>
        public static string ToDateText(DateTime? value)
        {
            if (!value.HasValue) return null;
            var date = value.Value;
            return date.TimeOfDay == TimeSpan.Zero
                ? date.ToString(DateFormat, CultureInfo.InvariantCulture)
                : date.ToString(DateTimeFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>A date carried as text read back; null when empty or not a date.</summary>
        public static DateTime? Nvldt(this string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return null;
            DateTime date;
            if (DateTime.TryParseExact(value.Trim(), new[] { DateFormat, DateTimeFormat, "o" }, CultureInfo.InvariantCulture,
                    DateTimeStyles.AllowWhiteSpaces, out date))
            {
                return date;
            }
            if (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date)) return date;
            if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date)) return date;
            return null;
        }

        public static DateTime? Nvldt(DateTime? value)
        {
            return value;
        }

        public static DateTime? Nvldt(MbNullableDate value)
        {
            return value.Value;
        }

        /// <summary>As <see cref="Nvldt(string)"/>, with DateTime.MinValue for no date.</summary>
        public static DateTime Nvldtdef(this string value)
        {
            return Nvldt(value) ?? DateTime.MinValue;
        }

        public static DateTime Nvldtdef(DateTime? value)
        {
            return value ?? DateTime.MinValue;
        }

        /// <summary>
        /// Reads a document barcode: the work order number, then optionally the person to serve id
        /// and the document type id, separated by '-', '/', '.', '+' or spaces, e.g. "10045-12-3".
        /// A leading "WO" is allowed; an id of 0 means none. The document name is the type's name
        /// when it is in <paramref name="documentTypes"/>. Returns false when the text is not such
        /// a barcode (the ref values are then left as they were).
        /// </summary>
        public static bool ProcessBarCode(string barcode, IList<DocumentTypeItem> documentTypes, ref int? workOrderNumber,
            ref int? personToServeId, ref int? documentTypeId, ref string documentName)
        {
            if (string.IsNullOrWhiteSpace(barcode)) return false;
            var text = barcode.Trim().Trim('*').ToUpperInvariant();
            if (text.StartsWith("WO", StringComparison.Ordinal)) text = text.Substring(2);
            var parts = text.Split(new[] { '-', '/', '.', '+', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 1 || parts.Length > 3) return false;

            var numbers = new int[parts.Length];
            for (var i = 0; i < parts.Length; i++)
            {
                if (!int.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out numbers[i])) return false;
            }
            if (numbers[0] <= 0) return false;

            workOrderNumber = numbers[0];
            personToServeId = parts.Length > 1 && numbers[1] > 0 ? numbers[1] : (int?)null;
            documentTypeId = null;
            documentName = null;
            if (parts.Length > 2 && numbers[2] > 0)
            {
                var typeId = numbers[2];
                documentTypeId = typeId;
                var type = documentTypes?.FirstOrDefault(d => d != null && d.DocumentTypeId == typeId);
                if (type != null) documentName = type.DocType;
            }
            return true;
        }
    }

    /// <summary>The answer of <see cref="MbUtility.Nvls"/>: a date or none, taken as text or as DateTime?.</summary>
    public struct MbNullableDate
    {
        public MbNullableDate(DateTime? value)
        {
            Value = value;
        }

        public DateTime? Value { get; }

        public static implicit operator string(MbNullableDate date)
        {
            return MbUtility.ToDateText(date.Value);
        }

        public static implicit operator DateTime?(MbNullableDate date)
        {
            return date.Value;
        }

        public override string ToString()
        {
            return MbUtility.ToDateText(Value) ?? string.Empty;
        }
    }
}
