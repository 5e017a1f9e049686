/*
 * Looks up a single sequence, camera group or camera by id through one shared
 * SqlControllerNumberInfo helper. Each lookup writes its id into the helper's
 * ControllerNumberInfoModel and hands one of the helper's ExecTrans methods to
 * DBConnection.ExecTransCommand as the callback. It then reads the result model the helper filled.
 * A zero key in that model counts as not found, so the method returns 1 and its out value is a
 * fresh default model; otherwise it returns 0 and passes on the helper's model. The helper lives
 * as long as this object and is released by Dispose, after which the lookups would dereference a
 * null field.
 */
using System;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// コントローラ登録番号情報クラス
    /// </summary>
    public class ControllerNumberInfo : IDisposable
    {
        /// <summary>
        /// Shared by all three lookups. Ids set by earlier calls stay on its
        /// ControllerNumberInfoModel, since each lookup overwrites only its own id field.
        /// </summary>
        private SqlControllerNumberInfo _sqlControllerNumberInfo = new SqlControllerNumberInfo();
        private ControllerNumberInfoModel _controllerNumberInfoModel = new ControllerNumberInfoModel();

        #region "プロパティ"
        /// <summary>
        /// コントローラ登録番号情報データ
        /// </summary>
        public ControllerNumberInfoModel ControllerNumberInfoModel
        {
            get { return _controllerNumberInfoModel; }
            set { _controllerNumberInfoModel = value; }
        }
        #endregion

        #region "メソッド"
        /// <summary>
        /// コントローラシーケンス情報取得処理
        /// </summary>
        /// <param name="controllerSequenceId">コントローラシーケンスＩＤ</param>
        /// <param name="sequenceListData">登録番号シーケンス情報</param>
        /// <returns>処理状態</returns>
        public int GetControllerSequenceInfo(int controllerSequenceId, out SequenceListModel sequenceListData)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "ControllerNumberInfo.GetControllerSequenceInfo()");

            // Starts as the not-found code; 0 is returned only after a non-zero SequenceSeq was
            // read back.
            int retCd = 1;
            // An out parameter must be assigned on every path, so a caller gets an empty model
            // rather than nothing when no sequence matches.
            sequenceListData = new SequenceListModel();

            // SQL文に受け渡すパラメータを設定
            _sqlControllerNumberInfo.ControllerNumberInfoModel.ControllerSequenceId = controllerSequenceId;

            // SQL文をメソッドへ設定
            DBConnection.ExecTransCommandCallback sqlmethod = new DBConnection.ExecTransCommandCallback(_sqlControllerNumberInfo.ControllerSequenceExecTrans);

            // DB接続実行
            DBConnection.ExecTransCommand(sqlmethod);

            // The helper's SequenceSeq doubles as the found flag: 0 means no sequence was read for
            // controllerSequenceId, so the caller gets 1 and the empty model from above.
            if (_sqlControllerNumberInfo.SequenceListModel.SequenceSeq == 0)
            {
                retCd = 1;
            }
            else
            {
                sequenceListData = _sqlControllerNumberInfo.SequenceListModel;
                retCd = 0;
            }

            // 処理状態を返す
            return retCd;
        }

        /// <summary>
        /// コントローラカメラグループ情報取得処理
        /// </summary>
        /// <param name="controllerGroupId">コントローラグループＩＤ</param>
        /// <param name="cameraGroupModel">コントローラグループ情報</param>
        /// <returns>処理状態</returns>
        public int GetControllerGroupInfo(int controllerGroupId, out CameraGroupModel cameraGroupModel)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "ControllerNumberInfo.GetControllerGroupInfo()");

            int retCd = 1;
            cameraGroupModel = new CameraGroupModel();

            // SQL文に受け渡すパラメータを設定
            _sqlControllerNumberInfo.ControllerNumberInfoModel.ControllerGroupId = controllerGroupId;

            // SQL文をメソッドへ設定
            DBConnection.ExecTransCommandCallback scmethod = new DBConnection.ExecTransCommandCallback(_sqlControllerNumberInfo.ControllerGroupExecTrans);

            // DB接続実行
            DBConnection.ExecTransCommand(scmethod);

            // Same found test as in GetControllerSequenceInfo, keyed on GroupSeq: a zero group
            // number yields 1 and the empty CameraGroupModel.
            if (_sqlControllerNumberInfo.CameraGroupModel.GroupSeq == 0)
            {
                retCd = 1;
            }
            else
            {
                cameraGroupModel = _sqlControllerNumberInfo.CameraGroupModel;
                retCd = 0;
            }

            // 処理状態を返す
            return retCd;
        }

        /// <summary>
        /// コントローラカメラ情報取得処理
        /// </summary>
        /// <param name="controllerCameraId">コントローラカメラＩＤ</param>
        /// <param name="cameraModel">コントローラカメラ情報</param>
        /// <returns>処理状態</returns>
        public int GetControllerCameraInfo(int controllerCameraId, out CameraModel cameraModel)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "ControllerNumberInfo.GetControllerCameraInfo()");

            int retCd = 1;
            cameraModel = new CameraModel();

            // SQL文に受け渡すパラメータを設定
            _sqlControllerNumberInfo.ControllerNumberInfoModel.ControllerCameraId = controllerCameraId;

            // SQL文をメソッドへ設定
            DBConnection.ExecTransCommandCallback scmethod = new DBConnection.ExecTransCommandCallback(_sqlControllerNumberInfo.ControllerCameraExecTrans);

            // DB接続実行
            DBConnection.ExecTransCommand(scmethod);

            // Here the found test uses CameraId rather than a sequence number; 0 yields 1 and the
            // empty CameraModel.
            if (_sqlControllerNumberInfo.CameraModel.CameraId == 0)
            {
                retCd = 1;
            }
            else
            {
                cameraModel = _sqlControllerNumberInfo.CameraModel;
                retCd = 0;
            }

            // 処理状態を返す
            return retCd;
        }
        #endregion

        /// <summary>
        /// Dispose処理実装
        /// </summary>
        public void Dispose()
        {
            // Runs the managed cleanup, then tells the garbage collector this object needs no
            // finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose処理本体
        /// </summary>
        /// <param name="disposing">disposeフラグ</param>
        protected virtual void Dispose(bool disposing)
        {
            // The helper is released only when called through Dispose(); with disposing false
            // nothing is touched.
            if (disposing)
            {
                // The null check plus the null assignment below make a second Dispose call a
                // no-op.
                if (_sqlControllerNumberInfo != null)
                {
                    _sqlControllerNumberInfo.Dispose();
                    _sqlControllerNumberInfo = null;
                }
            }
        }
    }
}
