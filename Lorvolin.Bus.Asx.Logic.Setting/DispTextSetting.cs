/*
 * Reads and writes display text settings through a SqlDispTextSetting helper, passing the model in
 * and out through its DataDispTextSetting property around a DBConnection.ExecTransCommand
 * callback.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public class DispTextSetting
    {
        /// <summary>
        /// Created in the constructor and shared by both methods for the object's lifetime.
        /// </summary>
        private SqlDispTextSetting _sqlDispTextSetting;

        public DispTextSetting()
        {
            _sqlDispTextSetting = new SqlDispTextSetting();
        }

        /// <summary>
        /// Returns Error when the callback leaves no model (null) on the helper, and otherwise
        /// Normal with that model in the out parameter.
        /// </summary>
        public RetValue GetDispTextSetting(out DispTextSettingModel dispTextSettingModel)
        {
            //AP LOG書き出し（トレース）
            APLog.Print("TRACE", APLog.LogLevel.Info, "DispTextSetting.GetDispTextSetting()");

            DBConnection.ExecTransCommandCallback ctcCurrentData = _sqlDispTextSetting.GetDispTextSettingExecTrans;
            DBConnection.ExecTransCommand(ctcCurrentData);

            dispTextSettingModel = _sqlDispTextSetting.DataDispTextSetting;

            if (dispTextSettingModel != null)
            {
                return RetValue.Normal;
            }
            else
            {
                return RetValue.Error;
            }
        }

        /// <summary>
        /// The model must be on the helper before the update callback runs; a ReturnData other than
        /// Normal becomes SystemError.
        /// </summary>
        public RetValue UpdateDispTextSetting(DispTextSettingModel dispTextSettingModel)
        {
            //AP LOG書き出し（トレース）
            APLog.Print("TRACE", APLog.LogLevel.Info, "DispTextSetting.UpdateDispTextSetting()");

            _sqlDispTextSetting.DataDispTextSetting = dispTextSettingModel;
            DBConnection.ExecTransCommandCallback ctcCurrentData = _sqlDispTextSetting.UpdateDispTextSettingExecTrans;
            DBConnection.ExecTransCommand(ctcCurrentData);

            if (_sqlDispTextSetting.ReturnData == RetValue.Normal)
            {
                return RetValue.Normal;
            }
            else
            {
                return RetValue.SystemError;
            }
        }
    }
}
