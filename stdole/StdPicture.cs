namespace stdole {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// OLE standard picture (IPictureDisp) in which the video control hands back its still image.
  /// Only the bitmap handle is read from it.
  /// </summary>
  [ComImport()]
  [Guid("7BF80981-BF32-101A-8BBB-00AA00300CAB")]
  [InterfaceType(((short)(2)))]
  public interface StdPicture {
    /// <summary>
    /// The picture's bitmap (OLE_HANDLE). It is held pointer-sized, because a bitmap handle of
    /// this platform's System.Drawing is a pointer and would be cut at 32 bits.
    /// </summary>
    [DispId(0)]
    IntPtr Handle { get; }
  }
}
