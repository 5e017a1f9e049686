using System.Linq;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Nd400;
using Xunit;
using SelviBex = Lorvolin.Bus.Asx.Logic.Equipments.SelviBex;

namespace Lorvolin.Bus.Asx.Tests.Devices
{
    /// <summary>
    /// A camera and a recorder refuse their drivers' log-on with a wrong password, and no UID comes
    /// back (the log-ons themselves: Equipments.CameraDeviceTests, Equipments.RecorderDeviceTests).
    /// </summary>
    [Collection("Devices")]
    public class LogOnRefusalTests
    {
        private readonly DeviceStandInFixture _devices;

        public LogOnRefusalTests(DeviceStandInFixture devices)
        {
            _devices = devices;
        }

        [Fact]
        public void WrongCameraPasswordIsRefused()
        {
            _devices.Log("selvibex", true);

            // The port and user come from the fixture's settings for this device, so the password
            // is the only thing that differs from a log-on that succeeds.
            SelviBex.LogOnInfo info = SelviBex.LogOnCgiSender.SendCgi("127.0.0.1", _devices.Port("selvibex"),
                _devices.Setting("selvibex", "user"), "wrong", null, 0, false);

            Assert.Equal(SelviBex.LogOnResult.UserAttestationError, info.Result);
            Assert.True(string.IsNullOrEmpty(info.Uid));
            Assert.Contains(_devices.Log("selvibex"), line => line.StartsWith("refused uidutil"));
        }

        [Fact]
        public void WrongRecorderPasswordIsRefused()
        {
            _devices.Log("nd400", true);
            // The uid starts non-empty, so the check for string.Empty proves the sender wrote to
            // it rather than leaving it as it was.
            string uid = "unset";

            LogOnResult result = RecorderLogOnCgiSender.AcquireRecorderUId("127.0.0.1", _devices.Port("nd400"),
                _devices.Setting("nd400", "user"), "wrong", false, null, 0, ref uid);

            Assert.Equal(LogOnResult.UnAuthorization, result);
            Assert.Equal(string.Empty, uid);
            Assert.Contains("log-on refused (user or password)", _devices.Log("nd400"));
        }
    }
}
