// Stand-in for the TDR runtime (tsf4g_tdr_csharp): the text that visualize writes.
using System;
using System.Text;

namespace tsf4g_tdr_csharp
{
    public class TdrVisualBuf
    {
        private readonly StringBuilder text = new StringBuilder();

        public TdrError.ErrorType sprintf(string format, params object[] args)
        {
            try
            {
                text.AppendFormat(format, args);
            }
            catch (FormatException)
            {
                return TdrError.ErrorType.TDR_ERROR_NOT_SUPPORT_DATA_FORMAT;
            }
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public string getVisualBuf()
        {
            return text.ToString();
        }
    }
}
