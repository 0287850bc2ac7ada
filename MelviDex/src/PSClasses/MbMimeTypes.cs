using System;
using System.Collections.Generic;
using System.Linq;

namespace MelviDex.PSClasses
{
    /// <summary>
    /// The MIME types of the files attached to work orders and their file extensions. Extensions
    /// are written with their leading dot (".pdf"); both look-ups ignore case.
    /// </summary>
    public static class MbMimeTypes
    {
        // Each type lists its usual extension first: that is the one a saved file gets.
        private static readonly Dictionary<string, string[]> ExtensionsByMimeType =
            new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
            {
                {"application/pdf", new[] {".pdf"}},
                {"image/jpeg", new[] {".jpeg", ".jpg", ".jpe"}},
                {"image/pjpeg", new[] {".jpg"}},
                {"image/png", new[] {".png"}},
                {"image/gif", new[] {".gif"}},
                {"image/bmp", new[] {".bmp"}},
                {"image/tiff", new[] {".tif", ".tiff"}},
                {"text/plain", new[] {".txt"}},
                {"text/html", new[] {".html", ".htm"}},
                {"text/csv", new[] {".csv"}},
                {"text/rtf", new[] {".rtf"}},
                {"application/rtf", new[] {".rtf"}},
                {"application/msword", new[] {".doc"}},
                {"application/vnd.openxmlformats-officedocument.wordprocessingml.document", new[] {".docx"}},
                {"application/vnd.ms-excel", new[] {".xls"}},
                {"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", new[] {".xlsx"}},
                {"application/xml", new[] {".xml"}},
                {"application/zip", new[] {".zip"}},
                {"message/rfc822", new[] {".eml"}},
                {"application/vnd.ms-outlook", new[] {".msg"}}
            };

        // The type of each extension; where two types share one (".jpg", ".rtf"), the first
        // listed above wins.
        private static readonly Dictionary<string, string> MimeTypeByExtension = BuildMimeTypeByExtension();

        private static Dictionary<string, string> BuildMimeTypeByExtension()
        {
            var map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var entry in ExtensionsByMimeType)
            {
                foreach (var ext in entry.Value.Where(ext => !map.ContainsKey(ext)))
                {
                    map.Add(ext, entry.Key);
                }
            }
            return map;
        }

        /// <summary>
        /// The usual extension of a MIME type, such as ".pdf" for "application/pdf", or
        /// pDefault when the type is empty or unknown. Parameters after ';' are ignored.
        /// </summary>
        public static string GetFirstExtensionOrDefault(string pMimeType, string pDefault)
        {
            if (string.IsNullOrWhiteSpace(pMimeType)) return pDefault;
            var mimeType = pMimeType.Split(';')[0].Trim();
            return ExtensionsByMimeType.TryGetValue(mimeType, out var extensions) ? extensions[0] : pDefault;
        }

        /// <summary>
        /// The MIME type of a file extension, with or without its dot, such as "image/png" for
        /// ".png", or pDefault when the extension is empty or unknown.
        /// </summary>
        public static string GetMimeTypeOrDefault(string pExtension, string pDefault)
        {
            if (string.IsNullOrWhiteSpace(pExtension)) return pDefault;
            var ext = pExtension.Trim();
            if (!ext.StartsWith(".")) ext = "." + ext;
            return MimeTypeByExtension.TryGetValue(ext, out var mimeType) ? mimeType : pDefault;
        }
    }
}
