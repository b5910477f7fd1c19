// Stand-in for the Velmeren.Common framework (logging, parse helpers, the logic exception): only
// the members the library calls, written from its callers.
using System;
using System.Diagnostics;
using System.Globalization;

namespace Velmeren.Common.Log
{
    /// <summary>Writes one line per call with its level through System.Diagnostics.Trace.</summary>
    public static class VelmerenLogger
    {
        public static void Debug(object message) { Write("DEBUG", message); }
        public static void Info(object message) { Write("INFO", message); }
        public static void InfoFormat(string format, params object[] args) { Write("INFO", string.Format(format, args)); }
        public static void Fatal(object message, System.Exception ex) { Write("FATAL", message + " " + ex); }

        private static void Write(string level, object message)
        {
            Trace.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " " + level + " " + message);
        }
    }
}

namespace Velmeren.Common.Utility
{
    public static class DateTimeUtility
    {
        /// <summary>True when the text is a date in exactly the given format.</summary>
        public static bool IsParseExact(string value, string format)
        {
            return IsParseExact(value, format, CultureInfo.CurrentCulture);
        }

        public static bool IsParseExact(string value, string format, IFormatProvider provider)
        {
            DateTime result;
            return DateTime.TryParseExact(value, format, provider, DateTimeStyles.None, out result);
        }
    }

    public static class NumberUtility
    {
        /// <summary>True when the value's text is a whole number that fits an int.</summary>
        public static bool IsIntParse(object value)
        {
            int result;
            return value != null && int.TryParse(value.ToString(), out result);
        }
    }
}

namespace Velmeren.Common.Exception
{
    /// <summary>An error the user is shown by message id, with the message's arguments.</summary>
    public class LogicException : System.Exception
    {
        public string MessageId { get; private set; }
        public string[] Args { get; private set; }

        public LogicException(string messageId, params string[] args) : base(messageId)
        {
            MessageId = messageId;
            Args = args;
        }
    }
}
