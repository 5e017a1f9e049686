/*
 * Holds one registered sequence for passing between applications: its sequence number, its name
 * and a collection of SequenceSettingInfoModel entries. The entry collection is created empty with
 * each instance, so adding entries needs no setup step. Assigning ColSequenceSetting swaps in the
 * given collection, which may be null.
 */
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// [DataModel]
    /// シーケンス登録モデル
    /// (アプリケーション間データ受渡し)
    /// </summary>
    public class SequenceSettingModel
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
        ///シーケンス情報のコレクション
        /// </summary>
        private Collection<SequenceSettingInfoModel> _colSequenceSetting = new Collection<SequenceSettingInfoModel>();

        /// <summary>
        /// シーケンスシーケンス
        /// </summary>
        public int SequenceSeq
        {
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
        /// シーケンス設定情報
        /// </summary>
        public Collection<SequenceSettingInfoModel> ColSequenceSetting
        {
            get { return _colSequenceSetting; }
            // The model keeps the assigned reference itself, so later changes the caller makes
            // through that collection show up here.
            set { _colSequenceSetting = value; }
        }
    }
}
