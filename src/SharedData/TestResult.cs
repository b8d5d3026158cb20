using InspectorNetworkChecker.SharedData.Enums;

namespace InspectorNetworkChecker.SharedData
{
    public class TestResult
    {
        public TestType TestType { get; set; }

        public TestStatus Status { get; set; }

        public long TestTimeInMs { get; set; }

        /// <summary>
        /// The error text shown by the failure message button; empty on success.
        /// </summary>
        public string Exception { get; set; }

        /// <summary>
        /// The error text with stack traces, written to the log; empty on success.
        /// </summary>
        public string ExceptionWithStackTrace { get; set; }
    }
}
