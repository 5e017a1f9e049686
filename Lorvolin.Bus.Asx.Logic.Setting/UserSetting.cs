/*
 * Manages user accounts by passing each request to one SqlUserSetting helper, created in the
 * constructor and run through DBConnection.ExecTransCommand with one of the helper's transaction
 * methods as the callback. Data moves through the helper's properties. Inputs are stored in its
 * collection or model properties before the callback runs. Results are read back from properties
 * such as CollectionUserDataModel or RepetitionCount afterwards. Adding and updating first run a
 * separate user ID check, and they return RetValRepetitionErr when that check counts a match. The
 * same helper serves every call and nothing here clears its state between calls, so values remain
 * until overwritten or until Dispose releases it.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public class UserSetting : IDisposable
    {
        #region 変数

        //ユーザ設定DB操作クラス
        SqlUserSetting sqlUserSetting;

        #endregion

        #region 構造体

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserSetting()
        {
            // The helper is created once and never replaced. Every method and property below goes
            // through this instance.
            this.sqlUserSetting = new SqlUserSetting();
        }

        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// 使用したリソースを開放する
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースを開放する
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.sqlUserSetting != null)
                {
                    this.sqlUserSetting.Dispose();
                    // The helper is cleared after disposal so a repeated Dispose skips it. Any
                    // property or method used after that dereferences null and throws
                    // NullReferenceException.
                    this.sqlUserSetting = null;
                }
            }
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// UserSettingDataModelのコレクション
        /// </summary>
        public Collection<UserSettingDataModel> CollectionUserDataModels
        {
            // These properties pass straight through to the database helper, so each operation
            // below overwrites whatever a caller set here.
            get { return this.sqlUserSetting.CollectionUserDataModel; }
            set { this.sqlUserSetting.CollectionUserDataModel = value; }
        }

        /// <summary>
        /// UserDataModelのコレクション
        /// </summary>
        public Collection<UserDataModel> CollectionAllUserDataModels
        {
            get { return this.sqlUserSetting.CollectionAllUserDataModel; }
            set { this.sqlUserSetting.CollectionAllUserDataModel = value; }
        }

        /// <summary>
        /// UserSettingDataModel
        /// </summary>
        public UserSettingDataModel UserDataModels
        {
            get { return this.sqlUserSetting.UserDataModels; }
            set { this.sqlUserSetting.UserDataModels = value; }
        }
        #endregion

        #region 機能

        /// <summary>
        /// ユーザ一覧の取得
        /// </summary>
        /// <param name="colUserDataModel">コレクション</param>
        /// <returns></returns>
        public int GetUserList(out Collection<UserSettingDataModel> colUserDataModel)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "UserSetting.GetUserList()");

            // Both branches below reassign this value, so the code returned depends only on the
            // row count read after the call.
            int result = (int)AsDBDataManager.RetSqlCommunication.RetValNoUpdate;

            DBConnection.ExecTransCommandCallback etcc =
                new DBConnection.ExecTransCommandCallback(this.sqlUserSetting.UserListExecTrans);
            // Nothing is passed in for the list query. The result is read from the helper's
            // CollectionUserDataModel once the transaction call returns.
            DBConnection.ExecTransCommand(etcc);

            // This allocation is replaced on the next line; the caller receives the helper's own
            // collection.
            colUserDataModel = new Collection<UserSettingDataModel>();
            colUserDataModel = sqlUserSetting.CollectionUserDataModel;
            // An empty list is reported as RetValNoUpdate, the same code as the initial value.
            if (colUserDataModel.Count == 0)
            {
                //データ０件
                result = (int)AsDBDataManager.RetSqlCommunication.RetValNoUpdate;
            }
            else
            {
                //処理成功
                result = (int)AsDBDataManager.RetCommunication.Success;
            }
            return result;
        }


        /// <summary>
        /// ユーザ一覧の取得
        /// </summary>
        /// <param name="colAllUserDataModel">コレクション</param>
        /// <returns></returns>
        public int GetUserList(out Collection<UserDataModel> colAllUserDataModel)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "UserSetting.GetUserList()");

            int result = (int)AsDBDataManager.RetSqlCommunication.RetValNoUpdate;

            DBConnection.ExecTransCommandCallback etcc =
                new DBConnection.ExecTransCommandCallback(this.sqlUserSetting.AllUserListExecTrans);
            // This follows the same pattern as the other overload, but it runs
            // AllUserListExecTrans and reads CollectionAllUserDataModel, which holds UserDataModel
            // items rather than UserSettingDataModel items.
            DBConnection.ExecTransCommand(etcc);

            // Overwritten immediately; the returned collection is the helper's own instance.
            colAllUserDataModel = new Collection<UserDataModel>();

            colAllUserDataModel = sqlUserSetting.CollectionAllUserDataModel;

            // For example, three rows give Success and zero rows give RetValNoUpdate.
            if (colAllUserDataModel.Count == 0)
            {
                //データ０件
                result = (int)AsDBDataManager.RetSqlCommunication.RetValNoUpdate;
            }
            else
            {
                //処理成功
                result = (int)AsDBDataManager.RetCommunication.Success;
            }

            return result;
        }

        /// <summary>
        /// ユーザ情報の追加
        /// </summary>
        /// <returns></returns>
        public int AddUserInfo(UserSettingDataModel userData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "UserSetting.AddUserInfo()");

            //戻り地保存用
            int result = (int)AsDBDataManager.RetSqlCommunication.RetValRepetitionErr;

            // Null is rejected before UserId is rewritten in place on the caller's object, so the
            // caller sees the converted ID after this method returns.
            if (userData == null)
            {
                throw new ArgumentNullException("userData");
            }

            //シングルコーテーションを含んだIDを置換する。
            userData.UserId = DBCommon.ConvertSingleQuote(userData.UserId);

            //ユーザID重複チェック
            RepetitionUserIdCheck(userData);

            //該当データがあれば終了
            if (sqlUserSetting.RepetitionCount > 0)
            {
                //重複エラー
                return result;
            }
            else
            {
                //ユーザデータ代入
                this.UserDataModels = userData;

                // This is reached only when the ID check counted no match. The check and the
                // insert are two separate ExecTransCommand calls.
                try
                {
                    //ユーザ追加処理
                    DBConnection.ExecTransCommandCallback etcc =
                    new DBConnection.ExecTransCommandCallback(this.sqlUserSetting.AddUserDataExecTrans);
                    // AddUserDataExecTrans uses the model stored through UserDataModels just
                    // above. The duplicate check had already stored the same object there.
                    DBConnection.ExecTransCommand(etcc);

                    //正常終了
                    result = (int)AsDBDataManager.RetCommunication.Success;
                }
                catch
                {
                    // Exceptions propagate unchanged, so Success is returned only when the insert
                    // call completes without throwing.
                    throw;
                }

                return result;
            }
        }

        /// <summary>
        /// ユーザ情報の編集
        /// </summary>
        /// <returns></returns>
        public int UpdateUserInfo(UserSettingDataModel userData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "UserSetting.UpdateUserInfo()");

            //戻り値保存用
            int result = (int)AsDBDataManager.RetSqlCommunication.RetValRepetitionErr;

            if (userData == null)
            {
                throw new ArgumentNullException("userData");
            }

            //シングルコーテーションを含んだIDを置換する。
            userData.UserId = DBCommon.ConvertSingleQuote(userData.UserId);

            //ユーザID重複チェック
            RepetitionUserIdCheck(userData);

            //該当データがあれば終了
            if (sqlUserSetting.RepetitionCount > 0)
            {
                // The RetValRepetitionErr initial value is returned here when the ID check counts
                // a match, and no update call is made.
                return result;
            }
            else
            {
                //新パスワードと旧パスワードの比較を行い、比較結果が異なれば、更新日時に現在日時を設定する。
                if (userData.NewPassword != userData.OldPassword)
                {
                    // Local time is stamped on the caller's object only when the two passwords
                    // differ. An unchanged password keeps whatever UpdatePassDateTime the caller
                    // supplied.
                    userData.UpdatePassDateTime = DateTime.Now;
                }

                //ユーザデータ代入
                this.UserDataModels = userData;

                try
                {
                    DBConnection.ExecTransCommandCallback etcc =
                        new DBConnection.ExecTransCommandCallback(this.sqlUserSetting.UpdateUserDataExecTrans);
                    // UpdateUserDataExecTrans works on the model assigned through UserDataModels,
                    // which now carries the converted ID and any new timestamp.
                    DBConnection.ExecTransCommand(etcc);

                    result = (int)AsDBDataManager.RetCommunication.Success;
                }
                catch
                {
                    throw;
                }

                return result;
            }
        }

        /// <summary>
        /// ユーザ情報の削除
        /// </summary>
        public void DeleteUserInfo(Collection<UserSettingDataModel> userData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "UserSetting.DeleteUserInfo()");

            // Only null is rejected. An empty collection is passed on to the helper as it is.
            if (userData == null)
            {
                throw new ArgumentNullException("userData");
            }

            //ユーザデータ代入
            this.sqlUserSetting.CollectionUserDataModel = userData;

            DBConnection.ExecTransCommandCallback etcc =
                new DBConnection.ExecTransCommandCallback(this.sqlUserSetting.DeleteUserDataExecTrans);
            // The method returns nothing, so a failure reaches the caller only as an exception
            // from the transaction call. The supplied collection stays in the helper afterwards,
            // so CollectionUserDataModels returns it until another call replaces it.
            DBConnection.ExecTransCommand(etcc);

        }

        /// <summary>
        /// ユーザ削除チェック
        /// </summary>
        /// <returns></returns>
        public int ConfirmUserInfoUsage(Collection<UserSettingDataModel> deleteUsers)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "UserSetting.ConfirmUserInfoUsage()");

            if (deleteUsers == null)
            {
                throw new ArgumentNullException("userData");
            }

            // This initial value is always overwritten below, so it is never returned.
            int result = (int)AsDBDataManager.RetExceptionMessage.ErrForeignKey;

            //ユーザデータ代入
            this.sqlUserSetting.CollectionUserDataModel = deleteUsers;

            DBConnection.ExecTransCommandCallback etcc =
                new DBConnection.ExecTransCommandCallback(this.sqlUserSetting.ConfirmAutoLogOnCheckExecTrans);
            // ConfirmAutoLogOnCheckExecTrans runs against the collection just stored. The decision
            // below reads RepetitionCount, the same helper property that the user ID check leaves
            // its count in.
            DBConnection.ExecTransCommand(etcc);

            // Any user still referenced for auto-logon blocks the whole delete with
            // ErrDeleteCancel.
            if (sqlUserSetting.RepetitionCount > 0)
            {
                result = (int)AsDBDataManager.RetValmessage.ErrDeleteCancel;

            }
            else
            {
                result = (int)AsDBDataManager.RetCommunication.Success;
            }

            return result;
        }


        /// <summary>
        /// ユーザID重複チェック
        /// </summary>
        private void RepetitionUserIdCheck(UserSettingDataModel userData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Information, "UserSetting.RepetitionUserIdCheck()");

            if (userData == null)
            {
                throw new ArgumentNullException("userData");
            }

            //ユーザデータ代入
            this.UserDataModels = userData;

            // The result is left only in the helper's RepetitionCount, which AddUserInfo and
            // UpdateUserInfo read right after this call. Running the check later than the read
            // would leave a count from an earlier call.
            DBConnection.ExecTransCommandCallback etcc =
                new DBConnection.ExecTransCommandCallback(this.sqlUserSetting.RepetitionUserIdCheckExecTrans);
            DBConnection.ExecTransCommand(etcc);

        }

        #endregion 機能
    }
}
