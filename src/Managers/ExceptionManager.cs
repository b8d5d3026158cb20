using System;
using System.Text;

namespace InspectorNetworkChecker.Managers
{
    public static class ExceptionManager
    {
        /// <summary>
        /// The exception's message and the messages of its inner exceptions, one a line, each
        /// followed by its stack trace when asked.
        /// </summary>
        public static string FormateException(Exception ex, bool withStackTrace)
        {
            StringBuilder text = new StringBuilder();

            for (Exception current = ex; current != null; current = current.InnerException)
            {
                text.AppendLine(current.Message);

                if (withStackTrace && current.StackTrace != null)
                {
                    text.AppendLine(current.StackTrace);
                }
            }

            return text.ToString().TrimEnd();
        }
    }
}
