using System;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// Small text helpers the costing records share: localized texts, validity texts and text filters.
    /// </summary>
    public static class CostingText
    {
        public static LocalizedString ToLocalized(string text)
        {
            LocalizedString result = new LocalizedString();
            result.SetString(text ?? "");
            return result;
        }

        /// <summary>The validity as shown in the lists, e.g. "01.01.2026 - 31.12.2026"; an open end stays empty.</summary>
        public static string ValidDates(DateTime from, DateTime until)
        {
            string f = from == DateTime.MinValue ? "" : from.ToString("dd.MM.yyyy");
            string u = until.Year >= 9999 ? "" : until.ToString("dd.MM.yyyy");
            return f + " - " + u;
        }

        /// <summary>True when the pattern is empty or the text contains it, ignoring case.</summary>
        public static bool Matches(string text, string pattern)
        {
            return string.IsNullOrEmpty(pattern) || (text ?? "").IndexOf(pattern.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// The code filter of the searches: without an end code the code must start with the start code (so a
        /// typed code finds itself and its sub codes); with an end code it must lie between both. Empty: all.
        /// </summary>
        public static bool InCodeRange(string code, string fromCode, string untilCode)
        {
            code = code ?? "";
            fromCode = (fromCode ?? "").Trim();
            untilCode = (untilCode ?? "").Trim();
            if (untilCode.Length == 0)
                return code.StartsWith(fromCode, StringComparison.OrdinalIgnoreCase);
            return string.Compare(code, fromCode, StringComparison.OrdinalIgnoreCase) >= 0
                && string.Compare(code, untilCode, StringComparison.OrdinalIgnoreCase) <= 0;
        }
    }
}
