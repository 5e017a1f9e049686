/*
 * Checks how ExceptionManager hands a forced log-on user through the registry, and how
 * HandleException picks a result from the cause nested inside an exception.
 */
using System;
using System.IO;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.FW
{
    public class ExceptionManagerTests
    {
        [Fact]
        public void TheForcedLogOnUserIsReadOnceAfterTheRestart()
        {
            // This first read clears any value left over from earlier, so the read after the write
            // sees only this test's user.
            ExceptionManager.ReadLogOnInfoFromRegistry();

            ExceptionManager.WriteLogOnInfoToRegistry("operator1");

            Assert.Equal("operator1", ExceptionManager.ReadLogOnInfoFromRegistry());
            // A later normal start must not log on by force again.
            Assert.Null(ExceptionManager.ReadLogOnInfoFromRegistry());
        }

        [Fact]
        public void TheResultFollowsTheCauseInsideTheException()
        {
            Exception dbFault = new InvalidOperationException("load failed", new IllegalDBDataException("bad row"));
            // The outer exception is generic; the result comes from the IllegalDBDataException
            // nested as its inner exception.
            Assert.Equal(ExceptionHandleResult.DBInterruptMainAP, ExceptionManager.Instance.HandleException(dbFault));

            Exception missingFile = new FileNotFoundException("missing", "Lorvolin.Bus.Asx.dll");
            Assert.Equal(ExceptionHandleResult.ReinstallMainAP, ExceptionManager.Instance.HandleException(missingFile));
        }
    }
}
