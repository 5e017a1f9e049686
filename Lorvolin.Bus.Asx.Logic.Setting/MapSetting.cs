/*
 * Exposes map setting reads and writes by delegating each operation to a SqlMapSetting instance
 * held in _sqlMapSetting. Each method loads its input into that instance and wraps one of its
 * methods in a DBConnection.ExecTransCommandCallback. It runs that callback through
 * DBConnection.ExecTransCommand and then reads the result back from the same instance, so inputs
 * must be set before the call and results read after it. Every method except GetMapSetting first
 * replaces _sqlMapSetting with a new instance. Dispose releases whichever instance is current.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;


namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// マップ情報を操作するクラスです
    /// </summary>
    public class MapSetting : IDisposable
    {
        #region variable

        /// <summary>
        /// Holds both the input and the output of one database operation. Every method except
        /// GetMapSetting replaces it on each call; GetMapSetting uses whatever instance is current.
        /// </summary>
        SqlMapSetting _sqlMapSetting;

        #endregion

        #region structor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MapSetting()
        {
            // GetMapSetting depends on this instance, because it does not create one of its own.
            this._sqlMapSetting = new SqlMapSetting();
        }

        #endregion

        #region method

        /// <summary>
        /// マップ情報取得を行います
        /// </summary>
        /// <param name="mapData">取得したマップ情報</param>
        public int GetMapSetting(out Collection<MapSettingModel> mapData)
        {
            APLog.Print("TRACE",
                APLog.LogLevel.Information, "MapSetting.GetMapSetting()");

            // The callback is bound to the current _sqlMapSetting, so the rows it loads land in
            // the MapSettingCollection that is read right after.
            DBConnection.ExecTransCommandCallback etcc =
                new DBConnection.ExecTransCommandCallback(this._sqlMapSetting.GetMapSettingExecTrans);
            DBConnection.ExecTransCommand(etcc);

            // mapData is assigned before the count check, so when no rows are found the caller
            // still receives the empty collection along with RetValNoLine.
            mapData = this._sqlMapSetting.MapSettingCollection;

            // An empty result gives RetValNoLine, while one or more rows give Success.
            if (this._sqlMapSetting.MapSettingCollection.Count == 0)
            {
                return (int)AsDBDataManager.RetErrMessage.RetValNoLine;
            }

            return (int)AsDBDataManager.RetCommunication.Success;
        }

        /// <summary>
        /// マップ情報登録を行います
        /// </summary>
        /// <param name="mapData">登録を行うマップ情報</param>
        public int AddMapSetting(MapSettingModel mapData)
        {
            APLog.Print("TRACE",
                APLog.LogLevel.Information, "MapSetting.AddMapSetting()");

            if (mapData == null)
            {
                throw new ArgumentNullException("mapDate");
            }

            // A fresh instance is used so that models added during earlier calls are not carried
            // into this insert.
            this._sqlMapSetting = new SqlMapSetting();
            this._sqlMapSetting.MapSettingCollection.Add(mapData);
            DBConnection.ExecTransCommandCallback etcc =
                new DBConnection.ExecTransCommandCallback(this._sqlMapSetting.AddMapSettingInfo);
            DBConnection.ExecTransCommand(etcc);

            // Whatever AddMapSettingInfo left in DataConfirmation is returned as is, without being
            // mapped to another code.
            return this._sqlMapSetting.DataConfirmation;
        }

        /// <summary>
        /// マップ画像取得を行います
        /// </summary>
        /// <param name="mapSeq">マップシーケンス</param>
        public int GetMapImage(int mapSeq, out byte[] image)
        {
            APLog.Print("TRACE",
                APLog.LogLevel.Information, "MapSetting.GetMapImage()");

            // Sequences start at 1. For example, 0 or -5 throws here, while 1 goes on to the
            // query.
            if (mapSeq < 1)
            {
                throw new ArgumentException("パラメータのマップシーケンスの値が" + mapSeq);
            }

            this._sqlMapSetting = new SqlMapSetting();
            // Only this one sequence is placed in MapSeqCollection for GetMapImageInfo to look up.
            this._sqlMapSetting.MapSeqCollection.Add(mapSeq);

            DBConnection.ExecTransCommandCallback etcc =
                new DBConnection.ExecTransCommandCallback(this._sqlMapSetting.GetMapImageInfo);
            DBConnection.ExecTransCommand(etcc);

            // A null array gives RetValNoUpdate, and any non-null array, even an empty one, gives
            // Success.
            image = this._sqlMapSetting.GetImageArray();

            if (image != null)
            {
                return (int)AsDBDataManager.RetCommunication.Success;
            }

            return (int)AsDBDataManager.RetSqlCommunication.RetValNoUpdate;
        }

        /// <summary>
        /// マップ更新を行います
        /// </summary>
        /// <param name="mapData">更新を行うマップ情報</param>
        public int UpdateMapSetting(MapSettingModel mapData)
        {
            APLog.Print("TRACE",
                APLog.LogLevel.Information, "MapSetting.UpdateMapSetting()");

            if (mapData == null)
            {
                throw new ArgumentNullException("mapDate");
            }

            // A fresh instance keeps models from earlier calls out of this update.
            this._sqlMapSetting = new SqlMapSetting();
            this._sqlMapSetting.MapSettingCollection.Add(mapData);
            DBConnection.ExecTransCommandCallback etcc =
                new DBConnection.ExecTransCommandCallback(this._sqlMapSetting.UpdateMapSettingInfo);
            DBConnection.ExecTransCommand(etcc);

            // DataConfirmation as set by UpdateMapSettingInfo is returned unchanged.
            return this._sqlMapSetting.DataConfirmation;
        }

        /// <summary>
        /// マップ情報整合性確認を行います
        /// </summary>
        /// <param name="mapSeq">確認を行うマップのマップシーケンス</param>
        public int ConfirmMapArangeUsage(Collection<int> mapSeq)
        {
            APLog.Print("TRACE",
                APLog.LogLevel.Information, "MapSetting.ConfirmMapArangeUsage()");

            if (mapSeq == null)
            {
                throw new ArgumentNullException("mapSeq");
            }

            // An empty collection is rejected before any database work. For example, Count 0
            // throws, while Count 1 proceeds.
            if (mapSeq.Count == 0)
            {
                throw new ArgumentException("マップシーケンスコレクションの要素数が" + mapSeq.Count);
            }

            this._sqlMapSetting = new SqlMapSetting();
            // The caller's collection is assigned as a whole instead of being added item by item
            // as in GetMapImage.
            this._sqlMapSetting.MapSeqCollection = mapSeq;

            DBConnection.ExecTransCommandCallback etcc =
                new DBConnection.ExecTransCommandCallback(this._sqlMapSetting.ConfirmMapArangeInfo);
            DBConnection.ExecTransCommand(etcc);

            // DataConfirmation as set by ConfirmMapArangeInfo is returned unchanged.
            return this._sqlMapSetting.DataConfirmation;
        }

        /// <summary>
        /// マップ情報の削除を行います
        /// </summary>
        /// <param name="mapSeq">削除を行うマップのマップシーケンス</param>
        public void DeleteMapSetting(Collection<int> mapSeq)
        {
            APLog.Print("TRACE",
                APLog.LogLevel.Information, "MapSetting.DeleteMapSetting()");

            if (mapSeq == null)
            {
                throw new ArgumentNullException("mapSeq");
            }

            if (mapSeq.Count == 0)
            {
                throw new ArgumentException("マップシーケンスコレクションの要素数が" + mapSeq.Count);
            }

            this._sqlMapSetting = new SqlMapSetting();
            // The whole collection is passed as the list of sequences for DeleteMapSettingInfo to
            // remove.
            this._sqlMapSetting.MapSeqCollection = mapSeq;

            DBConnection.ExecTransCommandCallback etcc =
                new DBConnection.ExecTransCommandCallback(this._sqlMapSetting.DeleteMapSettingInfo);
            // Nothing is read back after the call, so this method gives the caller no status code.
            DBConnection.ExecTransCommand(etcc);
        }

        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// 使用したリソースを開放する
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Finalization is suppressed because Dispose(bool) has already released the owned
            // instance.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースを開放する
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The managed SqlMapSetting is released only on the path that comes from Dispose().
            if (disposing)
            {
                if (this._sqlMapSetting != null)
                {
                    this._sqlMapSetting.Dispose();
                    // Clearing the field makes a second Dispose do nothing. GetMapSetting must not
                    // be called after this, because it uses the field without creating a new
                    // instance.
                    this._sqlMapSetting = null;
                }
            }
        }

        #endregion
    }
}
