/*
 * Reads, adds, updates, checks and deletes group settings by routing each request through a
 * SqlGroupSetting object and DBConnection.ExecTransCommand. Each public method checks its argument
 * and loads its input into the SqlGroupSetting held in one field. It then passes one of that
 * object's methods to ExecTransCommand as a callback and, once the call returns, reads the outcome
 * back from the same object. Every method except GetGroupSetting first replaces the field with a
 * new SqlGroupSetting; GetGroupSetting uses whichever instance is current. Dispose releases the
 * current instance and clears the field.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// グループ設定クラス
    /// </summary>
    public class GroupSetting:IDisposable
    {
        /// <summary>
        /// Carries input into each database callback and its results back out; whatever instance
        /// sits here is the one the next GetGroupSetting call runs against.
        /// </summary>
        SqlGroupSetting _sqlGroupSetting;

        /// <summary>
        /// GroupSetting初期化
        /// </summary>
        public GroupSetting()
        {
            // Created here so that GetGroupSetting, which never creates its own instance, has one
            // to use even when it is the first method called.
            _sqlGroupSetting=new SqlGroupSetting();
        }

        /// <summary>
        /// グループ設定情報一覧取得するメソッド
        /// </summary>
        /// <param name="groupData">グループデータ</param>  
        /// <returns>結果(正常:0,異常(データ取得不可):1)</returns>   
        public int GetGroupSetting(
                                        out Collection<GroupSettingModel> groupData
                                    )
        {
            APLog.Print("TRACE", APLog.LogLevel.Info, "GroupSetting.GetGroupSetting()");
            
            // The delegate is bound to the current instance, so whatever the callback stores lands
            // on the same object whose GroupSettingCollection is read after ExecTransCommand
            // returns.
            DBConnection.ExecTransCommandCallback execTransCommandCallback
                                                 = 
                                new DBConnection.ExecTransCommandCallback(_sqlGroupSetting.GetGroupSettingExecTrans);
            DBConnection.ExecTransCommand(execTransCommandCallback);

            // The out value is assigned before the count check, so the caller gets the collection
            // even when the method returns 1.
            groupData=_sqlGroupSetting.GroupSettingCollection;

            // An empty result is reported through the return code, not an exception: zero entries
            // gives 1, and three entries gives 0.
            if (_sqlGroupSetting.GroupSettingCollection.Count == 0)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// グループ設定情報を追加する
        /// </summary>
        /// <param name="groupData">グループデータ</param>  
        /// <returns>結果(データ存在なし:0,正常:1,データのあり:2,不正:3)</returns>   
        public int AddGroupSetting(GroupSettingModel groupData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Info, "GroupSetting.AddGroupSetting()");

            if (null == groupData)
            {
                throw new ArgumentNullException("groupData");
            }

            // A fresh instance per call keeps models added by earlier calls out of
            // GroupSettingCollection, so the callback sees only this one model.
            _sqlGroupSetting = new SqlGroupSetting();
            _sqlGroupSetting.GroupSettingCollection.Add(groupData);

            DBConnection.ExecTransCommandCallback execTransCommandCallback
                                                 =
                                new DBConnection.ExecTransCommandCallback(_sqlGroupSetting.AddGroupSettingInfo);
            DBConnection.ExecTransCommand(execTransCommandCallback);

            // DataConfirmation is returned exactly as the callback left it; no mapping or checking
            // of the code happens here.
            return _sqlGroupSetting.DataConfirmation;
            
        }

        /// <summary>
        /// グループ設定シーケンスの存在要チック
        /// </summary>
        /// <param name="cameraGroupSeq">カメラグループシーケンス</param>
        /// <returns>結果(データなし:0,正常:1,データのあり:2,不正:3)</returns>
        public int ConfirmSequenceUsage(Collection<int> cameraGroupSeq)
        {
            APLog.Print("TRACE", APLog.LogLevel.Info, "GroupSetting.ConfirmSequenceUsage()");

            // Null and empty collections are both rejected before any database work, so the
            // callback always receives at least one sequence.
            if (null == cameraGroupSeq)
            {
                throw new ArgumentNullException("cameraGroupSeq");
            }
            else if (cameraGroupSeq.Count == 0)
            {
                throw new ArgumentException("CameraGroupSeqCollection");
            }
            
            _sqlGroupSetting = new SqlGroupSetting();
            // The sequences are stored on the new instance so that ConfirmSequenceInfo can read
            // them when ExecTransCommand invokes it.
            _sqlGroupSetting.CameraGroupSeqCollection = cameraGroupSeq;

            DBConnection.ExecTransCommandCallback execTransCommandCallback
                                                 =
                                new DBConnection.ExecTransCommandCallback(_sqlGroupSetting.ConfirmSequenceInfo);
            DBConnection.ExecTransCommand(execTransCommandCallback);

            return _sqlGroupSetting.DataConfirmation;
        }

        /// <summary>
        /// グループ設定情報更新
        /// </summary>
        /// <param name="groupData">グループデータ</param>
        /// <returns>結果(データ存在なし:0,正常:1,データあり:2,不正:3)</returns>
        public int UpdateGroupSetting(GroupSettingModel groupData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Info, "GroupSetting.UpdateGroupSetting()");

            if (null == groupData)
            {
                throw new ArgumentNullException("groupData");
            }
            
            // Follows the same steps as AddGroupSetting and differs only in the callback bound
            // below.
            _sqlGroupSetting = new SqlGroupSetting();
            _sqlGroupSetting.GroupSettingCollection.Add(groupData);

            DBConnection.ExecTransCommandCallback execTransCommandCallback
                                                 =
                                new DBConnection.ExecTransCommandCallback(_sqlGroupSetting.UpdateGroupSettingInfo);
            DBConnection.ExecTransCommand(execTransCommandCallback);

            return _sqlGroupSetting.DataConfirmation;

        }

        /// <summary>
        /// システム設定情報存在要チックと旧UIのカメサーチャ情報のカメラグループシーケンス使用チック処理
        /// </summary>
        /// <param name="cameraGroupSeq">カメラグループシーケンス</param>
        /// <returns>結果(データなし:0,正常:1,データのあり:2,不正:3)</returns>
        public int ConfirmSystemSettingAndUserUsage(Collection<int> cameraGroupSeq)
        {
            APLog.Print("TRACE", APLog.LogLevel.Info, "GroupSetting.ConfirmSystemSettingAndUserUsage()");
            
            // Same guard as ConfirmSequenceUsage: a null collection throws ArgumentNullException
            // and an empty one throws ArgumentException.
            if (null == cameraGroupSeq)
            {
                throw new ArgumentNullException("cameraGroupSeq");
            }
            else if (cameraGroupSeq.Count == 0)
            {
                throw new ArgumentException("CameraGroupSeqCollection");
            }
            
            _sqlGroupSetting = new SqlGroupSetting();
            _sqlGroupSetting.CameraGroupSeqCollection = cameraGroupSeq;

            DBConnection.ExecTransCommandCallback execTransCommandCallback
                                                 =
                                new DBConnection.ExecTransCommandCallback(_sqlGroupSetting.ConfirmSystemSettingAndUserInfo);
            DBConnection.ExecTransCommand(execTransCommandCallback);

            return _sqlGroupSetting.DataConfirmation;
        }

        /// <summary>
        /// グループ設定情報削除
        /// </summary>
        /// <param name="cameraGroupSeq">カメラグループシーケンス</param>  
        public void DeleteGroupSetting(Collection<int> cameraGroupSeq)
        {
            APLog.Print("TRACE", APLog.LogLevel.Info, "GroupSetting.DeleteGroupSetting()");
            
            if (null == cameraGroupSeq)
            {
                throw new ArgumentNullException("cameraGroupSeq");
            }
            else if (cameraGroupSeq.Count == 0)
            {
                // The empty check comes after the null check, so Count is only read on a non-null
                // collection.
                throw new ArgumentException("CameraGroupSeqCollection");
            }

            _sqlGroupSetting = new SqlGroupSetting();
            _sqlGroupSetting.CameraGroupSeqCollection = cameraGroupSeq;

            // Unlike the other methods, nothing is read back from the instance after this call, so
            // the caller gets no result code.
            DBConnection.ExecTransCommandCallback execTransCommandCallback
                                                 =
                                new DBConnection.ExecTransCommandCallback(_sqlGroupSetting.DeleteGroupSettingInfo);
            DBConnection.ExecTransCommand(execTransCommandCallback);

        }

        /// <summary>
        /// Dispose処理
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Called after the managed instance has been released, so the runtime skips
            // finalization for this object.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Resources are released only on the disposing path; clearing the field afterwards
            // makes a second Dispose call a no-op.
            if (disposing && _sqlGroupSetting != null)
            {
                _sqlGroupSetting.Dispose();
                _sqlGroupSetting =null;
            }
        }
    }

}
