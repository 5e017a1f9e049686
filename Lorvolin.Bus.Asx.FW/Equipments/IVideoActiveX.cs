using System;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 視頻控件狀態
    /// </summary>
    public enum VideoActiveXStatus
    {
        /// <summary>
        /// 沒有任何狀態
        /// </summary>
        None,
        /// <summary>
        /// 即時画面
        /// </summary>
        Live,
        /// <summary>
        /// 回放画面
        /// </summary>
        Play,
        // 機器ごとの部品が使う別名：ライブ開始中・ライブ表示中はLive、
        // 再生中・再生一時停止中はPlay、停止後（再生停止を含む）・強制停止後・未表示はNone。
        StartLive = Live,
        LiveStart = Live,
        Start = Live,
        InProcess = Live,
        Processing = Live,
        Unconnected = Live,
        LivePlay = Live,
        PlayNow = Play,
        Playing = Play,
        Pause = Play,
        NONE = None,
        Blank = None,
        Stop = None,
        PlayStop = None,
        STOP = None,
        Stopped = None,
        StopLive = None,
        LiveStop = None,
        OutProcess = None,
        Released = None,
        Closed = None,
        Off = None,
        UnLogOn = None,
        Waiting = None,
        Prepare = None
    }

    /// <summary>
    /// Asx視頻控件接口
    /// </summary>
    public interface IVideoActiveX
    {
        #region Property

        /// <summary>
        /// 設備ID屬性，返回或指定當前容器中的視音頻設備的ID
        /// </summary>
        int EquipmentId { get;set;}

        /// <summary>
        /// Camera shown by this control. It is set apart from EquipmentId because one device can
        /// feed several cameras. NewVideoActiveX takes the camera id as its own argument.
        /// </summary>
        int CameraId { get;set;}

        /// <summary>
        /// Read-only channel number of the shown camera on its device. Callers cannot set it,
        /// unlike EquipmentId and CameraId.
        /// </summary>
        short ChannelNo { get;}

        /// <summary>
        /// 當前容器中的AXHost屬性，窗口句柄，可以用於移動，定位此容器。
        /// </summary>
        AxHost AxHost { get;}

        /// <summary>
        /// 當前容器所顯示圖像的時間。
        /// </summary>
        AsDateTime FrameDate { get;}

        /// <summary>
        /// 當前容器的狀態（即時或者回放）
        /// </summary>
        VideoActiveXStatus Status { get;set;}

        /// <summary>
        /// 電子變倍的信息
        /// </summary>
        ElectronicZoomValue ElectronicZoom { get;set;}

        /// <summary>
        /// 右鍵菜單
        /// </summary>
        ContextMenuStrip ContextMenuStrip { get;set;}

        /// <summary>
        /// 用戶自定義數據
        /// </summary>
        object Tag { get;set;}

        /// <summary>
        /// 當前聲音的音量
        /// </summary>
        int VolumeLevel { get;set;}

        /// <summary>
        /// 當前攝像機是否支持聲音
        /// </summary>
        bool AudioPossibleScreen { get;set;}

        /// <summary>
        /// 讀取或設置當前聲音圖标是否顯示
        /// </summary>
        bool AudioIconDisplayMonitor { get;set;}

        /// <summary>
        /// 是否静音
        /// </summary>
        int MuteLevel { get;set;}

        /// <summary>
        /// 刷新顯示
        /// </summary>
        int Monitor { get;set;}

        /// <summary>
        /// 是否是順序切換
        /// </summary>
        bool Sequence { get;set;}

        /// <summary>
        /// 是否啓動Avmd功能，本屬性爲只寫屬性
        /// </summary>
        int AvmdFrameValid { set;}

        /// <summary>
        /// 是否繪制走動線，本屬性爲只寫屬性
        /// </summary>
        int TraceLineValid { set; }

        /// <summary>
        /// 走動線顔色設置
        /// </summary>
        int TraceLineColor { set;}

        /// <summary>
        /// 走動線大小設置
        /// </summary>
        int TraceLineSize { set; }

        /// <summary>
        ///整個視窗是否使用VMR顯示
        /// </summary>
        int VMREnable { set; }

        /// <summary>
        /// 是否啓動此控件的遺留畫像繪制功能
        /// </summary>
        int LeaveImageEnable { get;set;}

        #endregion

        #region Method

        #region Avmd画像設置

        /// <summary>
        /// 繪制Avmd方框功能。在控件繪制完成後，使用此功能用於設置繪制Avmd的方框
        /// </summary>
        /// <param name='lFrameType'>繪制方框的類型</param>
        /// <param name='lID'>繪制方框的配置使用哪一個攝像機的，如果同時畫多個方框，可能出現不同方框的設置不一致，請在函數調用前設置一下ID</param>
        /// <returns>0成功，-1失敗</returns>
        int SetAvmdFrameConfig(int lFrameType,int lID);

        /// <summary>
        /// 顔色設置
        /// </summary>
        /// <param name="lFrameType">繪制方框的類型</param>
        /// <param name="lColor">線條顔色</param>
        /// <returns>0成功，-1失敗</returns>
        int SetAvmdFrameColor(int lFrameType,int lColor);

        /// <summary>
        /// Avmd方框邊緣的設置。可供用戶選擇1，2，4
        /// </summary>
        /// <param name="lFrameType">繪制方框的類型</param>
        /// <param name="lWidth">邊緣的寬度</param>
        /// <returns>0成功，-1失敗</returns>
        int SetAvmdFrameEdgeSize(int lFrameType,int lWidth);

        #endregion

        #region 事件定義

        /// <summary>
        /// 鼠标單機事件
        /// </summary>
        event EventHandler Click;
        /// <summary>
        /// 鼠标雙擊事件
        /// </summary>
        event EventHandler DoubleClick;
        /// <summary>
        /// 鼠标按住事件
        /// </summary>
        event MouseEventHandler MouseDown;
        /// <summary>
        /// 鼠标移動事件
        /// </summary>
        event MouseEventHandler MouseMove;
        /// <summary>
        /// 鼠标彈起事件
        /// </summary>
        event MouseEventHandler MouseUp;
        /// <summary>
        /// 滚轮事件
        /// </summary>
        event MouseEventHandler MouseWheel;
        /// <summary>
        /// 熱鍵事件
        /// </summary>
        event PreviewKeyDownEventHandler PreviewKeyDown;

        /// <summary>
        /// 視頻丢失事件
        /// </summary>
        event EventHandler BlackImage;

        #endregion

        #region 其他方法
        /// <summary>
        /// 標題設置
        /// </summary>
        /// <param name="id">標題唯一識别号，標題設置後，在定位時根據此號去定位哪個標題</param>
        /// <param name="text">設置的内容</param>
        /// <param name="x">實時畫面標題橫坐标，當此值爲-1時表示非通過座标定位方式</param>
        /// <param name="y">實時畫面標題縱坐标，當此值爲-1時表示非通過座标定位方式</param>
        /// <param name="align">確定用那個角坐标作爲定位點，設置爲1，2時x，y的座标點確定標題的左下角，設置爲3，4為右上角，當設置爲1或者3時,但未設置xoY值-1,-1,即字符串靠左對齊顯示，大于其他二種情况，字符串居中顯示</param>
        /// <param name="font">標題顯示的字體名字</param>
        /// <param name="size">標題顯示的字體大小</param>
        /// <param name="foreColor">標題的顔色</param>
        /// <param name="borderColor">標題周圍框的顔色</param>
        /// <param name="style">字體的類型，0正常，1粗體，2斜體，3粗斜體</param>
        int SetTitle(int id,
            string text,
            int x, int y,
            int align,
            string font, int size,
            int foreColor,
            int borderColor,
            int style);

        /// <summary>
        /// 標題刪除
        /// </summary>
        /// <param name="id">標題ID號</param>
        /// <returns>刪除成功 0，否則 -1</returns>
        int DeleteTitle(int id);

        /// <summary>
        /// 獲取遺留畫面的位置
        /// </summary>
        /// <param name="sx">保存座標</param>
        /// <param name="sy">保存座標</param>
        /// <param name="ex">保存座標</param>
        /// <param name="ey">保存座標</param>
        /// <returns>設置是否成功</returns>
        bool GetPosition(ref int sx, ref int sy, ref int ex, ref int ey);

        /// <summary>
        /// 設置Vmad的狀態
        /// </summary>
        /// <param name="flag">Vmad是否啓動</param>
        bool SetVmdEnable(bool flag);
        #endregion

        #endregion

        /// <summary>
        /// 是否啓動影像區域放大功能.
        /// </summary>
        bool DragZoomEnable { get; set; }
        
        /// <summary>
        /// SD情報
        /// </summary>
        int SDStatus { get; set; }
    }
}
