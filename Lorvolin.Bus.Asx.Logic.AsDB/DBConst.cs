using System;
using System.Text;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// DB系定数定義クラス
    /// </summary>
    public class DBConst
    {
        #region 共通定数
        /// <summary>
        /// データ数ゼロ値
        /// </summary>
        public const int ZeroData = 0;

        /// <summary>
        /// NULL代替文字列
        /// </summary>
        public const string NullInstead = "--";
        /// <summary>
        /// システム日付代替文字列
        /// </summary>
        public const string DBMaxDate = "9999/12/31 23:59:59";

        /// <summary>
        /// パスワード暗号化キー
        /// </summary>
        public const string EncPasswordKey = "<ENC_PASSWORD_KEY>";

        /// <summary>
        /// DB操作結果：成功
        /// </summary>
        public const int RET_OK = 0;

        /// <summary>
        /// DB操作結果：失敗
        /// </summary>
        public const int RET_NG = 1;

        /// <summary>
        /// レコード件数ゼロ値
        /// </summary>
        public const int REC_COUNT_0 = 0;
        #endregion

        #region ユーザ管理-マスタ確認用
        /// <summary>
        /// ユーザID最大長
        /// </summary>
        public const int UserIdMaxLength = 14;
        #endregion
    }

    /// <summary>
    /// 機器タイプ列挙値
    /// </summary>
    public enum DBEquipmentType
    {
        Recorder = 0,
        Camera = 1,
        Encoder = 2,
    }

#region 戻り値
    /// <summary>
    /// 戻り値列挙型
    /// </summary>
    public enum RetValue
    {
        /// <summary>
        /// 0 means success, negative values are errors and positive values are non-error outcomes;
        /// several positive names share a value, so callers must read a code in the context of the
        /// method that returned it.
        /// </summary>
        DBRetOk = 0,
        DBAccessErr = -1,
        DBSqlErr = -2,
        CgiFailed = -1001,
        ExceptionErr = -9999,
        /// <summary>
        /// AutoLogOn has the same value, 1, so an int result cannot tell the two apart.
        /// </summary>
        DBWithNoData = 1,
        /// <summary>
        /// WithNoData, NonAutoLogOn and RepetitionErr all equal 2, and Enum.ToString may return any
        /// of these names for that value.
        /// </summary>
        WithNoData = 2,
        NonAutoLogOn = 2,
        AutoLogOn = 1,
        RepetitionErr = 2,
        InvalidData = 3,
        NoAdjustmentErr = 4,
        /// <summary>
        /// Names the setting logic (Logic.Setting) returns: Normal, NORMAL, OK and Success equal
        /// DBRetOk; OK_NG_RECORD (no record) equals DBWithNoData; Error (nothing read or applied)
        /// is 1; SystemError and UNEXPECTED equal ExceptionErr.
        /// </summary>
        Normal = 0,
        NORMAL = 0,
        OK = 0,
        Success = 0,
        OK_NG_RECORD = 1,
        Error = 1,
        SystemError = -9999,
        UNEXPECTED = -9999,
    }
#endregion
#region 選択画面で使用するログ
    /// <summary>
    /// 選択画面で使用するログタイプ
    /// </summary>
    public enum LogStatus
    {
        AlarmLog = 0,
        HardwareErrorLog = 1,
        NetworkErrorLog = 2,
        SystemErrorLog = 3,
        OperationLog = 4,
    }
#endregion
#region 設定メンテナンス
    /// <summary>
    /// 設定メンテナンス用戻り値
    /// </summary>
    public enum MaintenanceRet
    {
        /// <summary>
        /// SaveError, LoadError and InitializeError all equal 1, so the caller must know which
        /// operation ran to tell which error occurred.
        /// </summary>
        RetOk = 0,
        SaveError = 1,
        LoadError = 1,
        InitializeError = 1,
        ServiceStopError = 2,
        ServiceStartError = 3,
        LogImportError = 4,
        RegistryError = 5,
        VersionError = 6,
        ApplyOK = 7,
        NotApply = 8,
        /// <summary>
        /// Same value as RetValue.ExceptionErr, so both enums use -9999 for an exception.
        /// </summary>
        ExceptionError = -9999
    }
#endregion

    #region シリアル/ロングシーケンステーブル
    /// <summary>
    /// シリアル/ロングシーケンス作成するフォーマット
    /// </summary>
    public enum UniqueIdNumberingTable
    {
        /// <summary>
        /// 不明テーブル（この値でのシーケンス作成は提供しない）
        /// </summary>
        [System.Obsolete("この列挙値はテスト以外で使用しないで下さい。")]
        UnknownTable = 0,

        /// <summary>
        /// :機器テーブル（処理呼出し）
        /// </summary>
        MEquipment = 1,

        /// <summary>
        /// :カメラテーブル（PK指定）
        /// </summary>
        MCamera,
    }

    #endregion
}
