using System.Linq;
using Lorvolin.Bus.Asx.Logic.Equipments.SelviBex;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Devices
{
    /// <summary>A camera's log-on through its driver's own classes, against the device stand-in.</summary>
    [Collection("Devices")]
    public class CameraDriverTests
    {
        private readonly DeviceStandInFixture _devices;

        public CameraDriverTests(DeviceStandInFixture devices)
        {
            _devices = devices;
        }

        [Fact]
        public void CameraLogOnGetsAUid()
        {
            LogOnInfo info = LogOnCgiSender.SendCgi("127.0.0.1", _devices.Port("selvibex"),
                _devices.Setting("selvibex", "user"), _devices.Setting("selvibex", "password"), null, 0, false);

            Assert.Equal(LogOnResult.Ok, info.Result);
            Assert.False(string.IsNullOrEmpty(info.Uid));
        }

        [Fact]
        public void WrongCameraPasswordIsRefused()
        {
            _devices.Log("selvibex", true);

            LogOnInfo info = LogOnCgiSender.SendCgi("127.0.0.1", _devices.Port("selvibex"),
                _devices.Setting("selvibex", "user"), "wrong", null, 0, false);

            Assert.Equal(LogOnResult.UserAttestationError, info.Result);
            Assert.True(string.IsNullOrEmpty(info.Uid));
            Assert.Contains(_devices.Log("selvibex"), line => line.StartsWith("refused uidutil"));
        }
    }
}
