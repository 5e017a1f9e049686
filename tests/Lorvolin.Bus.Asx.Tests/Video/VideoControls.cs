using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ActiveXStandIn;
using AxWEBMEDIALib;

namespace Lorvolin.Bus.Asx.Tests.Video
{
    /// <summary>
    /// The video controls as the tests meet them: a control shown in a form (under Mono, AxHost
    /// makes no COM object and no window), and the object behind a WEBMEDIA control.
    /// </summary>
    internal static class VideoControls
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
    }
}
