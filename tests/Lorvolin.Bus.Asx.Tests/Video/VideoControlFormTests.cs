using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ActiveXStandIn;
using AxRt416Video;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Video
{
    /// <summary>
    /// A form holding a video control shows under Mono (whose AxHost makes no COM object and no
    /// window), and what the control is told then reaches the control's object.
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

        /// <summary>The object behind a WEBMEDIA control (its wrapper's ocx).</summary>
        internal static WebMediaControl WebMediaOf(AxWebMedia control)
        {
            return (WebMediaControl)typeof(AxWebMedia).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
        }

        [Fact]
        public void FormHoldingWebMediaActiveXShowsAndTheControlGetsTheStreamStatusSetBeforeIt()
        {
            // As the drivers' NewVideoActiveX does: set before the control is in a form.
            WebMediaActiveX control = new WebMediaActiveX();
            control.ShowStreamStatus = 1;
            ShowInForm(control, delegate
            {
                Assert.Equal(0, control.StartLive());
                WebMediaControl webMedia = WebMediaOf(control);
                Assert.Equal(1, webMedia.ShowStreamStatus);
                Assert.Equal(VideoState.Live, webMedia.State);
            });
        }

        [Fact]
        public void FormHoldingRt416VideoControlShowsAndGivesThePlayPosition()
        {
            Rt416VideoControl control = new Rt416VideoControl();
            ShowInForm(control, delegate
            {
                DateTime playTime = new DateTime(2024, 1, 15, 10, 0, 0);
                Assert.Equal(0, control.StartPlay(playTime));
                Assert.Equal(playTime, control.FrameDate.LocalTime);
                control.StopPlay();
                Assert.Null(control.FrameDate);
            });
        }
    }
}
