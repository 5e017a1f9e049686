/*
 * Reads and writes the full set of level names through a short-lived SqlLevelSetting per call.
 * Each method creates one in a using block, places any input on it and passes one of its methods
 * as a callback to DBConnection.ExecTransCommand. It then reads the outcome back from that same
 * instance. No state is kept between calls, so GetLevelSetting and UpdateLevelSetting can be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
	/// <summary>
	/// レベル名称変更画面ビジネスクラス。
	/// </summary>
	public class LevelSetting
	{
		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LevelSetting()
		{
		}
		#endregion コンストラクタ
		
		#region パブリックメソッド
		/// <summary>
		/// レベル名称情報一覧取得
		/// </summary>
		/// <param name="levelDateDictionary">対象レベル名称一覧ディクショナリー</param>
		/// <returns>取得結果</returns>
		/// <remarks>
		/// 機能の概要:
		/// 　全てのレベル名称情報を取得し、<paramref name="levelDateDictionary"/>に格納し、成否結果を返却する。
		///
		/// 戻り値を返却する。
		/// 成功 ：0
		/// 失敗 : 1
		/// 
		///【ビジネスロジック】
		/// 1. レベル名称情報設定「SqlLevelSetting」を生成
		/// 2. 「SqlLevelSetting.GetLevelSettingExecTrans」をコールバック関数で「DBConnection.ExecTransCommand」に送信し、レベル名称情報の検索を実行
		/// 3. 対象レベル名称一覧ディクショナリーに レベル名称情報を格納
		/// 4. 対象レベル名称一覧ディクショナリーの件数0の場合は、「1：失敗」を戻す
		/// 5. 「 0：成功」を戻す
		/// </remarks>
		public int GetLevelSetting(out Dictionary<int, LevelSettingModel> levelDateDictionary)
		{
			APLog.Print("TRACE", APLog.LogLevel.Trace, "LevelSetting.GetLevelSetting()");

			// SqlLevelSette設定
			using (SqlLevelSetting sqlLevelSetting = new SqlLevelSetting())
			{
				// レベル名称情報取得を実行
				DBConnection.ExecTransCommandCallback callbackGetLevelSetting = sqlLevelSetting.GetLevelSettingExecTrans;
				// ExecTransCommand receives only the callback, so the result is read from the
				// instance's LevelSettingDictionary afterwards rather than returned here.
				DBConnection.ExecTransCommand(callbackGetLevelSetting);

				// プロパティへの返却
				levelDateDictionary = sqlLevelSetting.LevelSettingDictionary;

				// 判定
				if (sqlLevelSetting.LevelSettingDictionary.Count == 0)
				{
					// An empty search gives 1, but the empty dictionary is still handed back
					// through the out parameter. Returning from inside the using block still
					// disposes the instance.
					return 1;
				}

				return 0;
			}

		}

		/// <summary>
		/// レベル名称情報一覧更新
		/// </summary>
		/// <param name="levelDateDictionary">対象レベル名称一覧ディクショナリー</param>
		/// <remarks>
		///【ビジネスロジック】
		/// 1. レベル名称情報設定「SqlLevelSetting」を生成
		/// 2. 「SqlLevelSetting.UpdateLevelSettingExecTrans」をコールバック関数で「SqlLevelSetting.LevelSettingDictionary」を含め「DBConnection.ExecTransCommand」に送信し、レベル名称情報の更新を実行
		/// </remarks>
		public void UpdateLevelSetting(Dictionary<int, LevelSettingModel> levelDateDictionary)
		{
			APLog.Print("TRACE", APLog.LogLevel.Trace, "LevelSetting.UpdateLevelSetting()");

			// 引数(levelDateDictionary)の検査
			if (levelDateDictionary == null)
			{
				throw new ArgumentNullException("levelDateDictionary");
			}

			// SqlLevelSette設定
			using (SqlLevelSetting sqlLevelSetting = new SqlLevelSetting())
			{
				// The input must be on the instance before the callback is passed, because
				// ExecTransCommand receives nothing but the callback.
				sqlLevelSetting.LevelSettingDictionary = levelDateDictionary;
				// レベル名称情報更新を実行
				DBConnection.ExecTransCommandCallback callbackGetLevelSetting = sqlLevelSetting.UpdateLevelSettingExecTrans;
				DBConnection.ExecTransCommand(callbackGetLevelSetting);

			}
		}
		#endregion パブリックメソッド
	}
}
