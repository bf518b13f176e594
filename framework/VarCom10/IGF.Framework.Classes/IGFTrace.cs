using System.Diagnostics;

namespace IGF.Framework.Classes
{
    /// <summary>
    /// The program's trace: errors that the views catch and handle themselves are written to the trace listeners.
    /// </summary>
    public class IGFTrace
    {
        public static readonly IGFTrace Instance = new IGFTrace();

        private IGFTrace()
        {
        }

        public void TraceError(string text)
        {
            Trace.TraceError(text);
        }
    }
}
