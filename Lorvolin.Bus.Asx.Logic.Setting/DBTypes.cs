using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 設定メンテナンスのDB処理で使用する型定義クラス
    /// </summary>
    public class DBTypes
    {
        /// <summary>
        /// DB処理結果。値は設定メンテナンス用戻り値(MaintenanceRet)と同じで、
        /// DatabaseMaintenance.Resultとしてそのまま画面に渡されます。
        /// </summary>
        public enum DBResult
        {
            /// <summary>
            /// 正常終了
            /// </summary>
            Success = (int)MaintenanceRet.RetOk,

            /// <summary>
            /// DB接続エラー（保存・読込・初期化の失敗）
            /// </summary>
            DBConnectError = (int)MaintenanceRet.SaveError,

            /// <summary>
            /// 登録情報（レジストリ退避テーブル）の取得エラー
            /// </summary>
            DataGetError = (int)MaintenanceRet.RegistryError,

            /// <summary>
            /// バックアップファイル不正（バージョン不一致）
            /// </summary>
            BackupFileInvalid = (int)MaintenanceRet.VersionError,

            /// <summary>
            /// 例外発生
            /// </summary>
            ExceptionError = (int)MaintenanceRet.ExceptionError,
        }
    }
}
