/*
 * Mutable record of an integer sequence key, an integer icon state and integer X/Y coordinates,
 * each property a direct pass-through to its field.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    #region データクラス
    /// <summary>
    /// 地図エディターの地図情報データクラス
    /// </summary>
    public class MapSettingInfoModel
    {
        #region フィールド定義
        /// <summary>地図SEQ</summary>
        private int _originMapSeq;
        /// <summary>地図アイコン状態</summary>
        private int _mapIconStatus;
        /// <summary>地図位置X</summary>
        private int _mapXCoordinates;
        /// <summary>地図位置Y</summary>
        private int _mapYCoordinates;
        #endregion
        #region プロパティ
        /// <summary>
        /// 地図SEQのgetter/setter
        /// </summary>
        public int OriginMapSeq
        {
            // Defaults to 0 on a new instance, and no uniqueness or range check is made here.
            get { return _originMapSeq; }
            set { _originMapSeq = value; }
        }
        /// <summary>
        /// 地図アイコン状態のgetter/setter
        /// </summary>
        public int MapIconStatus
        {
            get { return _mapIconStatus; }
            // The icon state is a plain int, and the setter accepts any value.
            set { _mapIconStatus = value; }
        }
        /// <summary>
        /// 地図位置X座標のgetter/setter
        /// </summary>
        public int MapXCoordinates
        {
            get { return _mapXCoordinates; }
            // X and Y are independent fields that default to 0; setting one leaves the other
            // untouched.
            set { _mapXCoordinates = value; }
        }
        /// <summary>
        /// 地図位置Y座標のgetter/setter
        /// </summary>
        public int MapYCoordinates
        {
            get { return _mapYCoordinates; }
            set { _mapYCoordinates = value; }
        } 
        #endregion
    } 
    #endregion
}
