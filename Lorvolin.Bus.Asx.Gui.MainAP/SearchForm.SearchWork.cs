/*
 * Drives the VMD search tab of the search dialog. When a node is checked, the camera tree handler
 * clears every other switcher and camera. The display button loads a video image into _activeX.
 * The all-area and delete buttons change detection areas through the IVmdSearch command queried
 * for _activeX's equipment. After each change, the four area delete buttons, their sensitivity
 * combos, the mask interval combo and the OK button are worked out again. OK prepares the
 * condition and target collections, stops playback and runs the worker. The worker polls
 * searchManager once a second into _tempSearchResultItems, which the ProgressChanged handlers
 * drain under one lock. RunWorkerCompleted then shows a per-equipment summary.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Services;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    #region 検索

    public partial class SearchForm : Form
    {

        #region --- VMD検索画面イベント処理 ---

        /// <summary>
        /// VMD検索機器ツリービューで、選択が変わった時のイベント処理
        /// </summary>
        /// <param name="sender">イベント発行コントロール</param>
        /// <param name="e">イベントデータ</param>
        private void tvwVmdSearchEquipment_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // 選択したノードが変更された場合のみ処理を行う
            if (e.Action != TreeViewAction.Unknown)
            {
                // 画像を消して 3 : 「表示ボタン」の連動仕様
                ClearVideoImageData();

                // 通常はありえないが、チェックされた時に選択状態が無かった場合
                // ノードをチェックさせない
                if (tvwVmdSearchEquipment.SelectedNode == null)
                {
                    // SelectedNode is set by the MouseDown handler from GetNodeAt, so it is null
                    // when the click did not land on a node. In that case the check is undone.
                    // Setting Checked in code raises AfterCheck again with Action Unknown, which
                    // the outer test ignores. That is why this assignment and every later one in
                    // the handler do not recurse.
                    e.Node.Checked = false;
                    // Returning here also skips the OK button check at the end of the handler; the
                    // image has already been cleared above.
                    return;
                }

                // 1 : 検索機器ツリーは親ノード(切替機)1つにつき、子ノード(カメラ)1つの仕様
                // チェックされた時のOS動作は
                // 「ノードの子孫が持つチェックはすべて false」になっている
                // 例）親ノード A を false から true に切り替え
                // B-a false -> false
                // B-b false -> false
                // C-a true -> false
                // C-b true -> false
                
                // クリックされたのが親ノードの場合
                if (tvwVmdSearchEquipment.SelectedNode.Nodes.Count > 0)
                {
                    // ノードが子ノードを持つ場合
                    if (e.Node.Nodes.Count > 0)
                    {
                        // ノードがチェックされた場合は子ノードを全て外し
                        // 単一チェック機能の実現 
                        // OSが自動的に全て外してくれない対策を行っている
                        if (e.Node.Checked)
                        {
                            // 新しいチェックがされたノードのチェックを入れる
                            e.Node.Nodes[0].Checked = true;
                            // 表示ボタン使用可能
                            btnImageDisplay.Enabled = true;
                        }
                        else
                        {
                            // 新しくチェックが外れたノードのチェックを外す
                            e.Node.Nodes[0].Checked = false;
                            // チェックの外れた状態なら表示ボタン使用不可能
                            btnImageDisplay.Enabled = false;
                        }

                        // This loop runs whether the switcher was just checked or unchecked. Every
                        // other top-level switcher and all its cameras are cleared. Inside the
                        // clicked switcher, only the first camera keeps its state. Example: with A
                        // and B each holding cameras a and b, checking A leaves A and A-a checked,
                        // and A-b, B, B-a and B-b unchecked.
                        foreach (TreeNode uncheckNode in tvwVmdSearchEquipment.Nodes)
                        {
                            // A reference comparison picks out the clicked switcher from the other
                            // top-level nodes.
                            if (uncheckNode != e.Node)
                            {
                                uncheckNode.Checked = false;

                                if (uncheckNode.Nodes.Count > 0)
                                {
                                    foreach (TreeNode childNodeUncheck in uncheckNode.Nodes)
                                    {
                                        childNodeUncheck.Checked = false;
                                    }
                                }
                            }
                            else
                            {
                                // Cameras after the first under the clicked switcher are cleared,
                                // so a switcher click never leaves a second camera of that
                                // switcher checked.
                                foreach (TreeNode childNodeUncheck in e.Node.Nodes)
                                {
                                    if (childNodeUncheck != e.Node.Nodes[0])
                                    {
                                        childNodeUncheck.Checked = false;
                                    }
                                }
                            }
                        }
                    }
                }
                // クリックされたのが子ノードの場合
                else
                {
                    // 子ノードの親ノードを特定できない場合がある
                    // なぜなら、TreeViewに親ノードが登録されていなかったらnullなので
                    if (e.Node.Parent != null)
                    {

                        // ノードがチェックされた場合
                        if (e.Node.Checked)
                        {
                            // 親ノードにチェックを入れる(カメラと切替器両方ともチェックが入る)
                            e.Node.Parent.Checked = true;
                            // 表示ボタン使用可能
                            btnImageDisplay.Enabled = true;

                            // Checking a camera makes its switcher the only checked top-level
                            // node. Other switchers and all their cameras are cleared, and so are
                            // sibling cameras under the same switcher. Example: checking B-b while
                            // A and A-a are checked leaves only B and B-b checked.
                            foreach (TreeNode uncheckNode in tvwVmdSearchEquipment.Nodes)
                            {
                                if (uncheckNode != e.Node.Parent)
                                {
                                    uncheckNode.Checked = false;

                                    if (uncheckNode.Nodes.Count > 0)
                                    {
                                        foreach (TreeNode childNodeUncheck in uncheckNode.Nodes)
                                        {
                                            childNodeUncheck.Checked = false;
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (TreeNode childNodeUncheck in uncheckNode.Nodes)
                                    {
                                        // The clicked camera itself is skipped, so its new check
                                        // survives while its siblings are cleared.
                                        if (childNodeUncheck != e.Node)
                                        {
                                            childNodeUncheck.Checked = false;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // 子ノードから外した場合、親ノードの子孫をすべて外す
                            e.Node.Parent.Checked = false;
                            // Unchecking a camera clears only its switcher and the display button;
                            // sibling cameras are not touched on this path.
                            btnImageDisplay.Enabled = false;
                        }
                    }
                    else
                    {
                        // 通常に処理されることはありえないはずだが
                        // ノードの親が見つからなかった場合は、
                        // チェックを行わない

                        System.Console.WriteLine("検索機器ツリー：子ノード無がクリックされました");

                        // 表示ボタン使用不可能
                        btnImageDisplay.Enabled = false;

                        // A top-level node with no cameras was clicked. It keeps the state the
                        // user gave it, while every other top-level node and all their cameras are
                        // cleared. The display button stays disabled.
                        foreach (TreeNode uncheckNode in tvwVmdSearchEquipment.Nodes)
                        {
                            if (uncheckNode != e.Node)
                            {
                                uncheckNode.Checked = false;

                                if (uncheckNode.Nodes.Count > 0)
                                {
                                    foreach (TreeNode childNodeUncheck in uncheckNode.Nodes)
                                    {
                                        childNodeUncheck.Checked = false;
                                    }
                                }
                            }
                            else
                            {
                                foreach (TreeNode childNodeUncheck in e.Node.Nodes)
                                {
                                    if (childNodeUncheck != e.Node.Nodes[0])
                                    {
                                        childNodeUncheck.Checked = false;
                                    }
                                }
                            }
                        }
                    }
                }

                // 検索条件の検証を行う
                if (CheckVmdSearchCondition())
                {
                    // 検索条件を満たしていれば、[OK]使用可能
                    btnVmdSearchOk.Enabled = true;
                }
                else
                {
                    // 条件を満たしていなければ、[OK]使用不可能
                    btnVmdSearchOk.Enabled = false;
                }
            }
        }

        /// <summary>
        /// VMD検索機器ツリービューで、マウスボタンを押下した時のイベント処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void tvwVmdSearchEquipment_MouseDown(object sender, MouseEventArgs e)
        {
            // クリック時点のカーソル位置
            Point point = tvwVmdSearchEquipment.PointToClient(Cursor.Position);

            // カーソル位置にあるノードを取得し、
            // 選択ノードを変更する。
            tvwVmdSearchEquipment.SelectedNode = tvwVmdSearchEquipment.GetNodeAt(point);
        }

        /// <summary>
        /// 表示ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        ///     ・マスク領域選択で設定した画像を表示する
        /// </remarks>
        private void btnImageDisplay_Click(object sender, EventArgs e)
        {
            // The try/finally resets the wait cursor and re-evaluates the OK button even when
            // image loading or the command query throws. The bare rethrow passes the exception on
            // unchanged.
            try
            {
                // カーソルを砂時計にする
                this.Cursor = Cursors.WaitCursor;
                
                // ビデオ画像情報の取得
                // FS700のカメラが選択状態であるかチェックする
                foreach (TreeNode tempNode in tvwVmdSearchEquipment.Nodes)
                {
                    // Only checked switchers are inspected. The camera that receives the image is
                    // the checked child found under one of them.
                    if (tempNode.Checked)
                    {
                        EquipmentTreeNode node = new EquipmentTreeNode();

                        node = (EquipmentTreeNode)tempNode;

                        // The foreach casts each child to EquipmentTreeNode, so a child node of
                        // any other type makes this loop throw InvalidCastException.
                        foreach (EquipmentTreeNode tempEqNode in node.Nodes)
                        {
                            if (tempEqNode.Checked)
                            {
                                // The boolean result of GetVideoImageData for this equipment and
                                // camera decides whether the all-area button can be used.
                                if (GetVideoImageData(tempEqNode.EquipmentId, tempEqNode.CameraId))
                                {
                                    // 全面選択ボタン制御
                                    btnAllArea.Enabled = true;
                                    // break leaves only the camera loop. The switcher loop goes
                                    // on, which matters only if more than one switcher is checked.
                                    break;
                                }
                                else
                                {
                                    // On failure a localized warning is shown and the all-area
                                    // button is disabled. The area controls below are still
                                    // refreshed from whatever _activeX holds.
                                    MessageBox.Show(_mainRM.GetString("SF_MSG_GETIMAGE_FAILURE"),
                                                    _mainRM.GetString("SF_MSG_TITLE"),
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                                    // 全面選択ボタン制御
                                    btnAllArea.Enabled = false;
                                    break;
                                }
                            }
                        }
                    }
                }
                
                // _activeX supplies the equipment id that selects the VmdSearch command. When it
                // is null the area controls keep their current state and only the OK check in
                // finally runs.
                if (_activeX != null)
                {
                    QueryCommandParameter commandParameter = new QueryCommandParameter();
                    commandParameter.EquipmentId = _activeX.EquipmentId;
                    // The command is looked up by name for this equipment. Any status other than
                    // Success leaves all four area controls and the mask interval combo unchanged.
                    CommandInfo c = CommandManager.Instance.QueryCommand("VmdSearch", commandParameter);
                    if (c.CommandStatus == CommandStatus.Success)
                    {
                        IVmdSearch vmd = (IVmdSearch)c.Command;

                        // エリア1

                        if (JudgedDeleteButtonEnabled(vmd, 0))
                        {
                            // Area index 0 pairs with the white delete button and cboSensitive1, 1
                            // with blue and cboSensitive2, 2 with green and cboSensitive3, and 3
                            // with red and cboSensitive4. The same pairing and block are repeated
                            // in btnAllArea_Click and btnDelete_Click, so any change here must be
                            // made in all three handlers.
                            btnDeleteWhite.Enabled = true;

                            // HD600が見つかり且つ感知器選択が使用可能状態でない場合
                            if (!cboSensitive1.Enabled && CheckFindHD600())
                            {
                                // The combo is forced to index 2 only when it goes from disabled
                                // to enabled. A sensitivity the user already picked therefore
                                // survives while the area stays defined. Without an HD600 the
                                // combo stays disabled even though the area exists.
                                cboSensitive1.Enabled = true;

                                // プルダウンリストで一番下の「強」を選択
                                cboSensitive1.SelectedIndex = 2;
                            }
                        }
                        else
                        {
                            // When the area is not usable, its delete button and combo are
                            // disabled and the combo goes back to index 0. The next enable then
                            // starts again from index 2.
                            btnDeleteWhite.Enabled = false;

                            cboSensitive1.Enabled = false;

                            cboSensitive1.SelectedIndex = 0;
                        }

                        // エリア2

                        if (JudgedDeleteButtonEnabled(vmd, 1))
                        {
                            // Area 1 follows the same rule as area 0, using the blue delete button
                            // and cboSensitive2.
                            btnDeleteBlue.Enabled = true;

                            // HD600が見つかり且つ感知器選択が使用可能状態でない場合
                            if (!cboSensitive2.Enabled && CheckFindHD600())
                            {
                                cboSensitive2.Enabled = true;

                                // プルダウンリストで一番下の「強」を選択
                                cboSensitive2.SelectedIndex = 2;
                            }
                        }
                        else
                        {
                            btnDeleteBlue.Enabled = false;

                            cboSensitive2.Enabled = false;

                            cboSensitive2.SelectedIndex = 0;
                        }

                        // エリア3

                        if (JudgedDeleteButtonEnabled(vmd, 2))
                        {
                            // Area 2 follows the same rule, using the green delete button and
                            // cboSensitive3.
                            btnDeleteGreen.Enabled = true;

                            // HD600が見つかり且つ感知器選択が使用可能状態でない場合
                            if (!cboSensitive3.Enabled && CheckFindHD600())
                            {
                                cboSensitive3.Enabled = true;

                                // プルダウンリストで一番下の「強」を選択
                                cboSensitive3.SelectedIndex = 2;
                            }
                        }
                        else
                        {
                            btnDeleteGreen.Enabled = false;

                            cboSensitive3.Enabled = false;

                            cboSensitive3.SelectedIndex = 0;
                        }

                        // エリア4

                        if (JudgedDeleteButtonEnabled(vmd, 3))
                        {
                            // Area 3 follows the same rule, using the red delete button and
                            // cboSensitive4.
                            btnDeleteRed.Enabled = true;

                            // HD600が見つかり且つ感知器選択が使用可能状態でない場合
                            if (!cboSensitive4.Enabled && CheckFindHD600())
                            {
                                cboSensitive4.Enabled = true;

                                // プルダウンリストで一番下の「強」を選択
                                cboSensitive4.SelectedIndex = 2;
                            }
                        }
                        else
                        {
                            btnDeleteRed.Enabled = false;

                            cboSensitive4.Enabled = false;

                            cboSensitive4.SelectedIndex = 0;
                        }

                        // エリア選択削除ボタンのどれか1つでも使用可能の場合
                        // マスク時間の場合をプルダウンリストの選択が可能となる
                        if (btnDeleteWhite.Enabled ||
                            btnDeleteBlue.Enabled ||
                            btnDeleteGreen.Enabled ||
                            btnDeleteRed.Enabled )
                        {
                            // HD600またはNV200録画装置機器情報(機器名&機器ID)が存在するのかチェック
                            if (CheckFindRecorderVMDSearch(new string[] {HD600, NV200}))
                            {
                                // マスク時間プルダウンを使用可能する
                                cboMaskInterval.Enabled = true;
                            }
                            else
                            {
                                // マスク時間プルダウンを使用不可能する
                                cboMaskInterval.Enabled = false;
                            }
                        }
                        else
                        {
                            // マスク時間プルダウンを使用不可能にする
                            cboMaskInterval.Enabled = false;
                        }
                    }
                }
            }
            catch
            {
                // The exception reaches the caller unchanged, after the finally block below has
                // run.
                throw;
            }
            finally
            {
                // 検索条件の検証を行う
                if (CheckVmdSearchCondition())
                {
                    // 検索条件を満たしていれば、[OK]使用可能
                    btnVmdSearchOk.Enabled = true;
                }
                else
                {
                    // 条件を満たしていなければ、[OK]使用不可能
                    btnVmdSearchOk.Enabled = false;
                }

                // The cursor is restored last, after the OK button state has been recomputed from
                // the refreshed controls.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 全面選択ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        ///     ・すでにあるビデオの画像データ上に、全領域を指定した際の矩形情報(Rectangle)を
        ///       一つ加える
        /// </remarks>
        private void btnAllArea_Click(object sender, EventArgs e)
        {
            // Without an _activeX control nothing happens here, not even the OK button check,
            // because that check sits inside this block.
            if (_activeX != null)
            {
                // ビデオ画像情報の取得
                QueryCommandParameter commandParameter = new QueryCommandParameter();
                commandParameter.EquipmentId = _activeX.EquipmentId;
                CommandInfo c = CommandManager.Instance.QueryCommand("VmdSearch", commandParameter);
               

                if (c.CommandStatus == CommandStatus.Success)
                {
                    IVmdSearch vmd = (IVmdSearch)c.Command;

                    // SetVmdAllArea adds an area covering the whole image to _activeX. Afterwards
                    // each of the four areas is judged again in the same way the display button
                    // does.
                    vmd.SetVmdAllArea(_activeX);

                    // クリアされ使用不可能な状態であり且つ感知器選択が使用可能状態でない場合
                    if (JudgedDeleteButtonEnabled(vmd, 0))
                    {
                        // Only areas that JudgedDeleteButtonEnabled reports as usable get an
                        // enabled delete button. Adding the full area may therefore enable one
                        // button while the others stay as judged.
                        btnDeleteWhite.Enabled = true;

                        // HD600が見つかり且つ感知器選択が使用可能状態でない場合
                        if (!cboSensitive1.Enabled && CheckFindHD600())
                        {
                            cboSensitive1.Enabled = true;

                            // プルダウンリストで一番下の「強」を選択
                            cboSensitive1.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteWhite.Enabled = false;

                        cboSensitive1.Enabled = false;
                        cboSensitive1.SelectedIndex = 0;
                    }

                    // クリアされ使用不可能な状態であり且つ感知器選択が使用可能状態でない場合
                    if (JudgedDeleteButtonEnabled(vmd, 1))
                    {
                        btnDeleteBlue.Enabled = true;

                        // HD600が見つかり且つ感知器選択が使用可能状態でない場合
                        if (!cboSensitive2.Enabled && CheckFindHD600())
                        {
                            cboSensitive2.Enabled = true;

                            // プルダウンリストで一番下の「強」を選択
                            cboSensitive2.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteBlue.Enabled = false;

                        cboSensitive2.Enabled = false;
                        cboSensitive2.SelectedIndex = 0;
                    }

                    // クリアされ使用不可能な状態であり且つ感知器選択が使用可能状態でない場合
                    if (JudgedDeleteButtonEnabled(vmd, 2))
                    {
                        btnDeleteGreen.Enabled = true;

                        // HD600が見つかり且つ感知器選択が使用可能状態でない場合
                        if (!cboSensitive3.Enabled && CheckFindHD600())
                        {
                            cboSensitive3.Enabled = true;

                            // プルダウンリストで一番下の「強」を選択
                            cboSensitive3.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteGreen.Enabled = false;

                        cboSensitive3.Enabled = false;
                        cboSensitive3.SelectedIndex = 0;
                    }

                    // クリアされ使用不可能な状態であり且つ感知器選択が使用可能状態でない場合
                    if (JudgedDeleteButtonEnabled(vmd, 3))
                    {
                        btnDeleteRed.Enabled = true;

                        // HD600が見つかり且つ感知器選択が使用可能状態でない場合
                        if (!cboSensitive4.Enabled && CheckFindHD600())
                        {
                            cboSensitive4.Enabled = true;

                            // プルダウンリストで一番下の「強」を選択
                            cboSensitive4.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteRed.Enabled = false;

                        cboSensitive4.Enabled = false;
                        cboSensitive4.SelectedIndex = 0;
                    }

                    // エリア選択削除ボタンのどれか1つでも使用可能の場合
                    // マスク時間の場合をプルダウンリストの選択が可能となる
                    if (btnDeleteWhite.Enabled ||
                        btnDeleteBlue.Enabled ||
                        btnDeleteGreen.Enabled ||
                        btnDeleteRed.Enabled)
                    {
                        // HD600またはNV200録画装置機器情報(機器名&機器ID)が存在するのかチェック
                        if (CheckFindRecorderVMDSearch(new string[] { HD600, NV200 }))
                        {
                            // マスク時間プルダウンを使用可能する
                            cboMaskInterval.Enabled = true;
                        }
                        else
                        {
                            // マスク時間プルダウンを使用不可能する
                            cboMaskInterval.Enabled = false;
                        }
                    }
                    else
                    {
                        // マスク時間プルダウンを使用不可能にする
                        cboMaskInterval.Enabled = false;
                    }
                }

                // 検索条件の検証を行う
                if (CheckVmdSearchCondition())
                {
                    // 検索条件を満たしていれば、[OK]使用可能
                    btnVmdSearchOk.Enabled = true;
                }
                else
                {
                    // 条件を満たしていなければ、[OK]使用不可能
                    btnVmdSearchOk.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 削除ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        ///     ・押下されたボタンに対応するエリアの矩形情報を削除する
        /// </remarks>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Without an _activeX control the click is ignored, including the OK button check
            // inside this block.
            if (_activeX != null)
            {
                // ビデオ画像情報の取得
                QueryCommandParameter commandParameter = new QueryCommandParameter();
                commandParameter.EquipmentId = _activeX.EquipmentId;
                CommandInfo c = CommandManager.Instance.QueryCommand("VmdSearch", commandParameter);

                if (c.CommandStatus == CommandStatus.Success)
                {
                    IVmdSearch vmd = (IVmdSearch)c.Command;

                    // 削除が選択されたTag(clrArea）を変換
                    int clraer = Convert.ToInt32(((Control)sender).Tag);

                    // The handler is shared by the delete buttons and tells them apart only
                    // through the clicked control's Tag. That Tag is converted with
                    // Convert.ToInt32 and passed as the area to delete, so each button's Tag must
                    // hold a value that converts to an int.
                    vmd.DereteVmdArea(_activeX, clraer);

                    // クリアされ使用不可能な状態であり且つ感知器選択が使用可能状態でない場合
                    if (JudgedDeleteButtonEnabled(vmd, 0))
                    {
                        // After the delete, all four areas are judged again. Deleting one area can
                        // disable its button and reset its combo while the other three keep their
                        // state.
                        btnDeleteWhite.Enabled = true;

                        // HD600が見つかり且つ感知器選択が使用可能状態でない場合
                        if (!cboSensitive1.Enabled && CheckFindHD600())
                        {
                            cboSensitive1.Enabled = true;

                            // プルダウンリストで一番下の「強」を選択
                            cboSensitive1.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteWhite.Enabled = false;

                        cboSensitive1.Enabled = false;
                        cboSensitive1.SelectedIndex = 0;
                    }

                    // クリアされ使用不可能な状態であり且つ感知器選択が使用可能状態でない場合
                    if (JudgedDeleteButtonEnabled(vmd, 1))
                    {
                        btnDeleteBlue.Enabled = true;

                        // HD600が見つかり且つ感知器選択が使用可能状態でない場合
                        if (!cboSensitive2.Enabled && CheckFindHD600())
                        {
                            cboSensitive2.Enabled = true;

                            // プルダウンリストで一番下の「強」を選択
                            cboSensitive2.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteBlue.Enabled = false;

                        cboSensitive2.Enabled = false;
                        cboSensitive2.SelectedIndex = 0;
                    }

                    // クリアされ使用不可能な状態であり且つ感知器選択が使用可能状態でない場合
                    if (JudgedDeleteButtonEnabled(vmd, 2))
                    {
                        btnDeleteGreen.Enabled = true;

                        // HD600が見つかり且つ感知器選択が使用可能状態でない場合
                        if (!cboSensitive3.Enabled && CheckFindHD600())
                        {
                            cboSensitive3.Enabled = true;

                            // プルダウンリストで一番下の「強」を選択
                            cboSensitive3.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteGreen.Enabled = false;

                        cboSensitive3.Enabled = false;
                        cboSensitive3.SelectedIndex = 0;
                    }

                    // クリアされ使用不可能な状態であり且つ感知器選択が使用可能状態でない場合
                    if (JudgedDeleteButtonEnabled(vmd, 3))
                    {
                        btnDeleteRed.Enabled = true;

                        // HD600が見つかり且つ感知器選択が使用可能状態でない場合
                        if (!cboSensitive4.Enabled && CheckFindHD600())
                        {
                            cboSensitive4.Enabled = true;

                            // プルダウンリストで一番下の「強」を選択
                            cboSensitive4.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteRed.Enabled = false;

                        cboSensitive4.Enabled = false;
                        cboSensitive4.SelectedIndex = 0;
                    }

                    // エリア選択削除ボタンのどれか1つでも使用可能の場合
                    // マスク時間の場合をプルダウンリストの選択が可能となる
                    if (btnDeleteWhite.Enabled ||
                        btnDeleteBlue.Enabled ||
                        btnDeleteGreen.Enabled ||
                        btnDeleteRed.Enabled)
                    {
                        // HD600またはNV200録画装置機器情報(機器名&機器ID)が存在するのかチェック
                        if (CheckFindRecorderVMDSearch(new string[] { HD600, NV200 }))
                        {
                            // マスク時間プルダウンを使用可能する
                            cboMaskInterval.Enabled = true;
                        }
                        else
                        {
                            // マスク時間プルダウンを使用不可能する
                            cboMaskInterval.Enabled = false;
                        }
                    }
                    else
                    {
                        // マスク時間プルダウンを使用不可能にする
                        cboMaskInterval.Enabled = false;
                    }
                }

                // 検索条件の検証を行う
                if (CheckVmdSearchCondition())
                {
                    // 検索条件を満たしていれば、[OK]使用可能
                    btnVmdSearchOk.Enabled = true;
                }
                else
                {
                    // 条件を満たしていなければ、[OK]使用不可能
                    btnVmdSearchOk.Enabled = false;
                }
            }
        }

        /// <summary>
        /// OKボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        ///     ・VMD検索を実行し、結果を検索結果一覧に表示する
        /// </remarks>
        private void btnVmdSearchOk_Click(object sender, EventArgs e)
        {
            // 検索結果を格納するコレクションをクリアにする
            lvwVmdSearchResult.Items.Clear();
            // Clearing the list first means the count label reads 0 and old results are gone even
            // if target setup fails or throws.
            lblVmdSearchResultCount.Text = (lvwVmdSearchResult.Items.Count).ToString();

            // The worker started below reads _vmdSearchCondition and
            // _vmdSearchTargetInfoCollection, so the two setup calls come first. When target setup
            // returns false, no log, playback stop or search happens. The start log indexes [0] of
            // the collection and of its first camera list, so a true result needs at least one
            // target with one camera.
            try
            {
                // カーソルを砂時計にする
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // VMD検索のパラメータの情報をコレクションに格納する
                SetVmdSearchCondition();

                // VMD検索検索対象機器IDを格納するコレクション
                if (SetVmdSearchTargetCollection())
                {
                    // VMD検索開始のログを出力
                    OperationLogWriter.Write("OPE_LOG_VMD_SEARCH_START",
                                                                _vmdSearchTargetInfoCollection[0].EquipmentId,
                                                                _vmdSearchTargetInfoCollection[0].TargetCameraIdList[0],
                                                                "OPE_LOG_FORMNAME_MAIN");

                    // S_0295対処
                    StopPlay();
                    // Playback is stopped and the SD play mode released with SdSearchStatus.None
                    // before the worker starts polling searchManager.
                    ReleasesSdPlayMode(SdSearchStatus.None);

                    // RunWork is handed the progress form to use during the search, and the using
                    // block disposes that form as soon as RunWork returns.
                    using (ProgressForm progressForm = new ProgressForm())
                    {
                        // プログレスフォーム表示、検索実行
                        workProgressVmdDialog.RunWork(progressForm);
                    }

                }
            }
            catch
            {
                // The exception is rethrown as is; the finally block still restores the cursor and
                // the selection.
                throw;
            }
            finally
            {
                // カーソルを戻す
                this.Cursor = System.Windows.Forms.Cursors.Default;

                // 次に検索ダイアログを開いたとき、検索結果の1番目に選択状態を持たせる
                if (lvwVmdSearchResult.Items.Count != 0)
                {
                    // When there are results, the first row is selected and the list takes focus.
                    // When target setup failed, the list is empty from the clear above and nothing
                    // is selected.
                    lvwVmdSearchResult.Items[0].Selected = true;
                    lvwVmdSearchResult.Select();
                }
            }
        }

        /// <summary>
        /// キャンセルボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        ///     ・Formを抜けてDialogResult.Cancelを返す 
        /// </remarks>
        private void btnVmdSearchCancel_Click(object sender, EventArgs e)
        {
            // Formを抜けて、取消を返す
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region 検索結果一覧リストイベント(VMD用)

        /// <summary>
        /// 検索結果一覧リストのキー押下イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void lvwVmdSearchResult_KeyPress(object sender, KeyPressEventArgs e)
        {

            // The try/finally only guarantees the cursor reset. Exceptions from the two calls
            // still propagate.
            try
            {
                // The sender is cast to ListView, so this handler works with whichever result list
                // it is attached to.
                ListView tempListView = (ListView)sender;

                // 検索結果一覧リストに選択数が1件以上かつEnterキーが押された場合  
                if (tempListView.SelectedItems.Count > 0 && e.KeyChar == '\r')
                {
                    // Enter arrives as KeyChar '\r'. Any other key, or Enter with no selected row,
                    // leaves the cursor and the display unchanged.
                    this.Cursor = Cursors.WaitCursor;
                    // SetMaintainsVmdSearchInfo runs before the frame image is shown, the same
                    // order the mouse click handler uses.
                    SetMaintainsVmdSearchInfo();
                    // ワンストロークPlayの画像表示(フレーム画像表示)処理
                    SetOneStrokePlayImageInfo();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // The cursor is reset on every key press, including ones that did nothing.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 検索結果一覧リストを左クリックしたときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwVmdSearchResult_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button loads the clicked result; right and other buttons are ignored.
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The order matches the Enter key path: SetMaintainsVmdSearchInfo first, then
                    // the frame image.
                    SetMaintainsVmdSearchInfo();

                    // ワンストロークPlayの画像表示(フレーム画像表示)処理
                    SetOneStrokePlayImageInfo();
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // The cursor goes back to the default even if either call throws; the
                    // exception still propagates.
                    this.Cursor = Cursors.Default;
                }
            }
        }


        #endregion

        #region イベント検索のサブスレッド
        /// <summary>
        /// This is the worker body for the event search. It starts searchManager with the event
        /// targets and condition, then polls once a second until IsBusy is false. On each pass it
        /// moves new results into the shared buffer and reports progress with the current row count
        /// of the event result list.
        /// </summary>
        private void workProgressEventDialog_DoWork(object sender, DoWorkEventArgs e)
        {
            // progressCount is not a real percentage. It rises by one per pass and wraps, so it
            // only keeps the progress display moving.
            int progressCount = 0;
            // 検索開始
            searchManager.BeginSearch(_eventSearchTargetInfoCollection, _eventSearchCondition);

            // 検索の結果
            while (searchManager.IsBusy)
            {
                // Cancellation does not break the loop. CancelSearch is called on every pass while
                // cancellation is pending, and the loop still runs until IsBusy turns false.
                // Results that arrive meanwhile are still collected and reported.
                if (workProgressEventDialog.CancellationPending)
                {
                    searchManager.CancelSearch();
                    e.Cancel = true;
                }

                // 100%になるまでプログレスアニメーションは繰り返される
                progressCount = progressCount + 1;
                
                // 実行結果取得のインターバル
                Thread.Sleep(1000);
                // 結果取得
                GetSearchResult();
                // workProgressDialogのReportProgressメソッドを呼び出す
                workProgressEventDialog.ReportProgress(progressCount, new object[] { lvwEventSearchResult.Items.Count });

                // Example: on the 100th pass, 100 is reported and the counter resets, so the next
                // pass reports 1 and the values cycle from 1 to 100.
                if (progressCount == 100)
                {
                    progressCount = 0;
                }

            }
        }

        #endregion
        #region VMD検索のサブスレッド
        /// <summary>
        /// This is the same polling loop as the event search worker, but it starts the search with
        /// the VMD targets and condition and reports the VMD result list's row count.
        /// </summary>
        private void workProgressVmdDialog_DoWork(object sender, DoWorkEventArgs e)
        {
            int progressCount = 0;
            // 検索開始
            searchManager.BeginSearch(_vmdSearchTargetInfoCollection, _vmdSearchCondition);

            // 検索の結果
            while (searchManager.IsBusy)
            {
                // As in the event worker, a pending cancellation calls CancelSearch on each pass
                // without leaving the loop.
                if (workProgressVmdDialog.CancellationPending)
                {
                    searchManager.CancelSearch();
                    e.Cancel = true;
                }

                // 100%になるまでプログレスアニメーションは繰り返される 
                progressCount = progressCount + 1;
                // 実行結果取得のインターバル
                Thread.Sleep(1000);
                
                // 結果取得
                GetSearchResult();
                // workProgressDialogのReportProgressメソッドを呼び出す
                workProgressVmdDialog.ReportProgress(progressCount, new object[] { lvwVmdSearchResult.Items.Count });
                
                // The wrap at 100 keeps the reported value between 1 and 100, as in the event
                // worker.
                if (progressCount == 100)
                {
                    progressCount = 0;
                }

            }
        }
        #endregion

        #region -------- Progress Changedイベント ---------

        /// <summary>
        /// 進捗メータ更新時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void workProgressEventDialog_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Clearing both sorters keeps the Add calls below from sorting the lists. New rows
            // stay in arrival order until a sorter is set again.
            lvwEventSearchResult.ListViewItemSorter = null;
            lvwVmdSearchResult.ListViewItemSorter = null;

            // count restarts at 0 for every progress report, so the last column holds a row's
            // position within its batch, not within the whole list. Example: a batch of three
            // gives 0, 1, 2, and the next batch of two gives 0, 1.
            int count = 0;
            // This runs on the UI thread and reads the buffer under the same lock that
            // GetSearchResult takes on the worker thread.
            lock (_tempSearchResultItems)
            {
            foreach (SearchResultItem searchResultItem in _tempSearchResultItems)
            {
                // The columns are the formatted record time, equipment name, camera name, trigger,
                // text presence text, local time in SORT_DATE_FORMAT for sorting, and the batch
                // position.
                ListViewItem item = new ListViewItem(new string[]{
												_asDateformatter.FormatDateTime(searchResultItem.RecordDateTime),
												GetEquipmentName(searchResultItem.EquipmentId),
												GetCameraName(searchResultItem.CameraId),
												searchResultItem.RecordTrigger,
                                                GetSearchTextExistence(searchResultItem.TextExistence),
                                                searchResultItem.RecordDateTime.LocalTime.ToString(SORT_DATE_FORMAT),// ソート用
                                                count.ToString()});
                // The SearchResultItem is kept in Tag so a row can be mapped back to the result it
                // came from.
                item.Tag = searchResultItem;
                lvwEventSearchResult.Items.Add(item);
                count++;
            }
            // Both GetSearchResult and this handler hold the lock, and the clear happens inside
            // it. A concurrent fetch therefore adds either before the copy or after the clear, so
            // no item is lost or listed twice.
            _tempSearchResultItems.Clear();
            }

            // The label shows the total row count, not just this batch.
            lblEventSearchResultCount.Text = (lvwEventSearchResult.Items.Count).ToString();
        }

        /// <summary>
        /// 進捗メータ更新時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void workProgressVmdDialog_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Draining works as in the event handler, but rows go into lvwVmdSearchResult. Both
            // handlers empty the one _tempSearchResultItems buffer, so whichever runs takes every
            // pending item.
            lvwEventSearchResult.ListViewItemSorter = null;
            lvwVmdSearchResult.ListViewItemSorter = null;

            int count = 0;
            // The buffer is read on the UI thread under the same lock used in GetSearchResult.
            lock (_tempSearchResultItems)
            {
            foreach (SearchResultItem searchResultItem in _tempSearchResultItems)
            {
                ListViewItem item = new ListViewItem(new string[]{
												_asDateformatter.FormatDateTime(searchResultItem.RecordDateTime),
												GetEquipmentName(searchResultItem.EquipmentId),
												GetCameraName(searchResultItem.CameraId),
												searchResultItem.RecordTrigger,
                                                GetSearchTextExistence(searchResultItem.TextExistence),
                                                searchResultItem.RecordDateTime.LocalTime.ToString(SORT_DATE_FORMAT),// ソート用
                                                count.ToString()});
                item.Tag = searchResultItem;
                lvwVmdSearchResult.Items.Add(item);
                // The batch position increments per row, matching the event handler's numbering.
                count++;
            }

            // The buffer is emptied inside the lock so items copied here are not added again on
            // the next report.
            _tempSearchResultItems.Clear();
            }

            // The label shows the full VMD list count after this batch has been appended.
            lblVmdSearchResultCount.Text = (lvwVmdSearchResult.Items.Count).ToString();

        }
        #endregion

        #region ---------------- 完了イベント -----------------

        /// <summary>
        /// 非同期検索の進捗ダイアログ終了時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void workProgressEventDialog_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 検索結果の送信データを送信
            Collection<ListViewItem> transItemCollection = new Collection<ListViewItem>();

            // One summary row is built per target equipment, in the order of the target
            // collection.
            foreach (SearchTargetEquipmentInfo targetInfo in _eventSearchTargetInfoCollection)
            {
                // ステータスを取得
                SearchResultStatus searchResultStatus = searchManager.GetSearchStatus(targetInfo.EquipmentId);

                string status;
                // Failure and NoCloneUnit share the failure text; any status not listed gives an
                // empty status column.
                switch (searchResultStatus.Status)
                {
                    case SearchProcessStatus.Complete:
                        status = _mainRM.GetString("SF_SEARCHRESULT_STATUS_COMPLETE"); break;
                    case SearchProcessStatus.Failure:
                    case SearchProcessStatus.NoCloneUnit:
                        status = _mainRM.GetString("SF_SEARCHRESULT_STATUS_FAILURE"); break;
                    case SearchProcessStatus.Truncation:
                        status = _mainRM.GetString("SF_SEARCHRESULT_STATUS_TRUNCATION"); break;
                    case SearchProcessStatus.Cancel:
                        status = _mainRM.GetString("SF_SEARCHRESULT_STATUS_CANCEL"); break;
                    default:
                        status = "";
                        break; ;
                }

                // 件数がまだ取得出来ていない場合は0、SearchResultGetCountが0の時に0で再度検索して
                // 0件の場合は表示待ち
                string strMatchCount;
                if (searchResultStatus.SearchMatchCount == -1 && searchResultStatus.Status == SearchProcessStatus.Complete && searchResultStatus.SearchResultGetCount == 0)
                {
                    strMatchCount = "0";
                }
                else if (searchResultStatus.SearchMatchCount == -1)
                {
                    strMatchCount = "**";
                }
                else
                {
                    strMatchCount = searchResultStatus.SearchMatchCount.ToString();
                }
                // 表示リスト情報作成
                ListViewItem item = new ListViewItem(new string[] {
                                                                    GetEquipmentName(targetInfo.EquipmentId),
																	status,
																	searchResultStatus.SearchResultGetCount.ToString()+ "/" + strMatchCount,
															      });

                transItemCollection.Add(item);
            }

            // The summary dialog is shown modally whether the worker finished, was cancelled or
            // failed, since e is not examined.
            SearchResultForm form = new SearchResultForm(transItemCollection);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();

        }
        /// <summary>
        /// 非同期検索の進捗ダイアログ終了時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void workProgressVmdDialog_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 検索結果の送信データを送信
            Collection<ListViewItem> transItemCollection = new Collection<ListViewItem>();

            // This builds the same summary as the event version, but over the VMD target
            // collection.
            foreach (SearchTargetEquipmentInfo targetInfo in _vmdSearchTargetInfoCollection)
            {
                // ステータスを取得
                SearchResultStatus searchResultStatus = searchManager.GetSearchStatus(targetInfo.EquipmentId);

                string status;
                // The status mapping is identical to the event version: Failure and NoCloneUnit
                // share text, and unknown statuses give an empty string.
                switch (searchResultStatus.Status)
                {
                    case SearchProcessStatus.Complete:
                        status = _mainRM.GetString("SF_SEARCHRESULT_STATUS_COMPLETE"); break;
                    case SearchProcessStatus.Failure:
                    case SearchProcessStatus.NoCloneUnit:
                        status = _mainRM.GetString("SF_SEARCHRESULT_STATUS_FAILURE"); break;
                    case SearchProcessStatus.Truncation:
                        status = _mainRM.GetString("SF_SEARCHRESULT_STATUS_TRUNCATION"); break;
                    case SearchProcessStatus.Cancel:
                        status = _mainRM.GetString("SF_SEARCHRESULT_STATUS_CANCEL"); break;
                    default:
                        status = "";
                        break; ;
                }

                // 件数がまだ取得出来ていない場合は0、SearchResultGetCountが0の時に0で再度検索して
                // 0件の場合は表示待ち
                string strMatchCount;
                // The same -1 rule applies: 0 for a complete search that fetched nothing, ** for
                // other unknown totals, and the number otherwise.
                if (searchResultStatus.SearchMatchCount == -1 && searchResultStatus.Status == SearchProcessStatus.Complete && searchResultStatus.SearchResultGetCount == 0)
                {
                    strMatchCount = "0";
                }
                else if (searchResultStatus.SearchMatchCount == -1)
                {
                    strMatchCount = "**";
                }
                else
                {
                    strMatchCount = searchResultStatus.SearchMatchCount.ToString();
                }
                // 表示リスト情報作成
                ListViewItem item = new ListViewItem(new string[] {
                                                                    GetEquipmentName(targetInfo.EquipmentId),
																	status,
																	searchResultStatus.SearchResultGetCount.ToString()+ "/" + strMatchCount,
															      });

                transItemCollection.Add(item);
            }

            // The VMD summary is shown modally with the same centring as the event summary.
            SearchResultForm form = new SearchResultForm(transItemCollection);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();

        }

        #endregion

        #region --- 共通メソッド ---
        /// <summary>
        /// 検索結果のバッファ情報を取得
        /// </summary>
        private void GetSearchResult()
        {
            // The fetch from searchManager runs outside the lock. The UI side is therefore not
            // blocked while searchManager is queried, and only the append holds the lock the
            // ProgressChanged handlers also take.
            SearchResultItem[] buffer = searchManager.GetSearchResult(0);

            lock (_tempSearchResultItems)
            {
                // Items are appended in the order searchManager returned them; an empty array adds
                // nothing.
                foreach (SearchResultItem item in buffer)
                {
                    _tempSearchResultItems.Add(item);
                }
            }
        }

        /// <summary>
        /// 文字の有無を取得
        /// </summary>
        /// <param name="textExistence">文字の有無情報</param>
        /// <returns>文字の有無</returns>
        private string GetSearchTextExistence(int textExistence)
        {          
                // The int code is mapped to display text. TextNone and TextHave give localized
                // strings, while None and any unknown value give an empty string.
                switch (textExistence)
                {
                case (int)SearchEventTextExistence.TextNone:
                        return _mainRM.GetString("MF_SEARCH_TEXT_NONE"); 
                case (int)SearchEventTextExistence.None:
                        return "";
                case (int)SearchEventTextExistence.TextHave:
                        return _mainRM.GetString("MF_SEARCH_TEXT_HAVE");
                default :
                        return "";
                }
        }
    #endregion

    }

    #endregion

}
