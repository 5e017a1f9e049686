/*
 * Replaces the bodies of four stored procedures in the connected database by running ALTER
 * PROCEDURE scripts held as string constants. Each public method logs a debug trace, loads one
 * script into its own reusable SqlCommand, runs it through the caller's DBConnection, closes the
 * returned reader and records 0 in Result, or on SqlException logs the server errors and records 1
 * instead of throwing. The altered procedures form a chain: SP_BackUpDataBase calls
 * SP_InsertRegistryTable, which calls SP_CreateRegistryTable, and SP_DropRegistryTable removes the
 * table again. Result is one shared field, so it reflects only the most recent call.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using System;
using System.Data.SqlClient;
using System.Text;
using System.ComponentModel;
namespace Lorvolin.Bus.Asx.Logic.Setting
{
	/// <summary>
	/// 
	///　機　能：基本設定テーブル作成・削除 ストアドプロシージャー更新処理
	/// </summary>
	public class SqlUpdateAlterSP : Component
	{
        #region 変数定義

        //コンテナ変数
        private System.ComponentModel.IContainer components;
        
        //DBアクセスSQLコマンド
        private SqlCommand sqlAlterSP_BackUpDataBase;
        /// <summary>
        /// One command object per procedure script; InitializeComponent creates them empty, and
        /// each Alter method sets CommandText just before running it.
        /// </summary>
        private SqlCommand sqlAlterSP_CreateRegistryTable;
        private SqlCommand sqlAlterSP_InsertRegistryTable;
        private SqlCommand sqlAlterSP_DropRegistryTable;

        //戻り値結果
		int _result;

        #endregion // 変数定義
   
		
        #region デバッグ用初期化コード
		/// <summary>
		/// Disposes the designer container only on an explicit Dispose, then lets Component finish
		/// its own cleanup.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

        /// <summary> 
        /// SQLコマンドの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.sqlAlterSP_BackUpDataBase = new System.Data.SqlClient.SqlCommand();
            this.sqlAlterSP_CreateRegistryTable = new System.Data.SqlClient.SqlCommand();
            this.sqlAlterSP_InsertRegistryTable = new System.Data.SqlClient.SqlCommand();
            this.sqlAlterSP_DropRegistryTable = new System.Data.SqlClient.SqlCommand();
        }





        #endregion // デバッグ用初期化コード



        #region 処理メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlUpdateAlterSP()
		{
			//必須最初の1回
			InitializeComponent();
		}
        /// <summary>
        /// コンテナを指定するコンストラクタ
        /// </summary>
        /// <param name="container">追加先コンテナ</param>
        public SqlUpdateAlterSP(System.ComponentModel.IContainer container)
		{
			//コンテナにこのコンポーネントを追加する
			container.Add(this);
				
			
			//必須最初の1回
			InitializeComponent();
		}
        #endregion // 処理メソッド


        #region プロパティ
        /// <summary>
        /// 処理結果
        /// </summary>
        public int Result
        {
            // Holds 0 after a script ran without SqlException and 1 after one was caught; a new
            // instance also starts at 0, so 0 alone does not prove that any method ran.
            get
            {
                return this._result;
            }
            set
            {
                this._result = value;
            }
        }
        #endregion // プロパティ

        #region 操作関数
        /// <summary>
        /// SP_BackUpDataBaseの更新処理
        /// </summary>
        /// <param name="connection">DBコネクション</param>
        public void AlterSPBackUpDataBase(DBConnection connection)
        {
            // The trace is written before the null check, so even a call with a null connection
            // leaves a debug line.
            APLog.Print("TRACE", APLog.LogLevel.Debug
                        , "SqlUpdateAlterSP.AlterSP_BackUpDataBase()");

            // A null connection is reported by exception rather than through Result, as are any
            // exceptions other than SqlException.
            if (connection == null) throw new System.ArgumentNullException("connection");

            System.Data.SqlClient.SqlDataReader sqlDataReader = null;
            
            try
            {
                System.Data.SqlClient.SqlCommand command = this.sqlAlterSP_BackUpDataBase;
                
                // The script is rebuilt from the constant on every call and replaces any earlier
                // text on the shared command, so calling the method twice simply alters the same
                // procedure again. ALTER PROCEDURE raises a SqlException when the procedure does
                // not already exist, which ends in Result 1.
                command.CommandText = AlterSPBackUpDataBaseCommand();

                sqlDataReader = connection.ExecQuery(
                    command
                );

                // An open SqlDataReader keeps its SqlConnection busy, so closing it lets the next
                // Alter call run on the same connection; if ExecQuery throws, no reader exists to
                // close.
                sqlDataReader.Close();

                // Set only after the reader closes, so 0 means the server accepted the ALTER
                // batch; it says nothing about whether the altered procedure later runs correctly.
                this.Result = 0;
            }
            catch (SqlException sqlEx)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(sqlEx.ToString());
                for (int i = 0; i < sqlEx.Errors.Count; i++)
                {
                    builder.Append("|").Append(sqlEx.Errors[i].ToString());
                }
                APLog.Print("SQLTRACE", APLog.LogLevel.Error
                            , builder.ToString());

                // The SqlException is logged and swallowed, so callers learn of the failure only
                // through Result. Exceptions of other types are not caught here; they propagate
                // and leave Result at its previous value.
                this.Result = 1;
            }

        }

        /// <summary>
        /// Runs the same flow as AlterSPBackUpDataBase against SP_CreateRegistryTable, with the
        /// same 0 or 1 outcome in Result.
        /// </summary>
        public void AlterSPCreateRegistryTable(DBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug
                        , "SqlUpdateAlterSP.AlterSP_CreateRegistryTable()");

            if (connection == null) throw new System.ArgumentNullException("connection");
            
            System.Data.SqlClient.SqlDataReader sqlDataReader = null;

            try
            {
                System.Data.SqlClient.SqlCommand command = this.sqlAlterSP_CreateRegistryTable;

                // Calling AlterSPCreateRegistryTable() with no argument binds to the private
                // static string builder, not to this public method, because the two overloads
                // differ by parameters.
                command.CommandText = AlterSPCreateRegistryTable();

                sqlDataReader = connection.ExecQuery(
                    command
                );

                sqlDataReader.Close();

                this.Result = 0;
            }
            catch (SqlException sqlEx)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(sqlEx.ToString());
                for (int i = 0; i < sqlEx.Errors.Count; i++)
                {
                    builder.Append("|").Append(sqlEx.Errors[i].ToString());
                }
                APLog.Print("SQLTRACE", APLog.LogLevel.Error
                            , builder.ToString());

                this.Result = 1;
            }
        }

        /// <summary>
        /// Runs the same flow against SP_InsertRegistryTable; the altered procedure depends on
        /// SP_CreateRegistryTable being present when it executes.
        /// </summary>
        public void AlterSPInsertRegistryTable(DBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug
                        , "SqlUpdateAlterSP.AlterSP_InsertRegistryTable");

            if (connection == null) throw new System.ArgumentNullException("connection");


            System.Data.SqlClient.SqlDataReader sqlDataReader = null;

            try
            {
                System.Data.SqlClient.SqlCommand command = this.sqlAlterSP_InsertRegistryTable;

                command.CommandText = AlterSPInsertRegistryTable();

                sqlDataReader = connection.ExecQuery(
                    command
                );

                sqlDataReader.Close();

                this.Result = 0;
            }
            catch (SqlException sqlEx)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(sqlEx.ToString());
                for (int i = 0; i < sqlEx.Errors.Count; i++)
                {
                    builder.Append("|").Append(sqlEx.Errors[i].ToString());
                }
                APLog.Print("SQLTRACE", APLog.LogLevel.Error
                            , builder.ToString());

                this.Result = 1;
            }
        }

        /// <summary>
        /// Runs the same flow against SP_DropRegistryTable, which both SP_BackUpDataBase paths
        /// call.
        /// </summary>
        public void AlterSPDropRegistryTable(DBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug
                        , "SqlUpdateAlterSP.AlterSP_DropRegistryTable");

            if (connection == null) throw new System.ArgumentNullException("connection");


            System.Data.SqlClient.SqlDataReader sqlDataReader = null;

            try
            {
                System.Data.SqlClient.SqlCommand command = this.sqlAlterSP_DropRegistryTable;

                command.CommandText = AlterSPDropRegistryTable();

                sqlDataReader = connection.ExecQuery(
                    command
                );

                sqlDataReader.Close();

                this.Result = 0;
            }
            catch (SqlException sqlEx)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(sqlEx.ToString());
                for (int i = 0; i < sqlEx.Errors.Count; i++)
                {
                    builder.Append("|").Append(sqlEx.Errors[i].ToString());
                }
                APLog.Print("SQLTRACE", APLog.LogLevel.Error
                            , builder.ToString());

                this.Result = 1;
            }
        }
        #endregion // 操作関数

        #region SQLコマンド　　AlterBackUp系とCreate系とInsert系とDrop系
        /// <summary>
        /// AlterSP_BackUpDataBase系行
        /// </summary>
        /// <returns></returns>
        private static string AlterSPBackUpDataBaseCommand()
        {
            // The altered procedure writes the passed settings into a fresh T_TREGISTRY_SETTING
            // table inside a transaction, rolling back, dropping the table and returning 1 if the
            // insert returns non-zero. It then backs up ASDB to @filePath with INIT, overwriting
            // existing backup sets in that file and naming the set after @version, and drops the
            // table, so the settings row exists in the backup but not in the live database. A
            // failed BACKUP returns 1 before that drop. The nine settings are passed by position
            // and must match SP_InsertRegistryTable's parameter order.
            return @"ALTER PROCEDURE [dbo].[SP_BackUpDataBase] 
@filePath nvarchar(500),		--バックアップファイルパス 
@languageValue nvarchar(100),	--言語設定値 
@datetimeFormatValue int,		--日付フォーマット設定値 
@hourFormatValue int,			--時刻フォーマット設定値 
@version varchar(128),			--exeバージョン
--2006/12/07 devA add start 
@colorType	int,				-- 運用画面配色 
--2006/12/07 devA add end 
--2007/06/04 devB add start 
@audioLivePlay   int,                 -- 音声設定 
@opeMonitorMax   int,                 -- 操作モニター最大画面数 
@liveMonitorMax  int,                 -- ライブモニター最大画面数 
@hdRefreshRate int,                -- HD300更新速度 
--2007/06/04 devB add end 
@liveRt416Password nvarchar(255)  -- RT416ライブモニターパスワード 
 
AS 
------------------------------------------------- 
	--変数宣言 
	------------------------------------------------- 
	DECLARE @ret			INT				--戻り値 
	------------------------------------------------- 
	--初期化処理 
	------------------------------------------------- 
	SET @ret = -1	
	------------------------------------------------- 
	--基本設定テーブル作成 
	------------------------------------------------- 
	BEGIN TRANSACTION 
		BEGIN 
			EXEC @ret = SP_InsertRegistryTable 
							 @languageValue, 
                            @datetimeFormatValue,	-- 日付フォーマット 
							 @hourFormatValue, 
							 --2006/12/07 devA add start 
							 @colorType,			-- 運用画面配色 
							 --2006/12/07 devA add end	
                            --2007/06/04 devB add start 
                            @audioLivePlay,     -- 音声設定 
                            @opeMonitorMax,     -- 操作モニター最大画面数 
                            @liveMonitorMax,   -- ライブモニター最大画面数 
                            @hdRefreshRate,   -- HD300更新速度 
                            --2007/06/04 devB add end					
                            @liveRt416Password	-- RT416ライブモニターパスワード 
		END 
		------------------------------------------------- 
		--エラーが発生した場合 
		------------------------------------------------- 
		IF @ret <> 0 
		BEGIN 
			ROLLBACK 
			PRINT 'SP_BackUpDataBase : T_TREGISTRY_SETTING Error' 
			--テーブル削除 
			BEGIN 
				EXEC @ret = SP_DropRegistryTable 
			END			
			RETURN(1)				--異常復帰 
		END 
	COMMIT 
 
	------------------------------------------------- 
	--バックアップコマンド実行 
	------------------------------------------------- 
	BEGIN 
 
		BACKUP DATABASE ASDB			--バックアップ対象データベース名 
		TO DISK = @filePath				--ファイル格納パス 
		WITH NOFORMAT,					-- メディアヘッターへの書き込みは行わない 
			INIT,						--上書き可 
		  NAME = @version,		--バックアップ セットの名前を指定 
		  SKIP,							--バックアップ セットの上書きを防止 
		  NOREWIND,						--テープ デバイスに対してのみ使用 
		  NOUNLOAD,						--テープ デバイスに対してのみ使用 
		  --PASSWORD=　@versionString,	--バックアップセットのパスワード 
		  STATS = 10;					--10%完了ごとにメッセージを表示 
 
	END 
	------------------------------------------------- 
	--エラーが発生した場合 
	------------------------------------------------- 
	IF @@ERROR <> 0 
	BEGIN 
		PRINT 'SP_BackUpDataBase : BackUp Error' 
		RETURN(1)				--異常復帰 
	END 
 
 
	BEGIN TRANSACTION 
		--テーブル削除 
		BEGIN 
		EXEC @ret = SP_DropRegistryTable 
		END 
 
	COMMIT  
 
 
	--バックアップ成功 
	SET @ret = 0 
	PRINT 'SP_BackUpDataBase : BackUp Success!' 
	RETURN @ret 
";
        }
        /// <summary>
        /// AlterSP_CreateRegistryTable系行
        /// </summary>
        /// <returns></returns>
        private static string AlterSPCreateRegistryTable()
        {
            // The altered procedure drops T_TREGISTRY_SETTING if it already exists as a user
            // table, then creates it again with nine nullable columns, so every call starts from
            // an empty table. It returns 0 on success and 1 when @@ERROR is set after the CREATE
            // TABLE step.
            return @"/************************************************************************** 
SP_CreateRegistryTable（ストアドプロシージャ）
1.機能 基本設定テーブル作成 
2.戻り値	処理結果		 0:正常終了					 
							 -1:異常 
***************************************************************************/ 
ALTER PROCEDURE [dbo].[SP_CreateRegistryTable] 
	 
