/*
 * Manages the list of sequences and their checks through one SqlSequenceSetting, created in the
 * constructor and shared by every method. Each operation writes its input (a model, a collection
 * or a screen number) onto that shared instance, passes one of its methods as a callback to
 * DBConnection.ExecTransCommand, then reads result properties back. Add and update first run a
 * duplicate-name check, whose RepetitionCount decides whether the write runs at all. Inputs and
 * results stay on the shared instance between calls, so later calls and the
 * CollectionSequenceSettingModels property see what earlier calls left there.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
	/// <summary>
	/// 順序設定画面ビジネスクラス。
	/// </summary>
	public class SequenceSetting : IDisposable
	{
		#region フィールド
		/// <summary>
		/// Shared by all methods and set to null by Dispose. After that, the property and the
		/// operations fail with a NullReferenceException when they reach it.
		/// </summary>
		private SqlSequenceSetting _sqlSequenceSetting = null;
		#endregion フィールド

		#region プロパティ
		/// <summary>
		/// 対象順序情報プロパティの取得・設定。
		/// </summary>
		public Collection<SequenceSettingModel> CollectionSequenceSettingModels {
			// Passes straight through to the shared instance. After GetSequenceList,
			// DeleteSequenceInfo or ConfirmSystemSettingSequenceInfoUsage, it holds the collection
			// that call left there.
			get { return _sqlSequenceSetting.CollectionSequenceSettingModels; }
			set { _sqlSequenceSetting.CollectionSequenceSettingModels = value; }
		}
		#endregion プロパティ

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SequenceSetting()
		{
			_sqlSequenceSetting = new SqlSequenceSetting();
		}
		#endregion コンストラクタ

		#region パブリックメソッド
		/// <summary>
		/// 【IDisposable.Dispose実装】インスタンス破棄
		/// </summary>
		/// <returns>無し</returns>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// インスタンスの破棄
		/// </summary>
		/// <param name="disposing">実破棄フラグ(true:実破棄)</param>
		/// <returns>無し</returns>
		/// <remarks>
		/// このクラスがsealedクラスである場合、メソッドは privateである必要があります。
		/// </remarks>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_sqlSequenceSetting != null)
				{
					// Setting the field to null after disposing makes a second Dispose call a
					// no-op.
					_sqlSequenceSetting.Dispose();
					_sqlSequenceSetting = null;
				}
			}
		}

		/// <summary>
		/// 順序情報リスト取得
		/// </summary>
		/// <param name="sequenceList">順序情報リスト</param>
		/// <returns>取得結果</returns>
		/// <remarks>
		/// 機能の概要:
		/// 　全ての順序情報を取得し、<paramref name="sequenceList"/>に格納し、成否結果を返却する。
		/// 
		/// 戻り値を返却する。
		/// 成功 ：0
		/// 対象データなし: 1
		/// 
		///【ビジネスロジック】
		/// 1. 「SqlSequenceSetting」の「SequenceListExecTrans」メソッドをコールバック関数に設定する
		/// 2. 「DBConnection」の「ExecTransCommand」メソッドにコールバック関数をセットしコール
		/// 3. 「SqlSequenceSetting」の「CollectionSequenceSettingModels」プロパティを「sequenceList」へ格納
		/// 4. 0件の場合「1：対象データなし」を戻す
		/// 5. 「0：正常終了」を戻す
		/// </remarks>
		public int GetSequenceList(out Collection<SequenceSettingModel> sequenceList)
		{
			APLog.Print("TRACE", APLog.LogLevel.Trace, "SequenceSetting.GetSequenceList()");

			// 順序リスト取得を実行
			DBConnection.ExecTransCommandCallback callbackSequenceList = _sqlSequenceSetting.SequenceListExecTrans;
			DBConnection.ExecTransCommand(callbackSequenceList);

			// 順序リスト取得結果の判定＋プロパティの返却
			sequenceList = _sqlSequenceSetting.CollectionSequenceSettingModels;
			if (sequenceList.Count == 0)
			{
				return 1;
			}

			return 0;
		}

		/// <summary>
		/// 順序情報リスト追加
		/// </summary>
		/// <param name="sequenceData">順序情報リスト</param>
		/// <returns>追加結果</returns>
		/// <remarks>
		///【ビジネスロジック】
		/// 1. 重複する順序情報の数を取得
		/// 2. 対象順序情報の追加
		/// </remarks>
		public int AddSequenceInfo(SequenceSettingModel sequenceData)
		{
			APLog.Print("TRACE", APLog.LogLevel.Trace, "SequenceSetting.AddSequenceInfo()");

			// 引数(sequenceData)の検査
			if (sequenceData == null)
			{
				throw new ArgumentNullException("sequenceData");
			}

			// Starts as 2 so the early return for a duplicate name needs no further assignment.
			// For example, RepetitionCount 1 returns 2 without adding, while RepetitionCount 0
			// goes on and returns 0.
			int result = 2;     // [2:順序情報登録不可]として初期化

			// 重複する順序名のチェック
			RepetitionSequenceNameCheck(sequenceData);
			
			// 重複する順序名のチェック判定
			if (_sqlSequenceSetting.RepetitionCount > 0)
			{
				return result;
			}

			result = 0;     // [0:順序情報登録可能]として初期化

			// 順序データ追加処理を実行
			DBConnection.ExecTransCommandCallback callbackSequenceDataAdd = _sqlSequenceSetting.AddSequenceDataExecTrans;
			DBConnection.ExecTransCommand(callbackSequenceDataAdd);

			return result;
		}

		/// <summary>
		/// 順序情報リスト更新
		/// </summary>
		/// <param name="sequenceData">順序情報リスト</param>
		/// <returns>更新結果</returns>
		/// <remarks>
		/// 【ビジネスロジック】
		/// 1. 重複する名称のチェック
		/// 2. DB 更新処理
		/// 	１：SqlSequenceSetting.UpdateSequenceDataExecTrans();を実行する
		/// </remarks>
		public int UpdateSequenceInfo(SequenceSettingModel sequenceData)
		{
			APLog.Print("TRACE", APLog.LogLevel.Trace, "SequenceSetting.UpdateSequenceInfo()");

			// 引数(sequenceData)の検査
			if (sequenceData == null)
			{
				throw new ArgumentNullException("sequenceData");
			}

			int result = 2;     // [2:順序情報更新不可]として初期化

			// 重複する順序名のチェック
			RepetitionSequenceNameCheck(sequenceData);

			// 重複する順序名のチェック判定
			if (_sqlSequenceSetting.RepetitionCount > 0)
			{
				return result;
			}

			result = 0;     // [0:順序情報更新可能]として初期化

			// 順序データ更新処理を実行
			DBConnection.ExecTransCommandCallback callbackSequenceDataUpdate = _sqlSequenceSetting.UpdateSequenceDataExecTrans;
			DBConnection.ExecTransCommand(callbackSequenceDataUpdate);

			return result;
		}

		/// <summary>
		/// 順序情報リスト削除
		/// </summary>
		/// <param name="sequenceData">順序情報リスト</param>
		/// <remarks>
		///【ビジネスロジック】
		/// 1. 対象順序情報の削除
		/// </remarks>
		public void DeleteSequenceInfo(Collection<SequenceSettingModel> sequenceData)
		{
			APLog.Print("TRACE", APLog.LogLevel.Trace, "SequenceSetting.DeleteSequenceInfo()");

			// 引数(sequenceData)の検査
			if (sequenceData == null)
			{
				throw new ArgumentNullException("sequenceData");
			}

			// 削除処理に使用する順序データを設定
			_sqlSequenceSetting.CollectionSequenceSettingModels = sequenceData;
			
			// 順序データ削除を実行
			DBConnection.ExecTransCommandCallback callbackSequenceDataDelete = _sqlSequenceSetting.DeleteSequenceDataExecTrans;
			DBConnection.ExecTransCommand(callbackSequenceDataDelete);
		}

		/// <summary>
		/// 対象画面順序なし グループ情報リスト取得
		/// </summary>
		/// <param name="screenCount">対象画面ID</param>
		/// <param name="groupList">グループ情報リスト</param>
		/// <returns>取得結果</returns>
		/// <remarks>
		///【ビジネスロジック】
		/// 1. 対象画面順序なしグループ情報の検索
		/// 2. 対象画面順序なしグループ情報の取得
		/// </remarks>
		public int GetSequenceSettingGroupList(SettingScreenCount screenCount, out Collection<GroupSettingModel> groupList)
		{
			APLog.Print("TRACE", APLog.LogLevel.Trace, "SequenceSetting.GetSequenceSettingGroupList()");

			// 引数(screenCount、groupList)の検査
			if (screenCount == SettingScreenCount.ScreenError)
			{
				// Only ScreenError is rejected; any other enum value is stored as its int value in
				// ScreenCount below.
				throw new ArgumentNullException("screenCount/groupList");
			}

			// 対象画面IDを設定
			_sqlSequenceSetting.ScreenCount = (int)screenCount;

			// グループ情報リスト取得を実行
			DBConnection.ExecTransCommandCallback callbackGroupList = _sqlSequenceSetting.GroupListExecTrans;
			DBConnection.ExecTransCommand(callbackGroupList);

			// 対象画面順序なしグループ情報の判定＋プロパティ返却
			groupList = _sqlSequenceSetting.CollectionGroupSettingModels;
			// An empty group list gives 1, otherwise 0. The list is handed out in both cases.
			if (groupList.Count == 0)
			{
				return 1;
			}

			return 0;
		}

		/// <summary>
		/// システム順序情報リストの使用中チェック
		/// </summary>
		/// <param name="sequenceData">順序情報リスト</param>
		/// <returns>取得結果</returns>
		/// <remarks>
		///【ビジネスロジック】
		/// 1. 使用中チェック
		/// </remarks>
		public int ConfirmSystemSettingSequenceInfoUsage(Collection<SequenceSettingModel> sequenceData)
		{
			APLog.Print("TRACE", APLog.LogLevel.Trace, "SequenceSetting.ConfirmSequenceInfo()");

			// 引数(sequenceData)の検査
			if (sequenceData == null)
			{
				throw new ArgumentNullException("sequenceData");
			}

			// 検索に使用する順序情報を設定
			_sqlSequenceSetting.CollectionSequenceSettingModels = sequenceData;

			// システム順序情報リストの使用中チェック処理を実行
			DBConnection.ExecTransCommandCallback callbackConfirmSequenceData = _sqlSequenceSetting.ConfirmSequenceDataExecTrans;
			DBConnection.ExecTransCommand(callbackConfirmSequenceData);

			// A ConfirmSequenceCount of 0 maps to 0, and any other count, for example 3, maps to
			// 1.
			if (_sqlSequenceSetting.ConfirmSequenceCount == 0)
			{
				return 0;
			}

			return 1;
		}
		#endregion パブリックメソッド

		#region プライベートメソッド
		/// <summary>
		/// 重複する順序のチェック
		/// </summary>
		/// <param name="sequenceData">順序情報リスト</param>
		/// <remarks>
		/// 【ビジネスロジック】
		/// 1. SqlSequenceSettingの重複する順序名のチェック処理を実行する
		/// </remarks>
		private void RepetitionSequenceNameCheck(SequenceSettingModel sequenceData)
		{
			APLog.Print("TRACE", APLog.LogLevel.Trace, "SequenceSetting.RepetitionSequenceNameCheck()");

			// 引数(sequenceData)の検査
			if (sequenceData == null)
			{
				throw new ArgumentNullException("sequenceData");
			}

			// 検索に使用する順序情報を設定
			_sqlSequenceSetting.SequenceSettingModels = sequenceData;

			// 重複する順序名のチェック処理を実行
			DBConnection.ExecTransCommandCallback callbackRepetitionSequenceNameCheck = _sqlSequenceSetting.RepetitionSequenceNameCheckExecTrans;
			DBConnection.ExecTransCommand(callbackRepetitionSequenceNameCheck);
		}
		#endregion プライベートメソッド
	}
}
