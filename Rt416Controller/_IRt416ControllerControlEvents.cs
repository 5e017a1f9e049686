/*
 * Declares the dispatch-only event interface through which the recorder control sends notices:
 * download progress and completion, search progress and completion, errors, exception messages and
 * signals. Being IDispatch-only, calls arrive by DispId, so the numbers 1 to 7 must stay as they
 * are.
 */
namespace Rt416Controller
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("E501897A-37AF-4C1F-8977-E658156E799C"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IRt416ControllerControlEvents
    {
        [DispId(1)]
        void DownloadProgress([In] int fileNo, [In] int maxFile, [In] int state);

        [DispId(2)]
        void DownloadCompleted();

        [DispId(3)]
        void Error([In] int ctrlNum, [In] int sdkNum);

        [DispId(4)]
        void SearchProgress([In] DateTime start, [In] int ch, [In] int type);

        [DispId(5)]
        void SearchCompleted([In] int result, [In] int total);

        [DispId(6)]
        void Exception([In, MarshalAs(UnmanagedType.BStr)] string message);

        [DispId(7)]
        void Signal([In] int ch, [In] int state);
    }
}
