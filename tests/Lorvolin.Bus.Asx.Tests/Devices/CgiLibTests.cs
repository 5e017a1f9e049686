using System.Linq;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Devices
{
    /// <summary>CGI commands as CgiSender sends them from aplxml\CgiLib.xml, answered by the device stand-in.</summary>
    [Collection("Devices")]
    public class CgiLibTests
    {
        private readonly DeviceStandInFixture _devices;

        public CgiLibTests(DeviceStandInFixture devices)
        {
            _devices = devices;
        }

        [Fact]
        public void CameraControlGoesToTheCameraWithItsParametersAndCredentials()
        {
            _devices.Log("capability", true);
            HttpConnection camera = new HttpConnection("127.0.0.1", _devices.Port("capability"), null, 0, false,
                _devices.Setting("capability", "user"), _devices.Setting("capability", "password"));

            Assert.Null(CgiSender.Instance.CallCgi(camera, "Pt_Left_Cgi_CapabilityCamera", "-4", "0"));

            Assert.Contains("camctrl pan=-4 tilt=0", _devices.Log("capability").Last());
        }
    }
}
