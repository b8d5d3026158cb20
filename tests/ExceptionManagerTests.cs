using InspectorNetworkChecker.Managers;
using System;
using Xunit;

namespace InspectorNetworkChecker.Tests
{
    public class ExceptionManagerTests
    {
        [Fact]
        public void FormateExceptionListsInnerMessagesWithStackTracesWhenAsked()
        {
            Exception exception = null;
            try
            {
                try
                {
                    throw new InvalidOperationException("inner");
                }
                catch (Exception inner)
                {
                    throw new Exception("outer", inner);
                }
            }
            catch (Exception outer)
            {
                exception = outer;
            }

            Assert.Equal("outer" + Environment.NewLine + "inner", ExceptionManager.FormateException(exception, false));

            string withStackTrace = ExceptionManager.FormateException(exception, true);
            Assert.StartsWith("outer" + Environment.NewLine, withStackTrace);
            Assert.Contains(Environment.NewLine + "inner" + Environment.NewLine, withStackTrace);
            Assert.Contains(nameof(this.FormateExceptionListsInnerMessagesWithStackTracesWhenAsked), withStackTrace);
        }
    }
}
