using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// [DataModel]
    /// シーケンスリストモデル
    /// （アプリケーション間データ受渡し）
    /// </summary>
    public class SequenceListModel
    {
        /// <summary>
        /// シーケンスシーケンス
        /// </summary>
        private int _sequenceSeq;

        /// <summary>
        /// シーケンス名称
        /// </summary>
        private string _sequenceName;

        /// <summary>
        /// シーケンスデータ
        /// </summary>
        private Collection<CameraGroupModel> _seqCameraGroupData;

        /// <summary>
        /// シーケンスシーケンス
        /// </summary>
        public int SequenceSeq
        {
            // Starts at 0 until assigned.
            get { return _sequenceSeq; }
            set { _sequenceSeq = value; }
        }

        /// <summary>
        /// シーケンス名称
        /// </summary>
        public string SequenceName
        {
            get { return _sequenceName; }
            set { _sequenceName = value; }
        }

        /// <summary>
        /// シーケンスデータ
        /// </summary>
        public Collection<CameraGroupModel> SeqCameraGroupData
        {
            // Unlike the other collection models, this one has no initializer, so it is null until
            // a caller assigns a collection.
            get { return _seqCameraGroupData; }
            set { _seqCameraGroupData = value; }
        }
    }
}
