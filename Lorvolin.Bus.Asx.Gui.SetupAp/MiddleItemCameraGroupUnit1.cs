/*
 * A camera group view with one drop-target panel filling a single cell. It registers that panel
 * with the base table and passes each dropped item to SetCamera.
 */
using System;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial class MiddleItemCameraGroupUnit1 : MiddleItemCameraGroupTable
    {
        /// <summary>画像表示用パネルを初期化でリストに格納する個数値</summary>
        private const Int32 PANEL_COUNT_MAX = 1;
        /// <summary>画像表示用パネルのユーザーコントロール名</summary>
        private const String PANEL_USER_CONTROL = "uctCamera";

        public MiddleItemCameraGroupUnit1()
        {
            InitializeComponent();
            CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL);
        }

        private void uctCameraUnit_DragDrop(object sender, DragEventArgs e)
        {
            SetCamera(sender ,e );
        }

        /// <summary>
        /// Only a dragged TreeNode gets the Copy effect; any other data leaves the effect
        /// unchanged.
        /// </summary>
        private void uctCameraUnit_DragEnter(object sender, DragEventArgs e)
        {
            // ドラッグ情報を分析する
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
    }
}
