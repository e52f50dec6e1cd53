using System;
using System.Text;

namespace DotNet.Utils.SystemExt
{
    public static class ExceptionsEx
    {
        /// <summary>
        /// The messages of an exception and of all exceptions inside it (inner and aggregated), one a line,
        /// each level indented one step further.
        /// </summary>
        public static string UnpackExceptions(this Exception ex)
        {
            var text = new StringBuilder();
            Unpack(ex, 0, text);
            return text.ToString();
        }

        private static void Unpack(Exception ex, int level, StringBuilder text)
        {
            if (ex == null) return;
            text.Append(' ', level * 2).AppendLine(ex.Message);
            if (ex is AggregateException aggregate)
            {
                foreach (var inner in aggregate.InnerExceptions)
                    Unpack(inner, level + 1, text);
            }
            else
            {
                Unpack(ex.InnerException, level + 1, text);
            }
        }
    }
}
