/*
 * Describes a click or wheel action on a displayed video image, delivered to
 * ImageClickEventHandler subscribers. It carries the mouse button state, click count and wheel
 * delta in the shape of WinForms mouse data. It also carries two coordinate pairs: the click
 * position and the position not enlarged. Every value is set once by the constructor and only read
 * afterwards.
 */
using System;
using System.Windows.Forms;

//=============================================================================
namespace Lorvolin.Bus.Asx.Logic.Equipments
//=============================================================================
{
    /// <summary>
    /// 映像のクリック(ImageClickEvent)を受けるハンドラ
    /// </summary>
    public delegate void ImageClickEventHandler(object sender, ImageClickEventArgs e);

    /// <summary>
    /// ImageClickEventのEventArgsデータ
    /// </summary>
    //-------------------------------------------------------------------------
    public class ImageClickEventArgs : System.EventArgs
    //-------------------------------------------------------------------------
    {
        /// <summary>
        /// ボタン等の状態
        /// </summary>
        private MouseButtons _button;

        /// <summary>
        /// クリックされた回数
        /// </summary>
        private int _clicks;

        /// <summary>
        /// クリックされたX座標
        /// </summary>
        private int _x;

        /// <summary>
        /// クリックされたY座標
        /// </summary>
        private int _y;

        /// <summary>
        /// 拡張しないX座標
        /// </summary>
        private int _orgx;

        /// <summary>
        /// 拡張しないY座標
        /// </summary>
        private int _orgy;

        /// <summary>
        /// マウスホイール回転量を表す符号付きのカウント
        /// </summary>
        private int _delta;

        //---------------------------------------------------------------------
        /// <summary>
        /// 引数付きコンストラクタ
        /// </summary>
        /// <param name="button">ボタン等の状態</param>
        /// <param name="clicks">クリック回数</param>
        /// <param name="x">クリックされたX座標</param>
        /// <param name="y">クリックされたY座標</param>
        /// <param name="orgx">拡張しないX座標</param>
        /// <param name="orgy">拡張しないY座標</param>
        /// <param name="delta">マウスホイール回転量</param>
        //---------------------------------------------------------------------
        public ImageClickEventArgs(MouseButtons button, int clicks, int x, int y, int orgx, int orgy, int delta)
        //---------------------------------------------------------------------
        {
            // Values are stored exactly as passed, with no range check. The constructor does not
            // derive one coordinate pair from the other, so callers must supply both pairs
            // consistently.
            this._button = button;
            this._clicks = clicks;
            this._x = x;
            this._y = y;
            // orgx and orgy differ from x and y only if the caller passes different values;
            // nothing here scales or converts between them.
            this._orgx = orgx;
            this._orgy = orgy;
            // Clicks and delta are stored independently, so one object may carry both a click
            // count and a wheel movement.
            this._delta = delta;
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// ボタンの状態取得
        /// </summary>
        //---------------------------------------------------------------------
        public MouseButtons Button
        //---------------------------------------------------------------------
        {
            // MouseButtons is a flags enumeration, so the value may name more than one button at
            // once. When several buttons can be held, test it with a mask rather than with
            // equality.
            get { return _button; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// クリック回数取得
        /// </summary>
        //---------------------------------------------------------------------
        public int Clicks
        //---------------------------------------------------------------------
        {
            get { return this._clicks; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// X座標取得
        /// </summary>
        //---------------------------------------------------------------------
        public int X
        //---------------------------------------------------------------------
        {
            get { return this._x; }
        }
        
        //---------------------------------------------------------------------
        /// <summary>
        /// Y座標取得
        /// </summary>
        //---------------------------------------------------------------------
        public int Y
        //---------------------------------------------------------------------
        {
            get { return this._y; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 拡張しないX座標取得
        /// </summary>
        //---------------------------------------------------------------------
        public int orgX
        //---------------------------------------------------------------------
        {
            get { return _orgx; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 拡張しないY座標取得
        /// </summary>
        //---------------------------------------------------------------------
        public int orgY
        //---------------------------------------------------------------------
        {
            get { return _orgy; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// マウスホイール回転量を表す符号付きのカウントを取得
        /// </summary>
        //---------------------------------------------------------------------
        public int Delta
        //---------------------------------------------------------------------
        {
            // Returned as passed. When the caller copies it from a WinForms MouseEventArgs, one
            // notch of a standard wheel is 120 units.
            get { return this._delta; }
        }
    }
}
