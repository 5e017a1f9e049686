using System;
using System.Drawing;
using System.Windows.Forms;
using AxRt416Video;
using AxWEBMEDIALib;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Video
{
    /// <summary>
    /// A form holding a video control shows under Mono (whose AxHost makes no COM object and no
    /// window), and the calls made on the control then reach the control's object.
    /// </summary>
    public class VideoControlFormTests
    {
        /// <summary>Shows the control in a form, lets the form paint, and closes it again.</summary>
        internal static void ShowInForm(Control control, Action whileShown)
        {
            using (Form form = new Form())
            {
                form.ClientSize = new Size(640, 480);
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
                form.Show();
                Application.DoEvents();
                whileShown();
                form.Close();
            }
        }

        [Fact]
        public void WebMediaControlShowsAndKeepsWhatItIsTold()
        {
            AxWebMedia control = new AxWebMedia();
            ShowInForm(control, delegate
            {
                control.JPEGPullUrl = "http://127.0.0.1:18001/cgi-bin/camera.cgi?UID=1&CAM=2";
                control.HttpPort = 18001;
                Assert.Equal(0, control.StartLive());
                Assert.Equal("http://127.0.0.1:18001/cgi-bin/camera.cgi?UID=1&CAM=2", control.JPEGPullUrl);
                Assert.Equal(18001, control.HttpPort);
            });
        }

        [Fact]
        public void Rt416VideoControlShowsAndPlays()
        {
            AxCRt416VideoControl control = new AxCRt416VideoControl();
            ShowInForm(control, delegate
            {
                control.IPAddress = "127.0.0.1";
                control.Channel = 1;
                Assert.Equal(0, control.StartPlay(new DateTime(2024, 1, 15, 10, 0, 0)));
                Assert.Equal(2, control.PlayerState);
                Assert.Equal("2024/01/15 10:00:00", control.FrameDate);
            });
        }
    }
}
