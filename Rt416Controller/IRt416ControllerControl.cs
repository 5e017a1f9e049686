/*
 * Declares the COM interface for the recorder control: login and logout, recorder info, search and
 * download with a cancel, alarm and error resets, recording start and stop, the Report switch,
 * player startup and cleanup, and Close. Results come back as returns and out or ref parameters,
 * and progress arrives as events on _IRt416ControllerControlEvents.
 */
namespace Rt416Controller
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ComImport and no InterfaceType attribute, the runtime treats this as a dual interface.
    /// Early-bound calls use vtable slots in declaration order, and late-bound calls use the
    /// DispIds, so members must keep both their order and their numbers.
    /// </summary>
    [ComImport, Guid("292511CE-13DA-4605-A9A4-4F7D3E9BBBEC"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRt416ControllerControl
    {
        [DispId(1)]
        int Login([In, MarshalAs(UnmanagedType.BStr)] string ip, [In] ushort port, [In, MarshalAs(UnmanagedType.BStr)] string password);
        [DispId(2)]
        bool Logout();
        [DispId(3)]
        bool GetRecorderInfo([MarshalAs(UnmanagedType.BStr)] out string version, [MarshalAs(UnmanagedType.BStr)] out string mac);
        [DispId(4)]
        bool Search([In] DateTime start, [In] DateTime end, [In] int type, [In] int ch, [In] int max);
        [DispId(5)]
        bool Download([In] DateTime start, [In] DateTime end, [In] int ch, [In, MarshalAs(UnmanagedType.BStr)] string savePath);
        [DispId(6)]
        bool CancelDownload();
        [DispId(7)]
        bool ResetAlarm();
        [DispId(8)]
        bool ResetError();
        [DispId(9)]
        bool StartRecording();
        [DispId(10)]
        bool StopRecording();
        [DispId(11)]
        bool GetRecordingChInfo(ref int ch);
        /// <summary>
        /// Turns the recorder software's notices (the Signal, Error and Exception events) on or off.
        /// </summary>
        [DispId(12)]
        bool Report { get; set; }
        [DispId(13)]
        bool GetAlarmErrorInfo(ref bool alarm, ref bool Error);
        [DispId(14)]
        void PlayerStartup([In] int handle);
        [DispId(15)]
        void PlayerCleanup();
        [DispId(16)]
        void Close();
    }
}
