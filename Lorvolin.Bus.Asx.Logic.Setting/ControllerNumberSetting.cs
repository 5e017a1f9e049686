/*
 * Reads and writes three sets of controller numbering settings (group, sequence and camera)
 * through one SqlControllerNumberSetting helper created with the object. Every method runs a
 * helper callback inside DBConnection.ExecTransCommand and exchanges data through the helper's
 * DataControllerNumberSettingModel. The read methods take their collection from that model after
 * the callback, and the write methods put the caller's collection into it before the callback.
 * Reads report an empty result as Error, and writes map any ReturnData other than Normal to
 * SystemError. Dispose releases the helper.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public class ControllerNumberSetting : IDisposable
    {
        /// <summary>
        /// One helper serves all six methods, so every read and write goes through the collections
        /// on its DataControllerNumberSettingModel.
        /// </summary>
        private SqlControllerNumberSetting _sqlControllerNumberSetting;

        public ControllerNumberSetting()
        {
            _sqlControllerNumberSetting = new SqlControllerNumberSetting();
        }

        /// <summary>
        /// Runs the group query callback, then hands back the collection the callback left on the
        /// helper's model. Zero items yields Error, so the return value alone does not tell an
        /// empty table apart from a failed read.
        /// </summary>
        public RetValue GetControllerGroup(out Collection<ControllerGroupNumberSettingModel> colControllerGroupSettingModel)
        {
            //AP LOG書き出し（トレース）
            APLog.Print("TRACE", APLog.LogLevel.Info, "ControllerNumberSetting.GetControllerGroup()");

            DBConnection.ExecTransCommandCallback ctcCurrentData = _sqlControllerNumberSetting.GetControllerGroupExecTrans;
            DBConnection.ExecTransCommand(ctcCurrentData);

            colControllerGroupSettingModel = _sqlControllerNumberSetting.DataControllerNumberSettingModel.ColControllerGroupNumberSettingModel;

            if (colControllerGroupSettingModel.Count > 0)
            {
                return RetValue.Normal;
            }
            else
            {
                return RetValue.Error;
            }
        }

        /// <summary>
        /// Same pattern as GetControllerGroup for the sequence collection: Normal when at least one
        /// item came back, Error when the collection is empty.
        /// </summary>
        public RetValue GetControllerSequence(out Collection<ControllerSequenceNumberSettingModel> colControllerSequenceSettingModel)
        {
            //AP LOG書き出し（トレース）
            APLog.Print("TRACE", APLog.LogLevel.Info, "ControllerNumberSetting.GetControllerSequence()");

            DBConnection.ExecTransCommandCallback ctcCurrentData = _sqlControllerNumberSetting.GetControllerSequenceExecTrans;
            DBConnection.ExecTransCommand(ctcCurrentData);

            colControllerSequenceSettingModel = _sqlControllerNumberSetting.DataControllerNumberSettingModel.ColControllerSequenceNumberSettingModel;

            if (colControllerSequenceSettingModel.Count > 0)
            {
                return RetValue.Normal;
            }
            else
            {
                return RetValue.Error;
            }
        }

        /// <summary>
        /// Same pattern for the camera collection; the out value is a reference to the model's own
        /// collection object, not a copy.
        /// </summary>
        public RetValue GetControllerCamera(out Collection<ControllerCameraNumberSettingModel> colControllerCameraSettingModel)
        {
            //AP LOG書き出し（トレース）
            APLog.Print("TRACE", APLog.LogLevel.Info, "ControllerNumberSetting.GetControllerCamera()");

            DBConnection.ExecTransCommandCallback ctcCurrentData = _sqlControllerNumberSetting.GetControllerCameraExecTrans;
            DBConnection.ExecTransCommand(ctcCurrentData);

            colControllerCameraSettingModel = _sqlControllerNumberSetting.DataControllerNumberSettingModel.ColControllerCameraNumberSettingModel;

            if (colControllerCameraSettingModel.Count > 0)
            {
                return RetValue.Normal;
            }
            else
            {
                return RetValue.Error;
            }
        }

        /// <summary>
        /// Puts the caller's collection on the helper's model first, because the update callback
        /// reads it from there. A ReturnData of Normal maps to Normal and any other value to
        /// SystemError, so this method never reports a failed write as plain Error.
        /// </summary>
        public RetValue UpdateControllerGroup(Collection<ControllerGroupNumberSettingModel> colControllerGroupSettingModel)
        {
            //AP LOG書き出し（トレース）
            APLog.Print("TRACE", APLog.LogLevel.Info, "ControllerNumberSetting.UpdateControllerGroup()");

            _sqlControllerNumberSetting.DataControllerNumberSettingModel.ColControllerGroupNumberSettingModel = colControllerGroupSettingModel;
            DBConnection.ExecTransCommandCallback ctcCurrentData = _sqlControllerNumberSetting.UpdateControllerGroupExecTrans;
            DBConnection.ExecTransCommand(ctcCurrentData);
            
            if (_sqlControllerNumberSetting.ReturnData == RetValue.Normal)
            {
                return RetValue.Normal;
            }
            else
            {
                return RetValue.SystemError;
            }
        }

        /// <summary>
        /// Same write pattern for the sequence collection: assign to the model, run the update
        /// callback, then translate ReturnData to Normal or SystemError.
        /// </summary>
        public RetValue UpdateControllerSequence(Collection<ControllerSequenceNumberSettingModel> colControllerSequenceSettingModel)
        {
            //AP LOG書き出し（トレース）
            APLog.Print("TRACE", APLog.LogLevel.Info, "ControllerNumberSetting.UpdateControllerSequence()");

            _sqlControllerNumberSetting.DataControllerNumberSettingModel.ColControllerSequenceNumberSettingModel = colControllerSequenceSettingModel;
            DBConnection.ExecTransCommandCallback ctcCurrentData = _sqlControllerNumberSetting.UpdateControllerSequenceExecTrans;
            DBConnection.ExecTransCommand(ctcCurrentData);

            if (_sqlControllerNumberSetting.ReturnData == RetValue.Normal)
            {
                return RetValue.Normal;
            }
            else
            {
                return RetValue.SystemError;
            }
        }

        /// <summary>
        /// Same write pattern for the camera collection; the caller's collection object itself is
        /// stored on the model, so later changes the caller makes to it are visible through the
        /// helper.
        /// </summary>
        public RetValue UpdateControllerCamera(Collection<ControllerCameraNumberSettingModel> colControllerCameraSettingModel)
        {
            //AP LOG書き出し（トレース）
            APLog.Print("TRACE", APLog.LogLevel.Info, "ControllerNumberSetting.UpdateControllerCamera()");

            _sqlControllerNumberSetting.DataControllerNumberSettingModel.ColControllerCameraNumberSettingModel = colControllerCameraSettingModel;
            DBConnection.ExecTransCommandCallback ctcCurrentData = _sqlControllerNumberSetting.UpdateControllerCameraExecTrans;
            DBConnection.ExecTransCommand(ctcCurrentData);

            if (_sqlControllerNumberSetting.ReturnData == RetValue.Normal)
            {
                return RetValue.Normal;
            }
            else
            {
                return RetValue.SystemError;
            }
        }

        #region IDisposable メンバ

        public void Dispose()
        {
            // このインスタンスによって保持されているマネージ リソースとアンマネージ リソースを解放します。
            Dispose(true);

            // このインスタンスは既に破棄されたため、ファイナライザを再度呼び出す必要はありません。
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing branch does work; setting the field to null makes repeated Dispose
        /// calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_sqlControllerNumberSetting != null)
                {
                    _sqlControllerNumberSetting.Dispose();
                    _sqlControllerNumberSetting = null;
                }
            }
        }

        #endregion
    }
}