AS 
	------------------------------------------------- 
	--変数宣言 
	------------------------------------------------- 
	DECLARE @ret			INT				--戻り値 
 
	------------------------------------------------- 
	--初期化処理 
	------------------------------------------------- 
	SET @ret = -1 
 
	BEGIN 
		if exists (select * from dbo.sysobjects where id = object_id(N'[T_TREGISTRY_SETTING]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) 
		drop table [T_TREGISTRY_SETTING] 
	END  
 
	BEGIN 
	CREATE TABLE [dbo].[T_TREGISTRY_SETTING]( 
		[LANGUAGE] [nvarchar](100) NULL, 
		[DATE_FORMAT] [int] NULL, 
		[HOUR_FORMAT] [int] NULL, 
		--2006/12/07 devA add 
		[COLOR_TYPE] [int] NULL, 
		--2006/12/07 devA end 
       --2007/06/04 devB add 
       [AUDIO_LIVE_PLAY] [int] NULL, 
       [OPE_MONITOR_MAX] [int] NULL, 
       [LIVE_MONITOR_MAX] [int] NULL, 
       [HD300_REFRESH_RATE] [int] NULL, 
       --2007/06/04 devB end 
       --2007/09/19 devB start 
       [LIVE_RT416_PASSWORD] [nvarchar](255)NULL 
       --2007/09/19 devB end 
 	) ON [PRIMARY] 
	END 
	------------------------------------------------- 
	--エラーが発生した場合 
	------------------------------------------------- 
	IF @@ERROR <> 0  
	BEGIN 
		PRINT 'SP_CreateRegistryTable : CreateTable Error' 
		RETURN(1)				--異常復帰 
	END 
	 
	--更新成功 
	SET @ret = 0 
	PRINT 'SP_CreateRegistryTable : Create Table Success!' 
	 
	RETURN @ret 
";
        }
        /// <summary>
        /// AlterSP_InsertRegistryTable系行
        /// </summary>
        /// <returns></returns>
        private static string AlterSPInsertRegistryTable()
        {
            // The altered procedure first runs SP_CreateRegistryTable and returns 1 without
            // inserting if that returns non-zero; otherwise it inserts one row built from its nine
            // parameters. Because the table is recreated first, it holds exactly this one row
            // after a successful call. The VALUES are matched to the named column list by
            // position, so adding a setting means changing the table definition, this column list,
            // the parameter list and the call in SP_BackUpDataBase together.
            return @"-- ============================================= 
-- Author:		<Author,,Name> 
-- Create date: <Create Date,,> 
-- Description:	<Description,,> 
-- ============================================= 
ALTER PROCEDURE [dbo].[SP_InsertRegistryTable] 
( 
	@language	nvarchar(100),	-- 言語設定 
	@dateFormat	int,			-- 日付フォーマット 
	@hourFormat	int,				-- 時刻フォーマット 
	--2006/12/07 devA add start 
   @colorType	int,				-- 運用画面配色 
	--2006/12/07 devA add end 
   --2007/06/04 devB add start 
   @audioLivePlay   int,                 -- 音声設定 
   @opeMonitorMax   int,                 -- 操作モニター最大画面数 
   @liveMonitorMax  int,                 -- ライブモニター最大画面数 
   @hdRefreshRate int,                -- HD300更新速度 
   --2007/06/04 devB add end 
   --2007/09/19 devB add start 
   @liveRt416Password  nvarchar(255)  -- RT416ライブモニターパスワード 
   --2007/09/19 devB add end 
) 
	 
AS 
	------------------------------------------------- 
	--変数宣言 
	------------------------------------------------- 
	DECLARE @ret			INT				--戻り値 
 
	------------------------------------------------- 
	--初期化処理 
	------------------------------------------------- 
	SET @ret = -1 
 
	------------------------------------------------- 
	--基本設定テーブル作成 
	-------------------------------------------------	 
	BEGIN 
		EXEC @ret = SP_CreateRegistryTable 				 
	END 
	------------------------------------------------- 
	--エラーが発生した場合 
	------------------------------------------------- 
	IF @ret <> 0  
	BEGIN 
		PRINT 'SP_InsertRegistryTable : Create Table Error' 
		RETURN(1)				--異常復帰 
	END 
 
	------------------------------------------------- 
	--基本設定テーブルへデータ挿入 
	-------------------------------------------------	 
	BEGIN 
 
		INSERT INTO T_TREGISTRY_SETTING	 
		( 
			LANGUAGE, 
			DATE_FORMAT, 
			HOUR_FORMAT, 
			--2006/12/07 devA add start 
			COLOR_TYPE, 
			--2006/12/07 devA add end 
           --2007/06/04 devB add start 
           AUDIO_LIVE_PLAY, 
           OPE_MONITOR_MAX, 
           LIVE_MONITOR_MAX, 
           HD300_REFRESH_RATE, 
           --2007/06/04 devB add end 
           --2007/09/19 devB add start 
           LIVE_RT416_PASSWORD 
           --2007/09/19 devB add end 
		) 
		VALUES 
		( 
			@Language, 
			@DateFormat, 
			@HourFormat, 
			--2006/12/07 devA add start 
			@colorType, 
			--2006/12/07 devA add end 
           --2007/06/04 devB add start 
           @audioLivePlay, 
           @opeMonitorMax, 
           @liveMonitorMax, 
           @hdRefreshRate, 
           --2007/06/04 devB add end 
           --2007/09/19 devB add start 
           @liveRt416Password 
           --2007/09/19 devB add end 
		) 
	END 
	------------------------------------------------- 
	--エラーが発生した場合 
	------------------------------------------------- 
	IF @@ERROR <> 0  
	BEGIN 
		PRINT 'SP_InsertRegistryTable : Insert Table Error' 
		RETURN(1)				--異常復帰 
	END 
 
	--挿入成功 
	SET @ret = 0 
	PRINT 'SP_InsertRegistryTable : Insert Table Success!' 
	 
	RETURN @ret";
        }

        /// <summary>
        /// SP_DropRegistryTable系Sql文
        /// </summary>
        /// <returns></returns>
        private static string AlterSPDropRegistryTable()
        {
            // The altered procedure drops T_TREGISTRY_SETTING only when that name resolves to a
            // user table, so a call made while the table is absent still returns 0. It returns 1
            // when @@ERROR is set after the drop block.
            return @"/************************************************************************** 
SP_DropRegistryTable（ストアドプロシージャ） 
1.機能 基本設定テーブル削除 
2.戻り値	処理結果		 0:正常終了						 
							 -1:異常 
***************************************************************************/ 
ALTER PROCEDURE [dbo].[SP_DropRegistryTable] 
AS 
	------------------------------------------------- 
	--変数宣言 
	------------------------------------------------- 
	DECLARE @ret			INT				--戻り値 
 
	------------------------------------------------- 
	--初期化処理 
	------------------------------------------------- 
	SET @ret = -1 
 
------------------------------------------------- 
--基本設定テーブル削除実行 
------------------------------------------------- 
BEGIN 
-- 2007/09/25 devB add start 
    IF EXISTS(select 1 from sysobjects  
    WHERE OBJECTPROPERTY(OBJECT_ID('T_TREGISTRY_SETTING'),'IsUserTable')=1) 
    BEGIN 
        drop table T_TREGISTRY_SETTING 
    END 
-- 2007/09/25 devB add end 
END 
	------------------------------------------------- 
	--エラーが発生した場合 
	------------------------------------------------- 
	IF @@ERROR <> 0  
	BEGIN 
		PRINT 'SP_DropRegistryTable : DropTable Error' 
		RETURN(1)				--異常復帰 
	END 
	 
	--削除成功 
	SET @ret = 0 
	PRINT 'SP_DropRegistryTable : Drop Table Success!' 
	 
	RETURN @ret 
";
        }
        #endregion // SQLコマンド　　AlterBackUp系とCreate系とInsert系とDrop系

	}
}
