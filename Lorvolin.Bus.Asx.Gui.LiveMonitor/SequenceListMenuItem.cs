/*
 * Menu item that pairs a sequence number with the collection of camera groups for that sequence's
 * sections. No menu text is set here.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitor
{
    /// <summary>
    /// シーケンス選択メニュー項目
    /// （シーケンスの各区間のカメラグループを保持する）
    /// </summary>
    public class SequenceListMenuItem : ToolStripMenuItem
    {
        #region " プライベート変数 "

        /// <summary>シーケンス連番</summary>
        private readonly int _sequenceSeq;
        /// <summary>シーケンス区間のカメラグループ</summary>
        private readonly Collection<CameraGroupModel> _seqCameraGroupData;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sequenceSeq">シーケンス連番</param>
        /// <param name="sequenceName">シーケンス名称（表示文字列は呼出し側が設定する）</param>
        /// <param name="seqCameraGroupData">シーケンス区間のカメラグループ</param>
        public SequenceListMenuItem(int sequenceSeq, string sequenceName, Collection<CameraGroupModel> seqCameraGroupData)
        {
            _sequenceSeq = sequenceSeq;
            // The collection is kept by reference, so removing entries through SeqCameraGroupData
            // also changes the caller's collection. A null argument is stored as null.
            _seqCameraGroupData = seqCameraGroupData;
        }

        #region " プロパティ "

        /// <summary>シーケンス連番</summary>
        public int SequenceSeq { get { return _sequenceSeq; } }
        /// <summary>シーケンス区間のカメラグループ（権限のない区間は取り除かれる）</summary>
        public Collection<CameraGroupModel> SeqCameraGroupData { get { return _seqCameraGroupData; } }
        #endregion
    }
}
