global using System.Ext;

using System.Collections.Generic;
using System.ServiceModel;

namespace System.Ext
{
    /// <summary>
    /// String helpers the SDK calls as extension methods.
    /// </summary>
    internal static class StringExtensions
    {
        /// <summary>
        /// True for null, empty, or text that is only white space.
        /// </summary>
        public static bool IsTrimmedNullOrEmpty(this string value)
        {
            return value == null || value.Trim().Length == 0;
        }

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// string.Format with the text as the format.
        /// </summary>
        public static string FormatValue(this string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }

    internal static class ExceptionExtensions
    {
        /// <summary>
        /// The fault a hook throws back to its caller: its reason is the exception's message. A
        /// FaultException is returned as it is.
        /// </summary>
        public static FaultException AsFaultException(this Exception exception)
        {
            return exception as FaultException ?? new FaultException(exception.Message);
        }

        /// <summary>
        /// Type, message and stack trace of the exception and its inner exceptions.
        /// </summary>
        public static string FormatAsRaw(this Exception exception)
        {
            return exception.ToString();
        }
    }

    internal static class ListExtensions
    {
        /// <summary>
        /// Puts newItem where oldItem stood; nothing changes when oldItem is not in the list.
        /// </summary>
        public static void Replace<T>(this List<T> list, T oldItem, T newItem)
        {
            int index = list.IndexOf(oldItem);
            if (index >= 0)
            {
                list[index] = newItem;
            }
        }
    }
}
