using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// カメラのパンチルト操作コマンドのインターフェースです。
    /// </summary>
    public interface ICameraPanTilt : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// 上方向へ移動します。
        /// </summary>
        void Up(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// 右上方向へ移動します。
        /// </summary>
        void RightUp(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// 右方向へ移動します。
        /// </summary>
        void Right(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// 右下方向へ移動します。
        /// </summary>
        void RightDown(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// 下方向へ移動します。
        /// </summary>
        void Down(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// 左下方向へ移動します。
        /// </summary>
        void LeftDown(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// 左方向へ移動します。
        /// </summary>
        void Left(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// 左上方向へ移動します。
        /// </summary>
        void LeftUp(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// パンチルト操作を終了します。
        /// </summary>
        void End(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// 画面上の座標へのパンチルトを開始します。
        /// </summary>
        void Start(int chNo, int coordinatesX, int coordinatesY, IVideoActiveX activeX);

        /// <summary>
        /// パッド操作を終了します。
        /// </summary>
        void PtPadEnd(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// クリックした座標を画面中心へ移動します。
        /// </summary>
        void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, IVideoActiveX activeX);

        /// <summary>
        /// 指定範囲を拡大表示します。
        /// </summary>
        void DragAndZoom(int chNo, int sx, int sy, int ex, int ey);
    }
}
