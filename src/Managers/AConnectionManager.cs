using InspectorNetworkChecker.SharedData;
using InspectorNetworkChecker.SharedData.Enums;
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace InspectorNetworkChecker.Managers
{
    public abstract class AConnectionManager
    {
        protected abstract TestType TestType { get; }

        /// <summary>
        /// Runs the check; it throws when the check fails.
        /// </summary>
        protected abstract void Check();

        /// <summary>
        /// Runs the check on the thread pool and times it. A failed check gives a Failed result,
        /// so the returned task never faults.
        /// </summary>
        public async Task<TestResult> TestConnection()
        {
            TestResult testResult = new TestResult { TestType = this.TestType, Status = TestStatus.Succeeded, Exception = "", ExceptionWithStackTrace = "" };
            Stopwatch stopwatch = Stopwatch.StartNew();

            try
            {
                await Task.Run(new Action(this.Check));
            }
            catch (Exception ex)
            {
                testResult.Status = TestStatus.Failed;
                testResult.Exception = ExceptionManager.FormateException(ex, false);
                testResult.ExceptionWithStackTrace = ExceptionManager.FormateException(ex, true);
            }

            testResult.TestTimeInMs = stopwatch.ElapsedMilliseconds;
            return testResult;
        }
    }
}
