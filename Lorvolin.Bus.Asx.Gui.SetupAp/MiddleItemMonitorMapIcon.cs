/*
 * A 32-pixel PictureBox stands for one camera or map placed on a map, with its placement model
 * kept in Tag. Dragging it with the left button moves it inside its parent's client area. Every
 * location or parent change rewrites the model's X and Y as whole percentages of the parent's
 * client size, so the model follows the icon with no separate save step. Mouse down also calls
 * searchView, when it is set, with the icon type and Tag so that a list can select the matching
 * entry. A context menu item removes the icon from its parent and disposes it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// マップ登録画面のマップ上に配置するアイコン（カメラアイコン／マップアイコン）
    /// </summary>
    /// <remarks>
    /// Tag に配置情報（CameraSettingInfoModel または MapSettingInfoModel）を保持し、
    /// 表示位置を動かすと配置情報の座標（マップに対する百分率）を更新する。
    /// </remarks>
    public class MiddleItemMonitorMapIcon : PictureBox
    {
        #region 定数
        /// <summary>アイコン種別：カメラアイコン</summary>
        private const int ICON_CAMERA = 0;
        /// <summary>アイコン種別：マップアイコン</summary>
        private const int ICON_MAP = 1;
        /// <summary>アイコン状態：正常</summary>
        private const int ICON_STATE_NORMAL = 0;
        /// <summary>アイコンの大きさ</summary>
        private const int ICON_SIZE = 32;
        #endregion

        #region デリゲート
        /// <summary>
        /// アイコン選択時に一覧の該当項目を選択するデリゲート
        /// </summary>
        /// <param name="icon">0：カメラアイコン / 1：マップアイコン</param>
        /// <param name="info">配置情報</param>
        public delegate void SearchViewDelegate(int icon, object info);

        /// <summary>
        /// アイコン選択時に呼び出す一覧選択処理
        /// </summary>
        public SearchViewDelegate searchView;
        #endregion

        #region フィールド
        /// <summary>リソースファイル</summary>
        private ResourceManager _resourceManager = new ResourceManager(
                        "Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
                        typeof(MiddleItemMonitorMapIcon).Assembly);
        /// <summary>アイコン種別</summary>
        private int _iconType;
        /// <summary>ドラッグ中か</summary>
        private bool _dragging;
        /// <summary>ドラッグ開始時のマウス位置（アイコン内の座標）</summary>
        private Point _dragOffset;
        /// <summary>右クリックメニュー</summary>
        private ContextMenuStrip _menu;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// カメラアイコンの初期化
        /// </summary>
        /// <param name="cameraInfo">カメラの配置情報</param>
        public MiddleItemMonitorMapIcon(CameraSettingInfoModel cameraInfo)
        {
            // The type is set before InitializeIcon because the back color is chosen from it.
            this._iconType = ICON_CAMERA;
            this.Tag = cameraInfo;
            // The image file is chosen from the camera's icon status together with the normal
            // state.
            this.InitializeIcon(ConstantManager.Instance.GetFileNameOfCameraIconOnMap(cameraInfo.CameraIconStatus, ICON_STATE_NORMAL));
        }

        /// <summary>
        /// マップアイコンの初期化
        /// </summary>
        /// <param name="mapInfo">マップの配置情報</param>
        public MiddleItemMonitorMapIcon(MapSettingInfoModel mapInfo)
        {
            this._iconType = ICON_MAP;
            this.Tag = mapInfo;
            this.InitializeIcon(ConstantManager.Instance.GetFileNameOfMapIconOnMap());
        }
        #endregion

        #region メソッド
        /// <summary>
        /// アイコン画像・大きさ・メニューの設定
        /// </summary>
        /// <param name="imagePath">アイコン画像のファイル</param>
        private void InitializeIcon(string imagePath)
        {
            // StretchImage scales any loaded image to the fixed 32 by 32 size.
            this.Size = new Size(ICON_SIZE, ICON_SIZE);
            this.SizeMode = PictureBoxSizeMode.StretchImage;
            this.BackColor = (this._iconType == ICON_CAMERA) ? Color.RoyalBlue : Color.DarkOrange;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Cursor = Cursors.SizeAll;

            // 画像はファイルから読み込み、ファイルを開いたままにしない
            if (File.Exists(imagePath))
            {
                // The image is built from an in-memory copy of the bytes, so the file is not kept
                // open. The MemoryStream is left undisposed because Image.FromStream needs its
                // stream for the life of the image. A missing file leaves no image, and only the
                // back color and border show.
                this.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(imagePath)));
            }

            // 右クリックメニュー：削除
            this._menu = new ContextMenuStrip();
            // The menu text comes from the string resources, and clicking the item runs
            // deleteItem_Click.
            ToolStripMenuItem deleteItem = new ToolStripMenuItem(this._resourceManager.GetString("MON_CTL_MAP_ICON_DELETE"));
            deleteItem.Click += new EventHandler(this.deleteItem_Click);
            this._menu.Items.Add(deleteItem);
            this.ContextMenuStrip = this._menu;
        }

        /// <summary>
        /// 表示位置から配置情報の座標（マップに対する百分率）を更新する
        /// </summary>
        private void UpdateCoordinates()
        {
            // Without a parent, or with a zero-sized client area, there is no base for the
            // percentage and the division would throw. In that case the model keeps its previous
            // coordinates.
            if (this.Parent == null || this.Parent.ClientSize.Width <= 0 || this.Parent.ClientSize.Height <= 0)
            {
                return;
            }
            // Integer division truncates and measures the top-left corner. For example, Left 150
            // in a width of 400 gives 15000 / 400 = 37, and the largest reachable Left of 368
            // gives 92.
            int x = this.Left * 100 / this.Parent.ClientSize.Width;
            int y = this.Top * 100 / this.Parent.ClientSize.Height;

            // Tag is checked against both model types, and for icons built by these constructors
            // exactly one of the two casts succeeds.
            CameraSettingInfoModel cameraInfo = this.Tag as CameraSettingInfoModel;
            if (cameraInfo != null)
            {
                cameraInfo.CameraXCoordinates = x;
                cameraInfo.CameraYCoordinates = y;
            }
            MapSettingInfoModel mapInfo = this.Tag as MapSettingInfoModel;
            if (mapInfo != null)
            {
                mapInfo.MapXCoordinates = x;
                mapInfo.MapYCoordinates = y;
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// 位置変更時：配置情報の座標を更新する
        /// </summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            // The base call raises LocationChanged first, so handlers of that event still see the
            // old coordinates in the model.
            base.OnLocationChanged(e);
            this.UpdateCoordinates();
        }

        /// <summary>
        /// マップへの配置時：配置情報の座標を更新する
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            // When the icon is added to a map, its current Location is converted against the new
            // parent right away.
            base.OnParentChanged(e);
            this.UpdateCoordinates();
        }

        /// <summary>
        /// マウスダウン：一覧の該当項目を選択し、左ボタンならドラッグを開始する
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (this.searchView != null)
            {
                // The list selection runs for any mouse button, so a right click also selects the
                // entry before the menu opens.
                this.searchView(this._iconType, this.Tag);
            }
            if (e.Button == MouseButtons.Left)
            {
                this._dragging = true;
                // e.Location is relative to the icon, so remembering it keeps the grabbed point
                // under the cursor while dragging.
                this._dragOffset = e.Location;
                // BringToFront draws the icon above the other icons while it is being dragged.
                this.BringToFront();
            }
        }

        /// <summary>
        /// マウス移動：ドラッグ中はマップ内でアイコンを動かす
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!this._dragging || this.Parent == null)
            {
                return;
            }
            // e.X is relative to the icon. For example, with Left 100, a grab at X 10 and the
            // mouse now at X 25, the new left is 100 + 25 - 10 = 115.
            int x = this.Left + e.X - this._dragOffset.X;
            int y = this.Top + e.Y - this._dragOffset.Y;
            // The position is clamped so that the whole icon stays inside the parent; with a width
            // of 400 and a 32-pixel icon, x ranges from 0 to 368. If the parent is narrower than
            // the icon, Min gives a negative value and Max turns it into 0.
            x = Math.Max(0, Math.Min(x, this.Parent.ClientSize.Width - this.Width));
            y = Math.Max(0, Math.Min(y, this.Parent.ClientSize.Height - this.Height));
            // Setting Location triggers OnLocationChanged, so the model's percentages update at
            // every step of the drag.
            this.Location = new Point(x, y);
        }

        /// <summary>
        /// マウスアップ：ドラッグを終了する
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing any button ends the drag, whichever button started it.
            this._dragging = false;
        }

        /// <summary>
        /// 削除：マップからアイコンを取り除く
        /// </summary>
        private void deleteItem_Click(object sender, EventArgs e)
        {
            if (this.Parent != null)
            {
                // The icon is detached from the map before it is disposed. The model in Tag is not
                // removed from any collection here.
                this.Parent.Controls.Remove(this);
            }
            this.Dispose();
        }
        #endregion
    }
}
