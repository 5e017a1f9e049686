/*
 * Static helpers for the AsDB data-access classes. They convert serial IDs both ways through
 * TdesConverter with a fixed key, and run range and length checks that return numeric codes: 0
 * when valid, 3 when out of range, 2 for an empty required string and -9999 for a null string.
 * They also double quotes for SQL text and get the next equipment ID through SqlEquipmentNextId.
 * The array helpers pick an element by index and resolve it as a key in ConstantManager. The
 * private constructor blocks instances, and the methods share no mutable state.
 */
using System;
using System.Data.SqlClient;
using System.Security.Cryptography;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
	/// <summary>
	///		DB共通ロジック
	/// </summary>
	public sealed class DBCommon
	{
		#region Constant

		/// <summary>
		/// ログレイヤー名
		/// </summary>
		private const string LogLayerName = "AsDB";

		/// <summary>
		/// シリアルＩＤ変換キー
		/// </summary>
		private const string TdesKey = "TDES_KEY_PLACEHOLDER";

		/// <summary>
		/// ログ出力元名(AsDB)
		/// </summary>
		public const string CONST_LOGNAME_ASDB = LogLayerName;

		/// <summary>
		/// 処理結果：正常
		/// </summary>
		public const int CONST_RESULT_SUCCESS = 0;

		/// <summary>
		/// 処理結果：エラー(入力値不正。該当データなしと同じ値)
		/// </summary>
		public const int CONST_RESULT_ERROR = 1;

		/// <summary>
		/// 処理結果：想定外
		/// </summary>
		public const int CONST_RESULT_UNKNOWN = -9999;

		#endregion Constant

		#region Constructor
		
		/// <summary>
		/// コンストラクタ
		/// private に定義することで、このクラスのインスタンス化を許可しない
		/// </summary>
		private DBCommon()
		{
		}

		#endregion Constructor

		#region Static Method

		/// <summary>
		/// 筐体ＩＤ(シリアルＩＤ)変換処理
		/// </summary>
		/// <param name="inText">変換文字</param>
		/// <param name="outText">変換後文字</param>
		public static void StringToTDes(string inText,out string outText)
		{
			// メソッド開始
			APLog.Print(LogLayerName,APLog.LogLevel.Debug,"DBCommon.StringToTDes()");

			// The out parameter is set first, then replaced by Encode's result; an exception from
			// Encode is not caught here and reaches the caller.
			outText	= "";

			// シリアルＩＤ変換処理
			outText = TdesConverter.Encode(TdesKey, inText);
		}

		/// <summary>
		/// Reverses StringToTDes with the same key. Null or empty input and any decode failure all
		/// yield an empty string, so callers cannot tell these cases apart from the output alone.
		/// </summary>
		public static void TDesToString(string inText,out string outText)
		{
			// メソッド開始
			APLog.Print(LogLayerName,APLog.LogLevel.Debug,"DBCommon.TDesToString()");

			outText	= "";

			// Null or empty input skips decoding entirely and leaves outText as "".
			if (string.IsNullOrEmpty(inText))
			{
				return;
			}

			// シリアルＩＤ変換処理
			try
			{
				outText	= TdesConverter.Decode(TdesKey, inText);
			}
			catch(Exception ex)
			{
				// シリアルＩＤ変換エラー時の処理
				APLog.Print(LogLayerName,APLog.LogLevel.Warn,"DBCommon.TDesToString() ex="+ex.Message);
				// Decode failures are logged at Warn level and not rethrown, so the caller only
				// sees the empty result.
				outText = "";
			}
		}
		
		/// <summary>
		/// パラメータチェック
		/// </summary>
		/// <param name="checkValue"></param>
		/// <param name="minValue"></param>
		/// <param name="maxValue"></param>
		/// <returns></returns>
		public static int InputCheck(int checkValue, int minValue, int maxValue)
		{
			// メソッド開始
			APLog.Print(LogLayerName,APLog.LogLevel.Debug,"DBCommon.InputCheck(int,int,int)");

			int retCode	= -9999;

			// Both bounds are inclusive: with min 1 and max 10, both 1 and 10 return 0, while 0 or
			// 11 return 3.
			if ( ( checkValue < minValue ) || ( maxValue < checkValue ) )
			{
				retCode	= 3;
			}
			else
			{
				retCode	= 0;
			}
			return retCode;
		}

		/// <summary>
		/// パラメータチェック
		/// </summary>
		/// <param name="checkValue"></param>
		/// <param name="minValue"></param>
		/// <returns></returns>
		public static int InputCheck(int checkValue, int minValue)
		{
			// メソッド開始
			APLog.Print(LogLayerName,APLog.LogLevel.Debug,"DBCommon.InputCheck(int,int)");

			int retCode	= -9999;

			// Only a lower bound is checked: with min 0, -1 returns 3 and any value from 0 upward
			// returns 0.
			if ( checkValue < minValue )
			{
				retCode	= 3;
			}
			else
			{
				retCode	= 0;
			}
			return retCode;
		}

		/// <summary>
		/// パラメータチェック
		/// </summary>
		/// <param name="checkValue"></param>
		/// <param name="maxLength"></param>
		/// <param name="isCheckFlag"></param>
		/// <returns>エラーの場合-9999</returns>
		public static int InputCheck(string checkValue, int maxLength, int isCheckFlag)
		{
			// メソッド開始
			APLog.Print(LogLayerName,APLog.LogLevel.Debug,"DBCommon.InputCheck(string,int,int)");

			// Stays -9999 when checkValue is null, because none of the branches below run.
			int retCode	= -9999;
			try
			{
				if ( checkValue != null )
				{
					// The empty check applies only when isCheckFlag is exactly 1; with any other
					// flag "" falls through to the length check and returns 0. For example, with
					// maxLength 5 and flag 1, "" gives 2, "abcdef" gives 3 and "abc" gives 0.
					if ( (isCheckFlag == 1) && ( checkValue.Length == 0 ) )
					{
						retCode	= 2;
					}
					else if (checkValue.Length > maxLength)
					{
						retCode	= 3;
					}
					else
					{
						retCode	= 0;
					}
				}
			}
			catch
			{
				retCode	= -9999;
				throw;
			}
			return retCode;
		}

		/// <summary>
		/// シングルクォートの変換処理をする
		/// </summary>
		/// <param name="checkValue"></param>
		/// <returns></returns>
		public static string ConvertSingleQuote(string checkValue)
		{
			// メソッド開始
			APLog.Print(LogLayerName,APLog.LogLevel.Debug,"DBCommon.ConvertSingleQuote()");
			
			// Each single quote is doubled, so O'Hara becomes O''Hara for use inside a quoted SQL
			// literal; null and empty strings are returned unchanged.
			if ( ( checkValue != null ) && ( checkValue.Length != 0 ) )
			{
				checkValue = checkValue.Replace("'","''");
			}

			return checkValue;
		}

		/// <summary>
		/// パラメータチェック(日付が、1753/1/1 前後チェック)
		/// </summary>
		/// <param name="checkDate"></param>
		/// <returns>エラーの場合3, 正常0</returns>
		public static int InputCheckDate(DateTime checkDate)
		{
			// メソッド開始
			APLog.Print(LogLayerName,APLog.LogLevel.Debug,"DBCommon.InputCheckDate()");

			int retCode		= 3;
			// 1753-01-01 is the earliest value SQL Server's datetime type accepts. A date exactly
			// equal to it returns 0, and any earlier date returns 3.
			DateTime minDate = new DateTime(1753, 1, 1, 0, 0, 0);

			if ( checkDate < minDate )
			{
				// 1753/1/1より前
				retCode = 3;
			}
			else
			{
				// 1753/1/1以降
				retCode = 0;
			}

			return retCode;
		}

		/// <summary>
		/// 筐体ＩＤ（採番フォーマットによる引数指定 EquipmentId）取得処理
		/// </summary>
		/// <param name="targetTable"></param>
		/// <param name="connection"></param>
		/// <returns>outId</returns>
		public static int GetNextEquipmentId(UniqueIdNumberingTable targetTable, DBConnection connection)
		{
			// メソッド開始
			APLog.Print(LogLayerName,APLog.LogLevel.Debug,"DBCommon.GetNextEquipmentId()");

			// The enum is cast to int to choose the numbering table for the stored procedure. Only
			// a result of -1 is checked, and it is turned into an ArgumentException naming
			// targetTable; otherwise EquipmentId is returned as the call left it.
			SqlEquipmentNextId sqlEquipmentNextId = new SqlEquipmentNextId();
			// プロパティにパラメータを設定する
			sqlEquipmentNextId.Property.SetTableNumber = (int)targetTable;

			// 採番管理マスタから、次に使用可能な筐体ＩＤを取得する。
			sqlEquipmentNextId.EquipmentNextIdExecTrans(connection);
			// 処理結果が「-1：引数エラー」の場合は、例外発生。
			if(sqlEquipmentNextId.Property.Result == -1)
			{
				string msg = string.Format("Stored procedure(SP_SetEquipmentID) Failed. -> Parameter(@TableNum):{0}({1})", targetTable, (int)targetTable);
				throw new ArgumentException(msg , "targetTable");
			}
			// 筐体ＩＤを返す
			return sqlEquipmentNextId.Property.EquipmentId;
		}

		#region ArrayStaticMethod

		/// <summary>
		/// 取得したIndex位置での値を返す
		/// </summary>
		/// <param name="array"></param>
		/// <param name="index"></param>
		/// <returns>取得したIndex位置での値</returns>
		public static string GetFindStringFromArray(string[] array, int index)
		{
			// A null array or a zero-length array gets an argument exception. An index outside
			// 0..Length-1 on a non-empty array throws IndexOutOfRangeException from the indexer
			// instead.
			if (array == null)
			{
				throw (new ArgumentNullException("array"));
			}
			if (array.Length == 0)
			{
				throw (new ArgumentException("array"));
			}

			return array[index];
		}

		/// <summary>
		/// 取得したindex位置に入っている文字列に対応したキー値のString型の値を返す
		/// </summary>
		/// <param name="array"></param>
		/// <param name="index"></param>
		/// <returns></returns>
		public static string GetStringValueFromXml(string[] array, int index)
		{
			string target = "";
			// The element at index is used as a key into ConstantManager and its value is returned
			// as a string; GetIntValueFromXml does the same through GetAsInt.
			target = GetFindStringFromArray(array, index);
			return ConstantManager.Instance.GetAsString(target);
		}

		/// <summary>
		/// 取得したindex位置に入っている文字列に対応したキー値のint型の値を返す
		/// </summary>
		/// <param name="array"></param>
		/// <param name="index"></param>
		/// <returns></returns>
		public static int GetIntValueFromXml(string[] array, int index)
		{
			string target = "";
			target = GetFindStringFromArray(array, index);
			return ConstantManager.Instance.GetAsInt(target);
		}
		/// <summary>
		/// 引数の値が格納されているかを調べる
		/// </summary>
		/// <param name="array"></param>
		/// <param name="target"></param>
		/// <returns></returns>
		public static bool FindStringFromArray(string[] array, string target)
		{
			//存在フラグ
			bool findFlag = false;
			// A null array returns false. Otherwise the scan stops at the first element equal to
			// target, using ordinal, case-sensitive string comparison.
			if (array != null)
			{
				for (int i = 0; i < array.Length; i++)
				{
					if (array[i].Equals(target))
					{
						findFlag = true;
						break;
					}
				}
			}
			return findFlag;
		}
		#endregion ArrayStaticMethod
		#endregion Static Method
	}
}
