using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ユーザー情報チェクインターフェース
    /// </summary>
    public interface IUser
    {
        /// <summary>
        /// ユーザ認証処理
        /// </summary>
        /// <param name="userId">ユーザID</param>
        /// <param name="password">パスワード</param>
        /// <param name="adminFlag">true:システム管理者 false:システム管理者以外</param>
        /// <param name="startMonitorStatus">自動ログオン後 リモート会議ビューへの遷移モード 0:リセット時の画面表示（デフォルト）
        ///                                                                                     1:カメラ通常画面
        ///                                                                                     2:カメラプリセット画面
        ///                                                                                     3:グループ通常画面
        ///                                                                                     4:グループプリセット画面</param>
        /// <param name="startGroupSeq">自動ログオン後 リモート会議ビューへのグループシーケンス</param>
        /// <param name="startSequenceSeq">自動ログオン後 リモート会議ビューへのシーケンスシーケンス</param>
        /// <returns>取得結果</returns>
        int UserAuthentication(string userId, string password, out bool adminFlag, out int startMonitorStatus, out int startGroupSeq, out int startSequenceSeq);

        /// <summary>
        /// パスワード更新処理
        /// </summary>
        /// <param name="userId">ユーザ名</param>
        /// <param name="oldPassword">現パスワード</param>
        /// <param name="newPassword">新パスワード</param>
        /// <returns>処理結果</returns>
        int UpdatePassword(string userId, string oldPassword, string newPassword);


        /// <summary>
        /// (自動ログオン用処理)ユーザーログイン設定取得
        /// </summary>
        /// <param name="userId">ユーザID</param>
        /// <param name="adminFlag">true:システム管理者 false:システム管理者以外</param>
        /// <param name="startMonitorStatus">自動ログオン後 リモート会議ビューへの遷移モード 0:リセット時の画面表示（デフォルト）
        ///                                                                                     1:カメラ通常画面
        ///                                                                                     2:カメラプリセット画面
        ///                                                                                     3:グループ通常画面
        ///                                                                                     4:グループプリセット画面</param>
        /// <param name="startGroupSeq">自動ログオン後 リモート会議ビューへのグループシーケンス</param>
        /// <param name="startSequenceSeq">自動ログオン後 リモート会議ビューへのシーケンスシーケンス</param>
        /// <returns>処理結果</returns>
        int GetAutoLogOnUserInfo(out string userId, out bool adminFlag, out int startMonitorStatus, out int startGroupSeq, out int startSequenceSeq);

        /// <summary>
        /// ログオン有効期限チェック
        /// 有効期限末日判定、同一日時、24:00 を回っていないかのチェック
        /// </summary>
        /// <param name="userId">ユーザＩＤ</param>
        /// <returns>true:有効期限内  false:有効期限外</returns>
        bool CheckLimitDateTime(string userId);

    }
}
