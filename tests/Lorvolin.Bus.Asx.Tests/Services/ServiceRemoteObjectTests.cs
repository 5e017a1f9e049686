using System.Net.Sockets;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Lorvolin.Bus.Asx.Tests.Database;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Services
{
    /// <summary>The service's remote object, called from this process as MainAP and the setup tool call it.</summary>
    [Collection("Database")]
    public class ServiceRemoteObjectTests
    {
        private const int AlarmPort = 50521;

        public ServiceRemoteObjectTests(SqlServerFixture database)
        {
            database.ResetDatabase();
        }

        private static bool AlarmPortAccepts()
        {
            try
            {
                using (TcpClient client = new TcpClient("127.0.0.1", AlarmPort))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void HealthCheckAnswersAndInitializeSyteTixStartsTheReceptionJustSet()
        {
            using (new AsServicesProcess(null))
            {
                ServiceRemoteObject service = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
                Assert.True(service.HealthCheck());
                Assert.False(AlarmPortAccepts());

                // The setup tool stores the alarm reception setting, then has the service read it again.
                AsServicesProcess.Sql("UPDATE T_MSYSTEM_SETTING SET ORIGINAL_ALARM_RECEPT_FLG = 'true', ORIGINAL_PORT_NO = @port", "@port", AlarmPort);
                service.InitializeSyteTix();

                Assert.True(AsServicesProcess.WaitFor(AlarmPortAccepts, 10), "alarm reception did not start");
                Assert.True(service.HealthCheck());
            }
        }
    }
}
