using System.Linq;
using Lorvolin.Bus.Asx.Logic.Equipments.SelviBex;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Devices
{
    /// <summary>A camera refuses its driver's log-on with a wrong password (the log-on itself: Equipments.CameraDeviceTests).</summary>
    [Collection("Devices")]
    public class CameraDriverTests
    {
        private readonly DeviceStandInFixture _devices;

        public CameraDriverTests(DeviceStandInFixture devices)
        {
            _devices = devices;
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
