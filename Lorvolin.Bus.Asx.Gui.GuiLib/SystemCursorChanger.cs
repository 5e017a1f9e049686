using System;
using System.Runtime.InteropServices;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// A class to change the cursor to hourglass.
    /// </summary>
    public class SystemCursorChanger
    {
        /// <summary>
        /// Standard arrow cursor.
        /// </summary>
        private const int IDC_ARROW = 32512;

        /// <summary>
        /// Cursor to set.
        /// </summary>
        private const uint OCR_NORMAL = 32512;

        /// <summary>
        /// Hour bar cursor.
        /// </summary>
        private const int IDC_APPSTARTING = 32650;


        /// <summary>
        /// Change the cursor to the hourglass.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool SetSystemCursor(IntPtr hcur, uint id);

        /// <summary>
        /// Gets the standard arrow cursor or an hour bar cursor.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr LoadCursor(IntPtr hInstance, int lpCursorName);

        /// <summary>
        /// Create the cursor.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr CopyImage(IntPtr hImage, uint uType, int cxDesired, int cyDesired, uint fuFlags);

        /// <summary>
        /// The cursor when waiting.
        /// </summary>
        private IntPtr _hcursorWait;

        /// <summary>
        /// Cursor for the arrow.
        /// </summary>
        private IntPtr _hcursorArrow;

        /// <summary>
        /// SystemCursor Changer.
        /// </summary>
        private static SystemCursorChanger _systemCursorChanger = new SystemCursorChanger();

        /// <summary>
        /// Constructor.
        /// </summary>
        private SystemCursorChanger()
        {
            // CopyImage makes a private copy of the shared cursor, because SetSystemCursor takes
            // ownership of the handle it is given and destroys it.
            // Porting: without user32 (Mono on Linux) there is no system cursor to change, and the
            // handles stay zero.
            try
            {
            _hcursorWait = CopyImage(LoadCursor(IntPtr.Zero, IDC_APPSTARTING), 2, 0, 0, 0x00004000);
            // The arrow copy is kept so the system cursor can be put back later, even after the
            // wait cursor has replaced it.
            _hcursorArrow = CopyImage(LoadCursor(IntPtr.Zero, IDC_ARROW), 2, 0, 0, 0x00004000);
            }
            catch (EntryPointNotFoundException)
            {
            }
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~SystemCursorChanger()
        {
            // Puts the arrow back when the single instance is finalized, so the busy cursor does
            // not stay after the process ends.
            SetSystemCursorIfAny(_hcursorArrow);
        }

        /// <summary>
        /// Porting: SetSystemCursor where user32 exists (not under Mono on Linux).
        /// </summary>
        private static void SetSystemCursorIfAny(IntPtr hcur)
        {
            try
            {
                SetSystemCursor(hcur, OCR_NORMAL);
            }
            catch (EntryPointNotFoundException)
            {
            }
        }

        /// <summary>
        /// Return an instance object of the class.
        /// </summary>
        public static SystemCursorChanger Instance
        {
            // The only instance is built when the class is first used, so both cursor copies exist
            // before any Set call.
            get { return _systemCursorChanger; }
        }

        /// <summary>
        /// Changes the cursor to an hourglass.
        /// </summary>
        public void SetAppStartint()
        {
            // Replaces the system-wide normal cursor, which changes it for every application until
            // SetArrow is called.
            SetSystemCursorIfAny(_hcursorWait);
        }

        /// <summary>
        /// Changes the cursor to a standard arrow.
        /// </summary>
        public void SetArrow()
        {
            SetSystemCursorIfAny(_hcursorArrow);
        }
    }
}
