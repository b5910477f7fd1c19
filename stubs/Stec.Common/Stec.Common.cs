// Stand-in for the Stec.Common framework (logging, message kinds, array, convert and string helpers): only the members
// the library calls, written from its callers.
using System;
using System.Diagnostics;

namespace Stec.Common.Log
{
    /// <summary>Writes one line per call with its level through System.Diagnostics.Trace.</summary>
    public static class StecLogger
    {
        public static void Debug(object message) { Write("DEBUG", message, null); }
        public static void Info(object message) { Write("INFO", message, null); }
        public static void Fatal(object message) { Write("FATAL", message, null); }
        public static void Fatal(object message, Exception ex) { Write("FATAL", message, ex); }

        internal static void Write(string level, object message, Exception ex)
        {
            Trace.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " " + level + " " + message + (ex == null ? "" : " " + ex));
        }
    }
}

namespace Stec.Common.Message
{
    /// <summary>The kind of a message is the first letter of its id, as MessageId.cs groups the ids.</summary>
    public static class StecMessage
    {
        public static bool IsCritical(string id) { return IsKind(id, 'C'); }
        public static bool IsExclamation(string id) { return IsKind(id, 'E'); }
        public static bool IsWarning(string id) { return IsKind(id, 'W'); }
        public static bool IsInformation(string id) { return IsKind(id, 'I'); }
        public static bool IsQuestion(string id) { return IsKind(id, 'Q'); }

        private static bool IsKind(string id, char kind)
        {
            return !string.IsNullOrEmpty(id) && char.ToUpperInvariant(id[0]) == kind;
        }
    }
}

namespace Stec.Common.Utility
{
    public static class ArrayUtility
    {
        public static bool IsNullOrEmpty(Array array) { return array == null || array.Length == 0; }
    }

    public static class ConvertUtility
    {
        /// <summary>The value's text, or the default for null and DBNull.</summary>
        public static string ToString(object value, string defaultValue)
        {
            return value == null || value == DBNull.Value ? defaultValue : value.ToString();
        }
    }

    public static class StringUtility
    {
        /// <summary>Byte length in Shift_JIS, where a full-width character counts two.</summary>
        public static int GetByteLength(string value)
        {
            return string.IsNullOrEmpty(value) ? 0 : System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(value);
        }
    }
}
