/*
 * Reads map records and single map images from the database through one SqlMapMonitorInfo
 * instance, which holds both the query callbacks and their results. Each public method hands a
 * callback of that instance to DBConnection.ExecTransCommand. It then checks the state the
 * callback left on the instance to choose between RetValue.DBRetOk and RetValue.DBWithNoData.
 * Exceptions from the database layer pass to the caller unchanged. Dispose releases the instance
 * and sets it to null, so no method may be called afterwards.
 */
using System;
using System.IO;

using System.Collections.ObjectModel;


using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// マップモニタ情報取得クラス
    /// </summary>
    public class MapMonitorInfo : IMapMonitor
    {
        #region メンバ変数
        /// <summary>
        /// マップ情報SQLアクセスクラス
        /// </summary>
        private SqlMapMonitorInfo sqlMap = new SqlMapMonitorInfo();

        /// <summary>
        /// マップ情報モデル
        /// </summary>
        public Collection<MapMonitorInfoModel> MapMonitorInfoModels
        {
            // Returns the instance's own collection, so it shows the rows of the most recent
            // GetMapList call.
            get { return sqlMap.MapMonitorInfoModels; }
        }
        #endregion

        #region 機能
        #region IMapMonitor メンバ

        /// <summary>
        /// マップ情報取得処理
        /// </summary>
        /// <param name="mapData">マップ情報モデル</param>
        /// <returns>0:正常</returns>
        public int GetMapList(out Collection<MapMonitorInfoModel> mapData)
        {
            APLog.Print("AsDB", APLog.LogLevel.Trace, "MapMonitorInfo.GetMapList()");

            int retVal = (int)RetValue.ExceptionErr;
            mapData = new Collection<MapMonitorInfoModel>();

            try
            {
                //DB情報の取得
                DBConnection.ExecTransCommandCallback libCallback = new DBConnection.ExecTransCommandCallback(sqlMap.MapInfoExecTrans);
                DBConnection.ExecTransCommand(libCallback);

                // With zero rows, mapData stays the empty collection created above and the result
                // is 1 (DBWithNoData). With one or more rows, the result is 0 and mapData is the
                // same collection the MapMonitorInfoModels property exposes.
                if (((Collection<MapMonitorInfoModel>)sqlMap.MapMonitorInfoModels).Count > 0)
                {
                    // 取得件数が1件以上ならば戻り値に正常を設定する
                    retVal = (int)RetValue.DBRetOk;
                    mapData = (Collection<MapMonitorInfoModel>)sqlMap.MapMonitorInfoModels;
                }
                else
                {
                    // 取得件数が0件ならば戻り値に0件を設定する
                    retVal = (int)RetValue.DBWithNoData;
                }
            }
            catch
            {
                throw;
            }

            return retVal;
        }


		/// <summary>
		/// マップ画像取得処理
		/// </summary>
		/// <param name="sequenceSeq">対象シーケンスシーケンス</param>
		/// <param name="mapImage">出力データ格納域マップ画像情報モデル</param>
		/// <returns>結果</returns>
		public int GetMapImage(int sequenceSeq, out MemoryStream mapImage)
		{
			APLog.Print("AsDB", APLog.LogLevel.Trace, "MapMonitorInfo.GetMapImage()");

			// 戻り値の初期化
			int retVal = (int)RetValue.ExceptionErr;
			mapImage = new MemoryStream();
			// 取得対象のマップ画像情報
			sqlMap.DataMapMonitorInfo.MapSequence = sequenceSeq;
			// The sequence number is stored on the shared model before this block because the
			// image callback reads it from there. A null image after the call means no image was
			// found for that sequence.
			try
			{
				//DB情報の取得
				DBConnection.ExecTransCommandCallback libCallback = new DBConnection.ExecTransCommandCallback(sqlMap.MapImageExecTrans);
				DBConnection.ExecTransCommand(libCallback);

				// マップ画像の取得確認
				if (sqlMap.DataMapMonitorInfo.MapImage != null)
				{
					// マップ画像が取得できていれば
					mapImage = (MemoryStream)sqlMap.DataMapMonitorInfo.MapImage;
					retVal = (int)RetValue.DBRetOk;
				}
				else
				{
					// マップ画像が取得できなければ
					retVal = (int)RetValue.DBWithNoData;
				}
			}
			catch
			{
				throw;
			}

			return retVal;
		}
        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// オブジェクトが不要になったときのファイナライズ処理
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// アンマネージリソースの解放なファイナライズ処理
        /// </summary>
        /// <param name="disposing">Dispose()メソッド経由の呼び出しはtrue</param>
        protected virtual void Dispose(bool disposing)
        {
            // マネージリソースの解放
            if (disposing)
            {
                // The null check makes a second Dispose call do nothing.
                if (sqlMap != null)
                {
                    sqlMap.Dispose(); // sqlMapはマネージリソースなので明示的に解放する
                    sqlMap = null;
                }
            }
        }
        #endregion
        #endregion
    }
}
