// Stand-in for the TDR runtime (tsf4g_tdr_csharp): the field printers that visualize calls.
using System.Text;

namespace tsf4g_tdr_csharp
{
    public class TdrBufUtil
    {
        // Passed as the last argument of a struct header: end the header line with the separator.
        public const bool bTdrVisualDelim = true;

        // A negative indent means everything on one line: no indentation at all.
        private static TdrError.ErrorType printIndent(ref TdrVisualBuf buf, int indent)
        {
            return indent > 0 ? buf.sprintf("{0}", new string(' ', indent * 4)) : TdrError.ErrorType.TDR_NO_ERROR;
        }

        // "[name]  value" followed by the separator.
        public static TdrError.ErrorType printVariable(ref TdrVisualBuf buf, int indent, char separator, string name, string format, params object[] args)
        {
            TdrError.ErrorType ret = printIndent(ref buf, indent);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) ret = buf.sprintf("{0}  ", name);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) ret = buf.sprintf(format, args);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) ret = buf.sprintf("{0}", separator);
            return ret;
        }

        // The header line of a nested struct; its fields follow one level deeper.
        public static TdrError.ErrorType printVariable(ref TdrVisualBuf buf, int indent, char separator, string name, bool withSeparator)
        {
            TdrError.ErrorType ret = printIndent(ref buf, indent);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) ret = buf.sprintf("{0}", name);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR && withSeparator) ret = buf.sprintf("{0}", separator);
            return ret;
        }

        public static TdrError.ErrorType printVariable(ref TdrVisualBuf buf, int indent, char separator, string name)
        {
            return printVariable(ref buf, indent, separator, name, true);
        }

        // The header line of element index of a struct array.
        public static TdrError.ErrorType printVariable(ref TdrVisualBuf buf, int indent, char separator, string name, long index, bool withSeparator)
        {
            return printVariable(ref buf, indent, separator, name + "[" + index + "]", withSeparator);
        }

        // "[name][count]  " : the caller prints the elements and the closing separator.
        public static TdrError.ErrorType printArray(ref TdrVisualBuf buf, int indent, char separator, string name, long count)
        {
            TdrError.ErrorType ret = printIndent(ref buf, indent);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) ret = buf.sprintf("{0}[{1:d}]  ", name, count);
            return ret;
        }

        // A zero-terminated UTF-8 string field.
        public static TdrError.ErrorType printString(ref TdrVisualBuf buf, int indent, char separator, string name, byte[] str)
        {
            string value = str == null ? "" : Encoding.UTF8.GetString(str, 0, TdrTypeUtil.cstrlen(str));
            return printVariable(ref buf, indent, separator, name, "{0}", value);
        }

        // Element index of an array of strings.
        public static TdrError.ErrorType printString(ref TdrVisualBuf buf, int indent, char separator, string name, long index, byte[] str)
        {
            return printString(ref buf, indent, separator, name + "[" + index + "]", str);
        }

        // A TDR datetime: the date (TdrDate layout) in the low 32 bits, the time (TdrTime layout) in the high 32 bits.
        public static TdrError.ErrorType printTdrDateTime(ref TdrVisualBuf buf, int indent, char separator, string name, ulong datetime)
        {
            TdrDate date = new TdrDate((uint)datetime);
            TdrTime time = new TdrTime((uint)(datetime >> 32));
            return printVariable(ref buf, indent, separator, name, "{0:d4}-{1:d2}-{2:d2} {3:d2}:{4:d2}:{5:d2}",
                date.nYear, date.bMon, date.bDay, time.nHour, time.bMin, time.bSec);
        }
    }
}
