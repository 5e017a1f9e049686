/*
 * Nine-panel camera group table. The constructor builds the controls, then passes the panel count
 * and the user control name to the base class to build its panel list. Drops that carry a tree
 * node are accepted and handed on to the base class's SetCamera.
 */
using System;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial class MiddleItemCameraGroupUnit9 : MiddleItemCameraGroupTable
    {
        /// <summary>画像表示用パネルを初期化でリストに格納する個数値</summary>
        private const Int32 PANEL_COUNT_MAX = 9;
        /// <summary>画像表示用パネルのユーザーコントロール名</summary>
        private const String PANEL_USER_CONTROL = "uctCamera";

        public MiddleItemCameraGroupUnit9()
        {
            InitializeComponent();
            CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL);
        }

        private void uctCameraUnit_DragDrop(object sender, DragEventArgs e)
        {
            SetCamera(sender ,e );
        }

        private void uctCameraUnit_DragEnter(object sender, DragEventArgs e)
        {
            // ドラッグ情報を分析する
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                // Only a TreeNode payload gets the Copy effect; any other data leaves Effect as it
                // was.
                e.Effect = DragDropEffects.Copy;
            }
        }
    }
}
