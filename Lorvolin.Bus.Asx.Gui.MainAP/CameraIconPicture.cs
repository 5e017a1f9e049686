/*
 * Map icon for one camera that shows one of three preloaded images according to its state, and
 * places itself on the map from percentage coordinates. Setting CameraStatus stops any running
 * blink and picks the image. For Alaram it also starts a Windows Forms timer whose ticks swap the
 * alarm and normal images until BlinkTime has passed. BlinkInterval is read only when the status
 * becomes Alaram, while BlinkTime is also read on every tick. The icon moves only when BaseSize is
 * assigned, and Dispose releases the timer and the three images.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// マップ上のカメラアイコン
    /// </summary>
    /// <remarks>
    /// 状態（通常・障害・アラーム）で画像を切り替える。アラームでは BlinkTime の間 BlinkInterval ごとに
    /// アラームと通常の画像を交互に出し、その後はアラームの画像のままにする。
    /// 位置はマップの大きさに対する百分率で持ち、BaseSize（マップの大きさ）から表示位置を計算する。
    /// </remarks>
    public class CameraIconPicture : PictureBox
    {
        #region 定義

        /// <summary>
        /// カメラアイコンの状態
        /// </summary>
        public enum CameraStatusType
        {
            /// <summary>
            /// 通常
            /// </summary>
            General,
            /// <summary>
            /// 障害
            /// </summary>
            Error,
            /// <summary>
            /// アラーム
            /// </summary>
            Alaram
        }

        #endregion

        #region メンバ

        /// <summary>
        /// Identifying data for the device and camera this icon stands for; it is assigned only in
        /// the constructor and only read afterwards.
        /// </summary>
        private int _equipmentId;
        private int _equipmentType;
        private string _equipmentName;
        private int _cameraId;
        private int _cameraCh;
        private string _cameraName;

        /// <summary>マップ上の位置X（マップの幅に対する百分率）</summary>
        private int _xPosition;
        /// <summary>マップ上の位置Y（マップの高さに対する百分率）</summary>
        private int _yPosition;

        /// <summary>通常の画像</summary>
        private Image _normalImage;
        /// <summary>障害の画像</summary>
        private Image _errorImage;
        /// <summary>アラームの画像</summary>
        private Image _alarmImage;

        /// <summary>状態</summary>
        private CameraStatusType _cameraStatus = CameraStatusType.General;

        /// <summary>アラームで点滅する時間（ミリ秒）</summary>
        private int _blinkTime;
        /// <summary>点滅の間隔（ミリ秒）</summary>
        private int _blinkInterval;

        /// <summary>マップの大きさ</summary>
        private Size _baseSize;

        /// <summary>点滅用タイマー</summary>
        private Timer _blinkTimer = new Timer();
        /// <summary>点滅を始めた時刻</summary>
        private DateTime _blinkStart;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ（画像ファイルを読み、通常の画像を表示する）
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="equipmentType">機器タイプ</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="cameraCh">カメラのチャンネル</param>
        /// <param name="cameraName">カメラ名</param>
        /// <param name="xPosition">マップ上の位置X（百分率）</param>
        /// <param name="yPosition">マップ上の位置Y（百分率）</param>
        /// <param name="normalFileName">通常の画像ファイル</param>
        /// <param name="errorFileName">障害の画像ファイル</param>
        /// <param name="alarmFileName">アラームの画像ファイル</param>
        public CameraIconPicture(int equipmentId, int equipmentType, string equipmentName,
                                 int cameraId, int cameraCh, string cameraName,
                                 int xPosition, int yPosition,
                                 string normalFileName, string errorFileName, string alarmFileName)
        {
            this._equipmentId = equipmentId;
            this._equipmentType = equipmentType;
            this._equipmentName = equipmentName;
            this._cameraId = cameraId;
            this._cameraCh = cameraCh;
            this._cameraName = cameraName;
            this._xPosition = xPosition;
            this._yPosition = yPosition;

            // All three files are read here, so a missing or unreadable file makes the constructor
            // throw and no icon is created.
            this._normalImage = LoadImage(normalFileName);
            this._errorImage = LoadImage(errorFileName);
            this._alarmImage = LoadImage(alarmFileName);
            // The icon starts with the normal image, matching the initial General status.
            this.Image = this._normalImage;

            // The timer is created stopped and is started only by the CameraStatus setter; one
            // handler stays attached for the control's lifetime.
            this._blinkTimer.Tick += new EventHandler(this.BlinkTimer_Tick);
        }

        #endregion

        #region プロパティ

        /// <summary>機器ID</summary>
        public int EquipmentId
        {
            get { return this._equipmentId; }
        }

        /// <summary>機器タイプ</summary>
        public int EquipmentType
        {
            get { return this._equipmentType; }
        }

        /// <summary>機器名</summary>
        public string EquipmentName
        {
            get { return this._equipmentName; }
        }

        /// <summary>カメラID</summary>
        public int CameraId
        {
            get { return this._cameraId; }
        }

        /// <summary>カメラのチャンネル</summary>
        public int CameraCh
        {
            get { return this._cameraCh; }
        }

        /// <summary>カメラ名</summary>
        public string CameraName
        {
            get { return this._cameraName; }
        }

        /// <summary>
        /// 状態。アラームにすると点滅を始める。
        /// </summary>
        public CameraStatusType CameraStatus
        {
            get { return this._cameraStatus; }
            set
            {
                this._cameraStatus = value;
                // Stopping first means any state change cancels an earlier blink. Setting Alaram
                // again restarts the blink from the current time.
                this._blinkTimer.Stop();
                switch (value)
                {
                    case CameraStatusType.Error:
                        this.Image = this._errorImage;
                        break;
                    case CameraStatusType.Alaram:
                        this.Image = this._alarmImage;
                        // Both values must be positive. If either is zero or negative, the alarm
                        // image is shown steadily and the timer is never started, so an Interval
                        // below 1 is never assigned.
                        if (this._blinkTime > 0 && this._blinkInterval > 0)
                        {
                            this._blinkStart = DateTime.Now;
                            this._blinkTimer.Interval = this._blinkInterval;
                            this._blinkTimer.Start();
                        }
                        break;
                    // General, and any other value, shows the normal image.
                    default:
                        this.Image = this._normalImage;
                        break;
                }
            }
        }

        /// <summary>アラームで点滅する時間（ミリ秒）</summary>
        public int BlinkTime
        {
            get { return this._blinkTime; }
            set { this._blinkTime = value; }
        }

        /// <summary>点滅の間隔（ミリ秒）</summary>
        public int BlinkInterval
        {
            get { return this._blinkInterval; }
            set { this._blinkInterval = value; }
        }

        /// <summary>
        /// マップの大きさ。設定するとその大きさに合わせて表示位置を移す。
        /// </summary>
        public Size BaseSize
        {
            get { return this._baseSize; }
            set
            {
                this._baseSize = value;
                // Multiplying before dividing keeps integer precision. Example: _xPosition 25 with
                // width 640 gives X 160, and _yPosition 33 with height 481 gives 15873 / 100 = Y
                // 158, with the fraction dropped. The position places the icon's top-left corner.
                this.Location = new Point(this._xPosition * value.Width / 100, this._yPosition * value.Height / 100);
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 画像ファイルを読む（ファイルは開いたままにしない）。
        /// </summary>
        /// <param name="fileName">画像ファイル</param>
        /// <returns>画像</returns>
        private static Image LoadImage(string fileName)
        {
            // Image.FromStream needs its stream for as long as the image is used, so a Bitmap copy
            // independent of the stream is made before both are disposed.
            using (FileStream stream = File.OpenRead(fileName))
            using (Image image = Image.FromStream(stream))
            {
                Bitmap bitmap = new Bitmap(image);
                bitmap.MakeTransparent();
                return bitmap;
            }
        }

        /// <summary>
        /// 点滅：アラームと通常の画像を交互に出し、点滅時間が過ぎたらアラームの画像で止める。
        /// </summary>
        private void BlinkTimer_Tick(object sender, EventArgs e)
        {
            // Example: with BlinkTime 3000 and BlinkInterval 500, the image swaps about every 500
            // ms. The first tick at or after 3000 ms stops the timer and leaves the alarm image,
            // whichever image was showing.
            if ((DateTime.Now - this._blinkStart).TotalMilliseconds >= this._blinkTime)
            {
                this._blinkTimer.Stop();
                this.Image = this._alarmImage;
                return;
            }
            // Compares references, which works because the images this class assigns are the
            // stored objects themselves.
            this.Image = (this.Image == this._alarmImage) ? this._normalImage : this._alarmImage;
        }

        /// <summary>
        /// リソースを破棄する
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is disposed first so no tick can swap in an image once the images are
                // gone. Image is then cleared so the PictureBox no longer holds one of the images
                // being disposed.
                this._blinkTimer.Dispose();
                this.Image = null;
                this._normalImage.Dispose();
                this._errorImage.Dispose();
                this._alarmImage.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
