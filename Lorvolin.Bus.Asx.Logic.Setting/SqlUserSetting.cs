/*
 * Reads, inserts, updates and deletes user rows in T_MUSER, together with each user's camera
 * partition: a set of equipment and camera IDs held in T_MCAMERA_PART, T_MENABLE_EQUIP_INFO and
 * T_MENABLE_CAMERA_INFO. Callers pass a DBConnection to each public ExecTrans method. Results come
 * back through properties rather than return values, and Add and Update take their input from
 * UserDataModels. The single user-model field is shared state: listing overwrites it row by row,
 * so UserDataModels should be set after any listing and before Add or Update. A partition is
 * written as a master row, whose sequence is read back by MAX, then equipment rows, then camera
 * rows keyed to the newest equipment sequence.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
	/// <summary>
	/// Summary description for SqlUserSetting.
	/// </summary>
	public class SqlUserSetting : System.ComponentModel.Component
	{
		#region Field
		/// <summary>
		/// Designer-created command used only by UpdateUserDataExecTrans. Its parameters and text
		/// are rebuilt on each call.
		/// </summary>
		private SqlCommand sqlUpdateUsrtInfo;
		/// <summary>
		/// Designer connection, attached to sqlUpdateUsrtInfo in InitializeComponent.
		/// </summary>
		private SqlConnection sqlConnection1;

		/// <summary>
		/// Working user model. UserListExecTrans overwrites it with each row read, and Add, Update
		/// and UserDataModels all read it, so whatever call ran last decides its content.
		/// </summary>
		private Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.UserSettingDataModel _userDataModel;
		/// <summary>
		/// Assigned per row by AllUserListExecTrans, so after that call it holds the last row read.
		/// </summary>
		private Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.UserDataModel _allUserDataModel;
		/// <summary>
		/// Filled by UserListExecTrans and read by the delete and auto-login checks. It stays null
		/// until it is assigned, either directly or by a list call.
		/// </summary>
		private Collection<UserSettingDataModel> _collectionUserDataModel;
		private Collection<UserDataModel> _collectionAllUserDataModel;
		/// <summary>
		/// Result slot for the COUNT queries in ConfirmAutoLogOnCheckExecTrans and
		/// RepetitionUserIdCheckExecTrans.
		/// </summary>
		private int _repetitionCount;
		#endregion
	
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.sqlUpdateUsrtInfo = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            // 
            // sqlUpdateUsrtInfo
            // 
            this.sqlUpdateUsrtInfo.Connection = this.sqlConnection1;
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=dbhost.example\\AS100;Initial Catalog=ASDB;User ID=sa";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
        }
		#endregion

		#region Constructor
		/// <summary>
		/// Standalone construction; only wires the update command to the designer connection.
		/// </summary>
		public SqlUserSetting()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Registers with the container, so disposing the container also disposes this component; a
		/// null container is rejected before anything is built.
		/// </summary>
		public SqlUserSetting(System.ComponentModel.IContainer container)
		{
			if (container == null) { throw new ArgumentNullException("container"); }
			container.Add(this);
			InitializeComponent();
		}
		#endregion

		#region Propperty
		/// <summary>
		/// Lazily creates an empty UserSettingDataModel on first read, so Add and Update see a
		/// model even if none was set. Reads made after a listing return the last row the listing
		/// produced.
		/// </summary>
		public Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.UserSettingDataModel UserDataModels
		{
			get
			{
				if (this._userDataModel == null)
				{
					this._userDataModel = new Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.UserSettingDataModel();
				}
				return this._userDataModel;
			}
			set
			{
				this._userDataModel = value;
			}
		}

		/// <summary>
		/// The lazy default is a UserSettingDataModel stored in the UserDataModel-typed field.
		/// </summary>
		public Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.UserDataModel AllUserDataModels
		{
			get
			{
				if (this._allUserDataModel == null)
				{
                    this._allUserDataModel = new Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.UserSettingDataModel();
				}
				return this._allUserDataModel;
			}
			set
			{
				this._allUserDataModel = value;
			}
		}

		/// <summary>
		/// No lazy default: reads return null until a list call or the setter assigns a collection.
		/// </summary>
		public Collection<UserSettingDataModel> CollectionUserDataModel
		{
			get
			{
				return this._collectionUserDataModel;
			}
			set
			{
				this._collectionUserDataModel = value;
			}
		}

		public Collection<UserDataModel> CollectionAllUserDataModel
		{
			get
			{
				return this._collectionAllUserDataModel;
			}
			set
			{
				this._collectionAllUserDataModel = value;
			}
		}

		/// <summary>
		/// Holds the last COUNT read. It keeps its previous value until one of the count methods
		/// runs.
		/// </summary>
		public int RepetitionCount
		{
			get
			{
				return this._repetitionCount;
			}
			set
			{
				this._repetitionCount = value;
			}
		}
		#endregion

		#region Public Method

		/// <summary>
		/// ユーザー情報を抽出するメソッド
		/// </summary>
		/// <param name="connection">トランザクションオブジェクト</param>
		public void UserListExecTrans(DBConnection connection)
		{
			// The query excludes USER_SEQ 1 and admin rows, caps the result at the "MaxUser"
			// constant, and sorts by USER_ID.
			APLog.Print("TRACE",APLog.LogLevel.Debug,"SqlUserSetting.UserDataExecTrans()");
			string query = "SELECT TOP " + ConstantManager.Instance.GetAsInt("MaxUser") + " USER_SEQ,USER_ID,PASSWORD,ACCESS_LEVEL,OPERATE_LEVEL,CAMERA_PART_SEQ,START_MONITOR_STATUS,START_GROUP_SEQ,START_SEQUENCE_SEQ,UPD_PASS_DATETIME FROM T_MUSER WHERE USER_SEQ > 1 AND ADMIN_FLG = 'FALSE' ORDER BY USER_ID";

			if (connection == null) { throw new ArgumentNullException("connection"); }
			SqlCommand command = new SqlCommand(query);
			// All rows are gathered and the reader is closed before the per-user partition
			// lookups, which issue their own queries on the same connection.
			SqlDataReader reader = connection.ExecQuery(command);
			Collection<UserSettingDataModel> userDatas = new Collection<UserSettingDataModel>();

			if (reader.HasRows)
			{
				while(reader.Read())
				{
					this._userDataModel = new UserSettingDataModel();
					this._userDataModel.UserSeq = Convert.ToInt32(reader["USER_SEQ"]);
					this._userDataModel.UserId = (string)reader["USER_ID"];
					string password = "";
					// Stored passwords are converted back by DBCommon.TDesToString. Both
					// NewPassword and OldPassword start equal, so a caller can tell whether the
					// password was edited.
					DBCommon.TDesToString((string)reader["PASSWORD"], out password);
					this._userDataModel.NewPassword = password;
					this._userDataModel.OldPassword = password;
					this._userDataModel.AccessLevel = (int)reader["ACCESS_LEVEL"];
					this._userDataModel.OperateLevel = (int)reader["OPERATE_LEVEL"];
					this._userDataModel.CameraPartSeq = (int)reader["CAMERA_PART_SEQ"];
					this._userDataModel.StartMonitorStatus = Convert.ToInt32(reader["START_MONITOR_STATUS"]);
					this._userDataModel.StartMonitorGroup = (int)reader["START_GROUP_SEQ"];
					this._userDataModel.StartMonitorSequence = (int)reader["START_SEQUENCE_SEQ"];
					// The values are read with direct (int) casts or Convert. A NULL in a column
					// read by a direct cast fails the read instead of producing a default.
					this._userDataModel.UpdatePassDateTime = Convert.ToDateTime(reader["UPD_PASS_DATETIME"]);
					userDatas.Add(this._userDataModel);
				}
			}
			reader.Close();

			this._collectionUserDataModel = new Collection<UserSettingDataModel>();
			foreach(UserSettingDataModel data in userDatas)
			{
				// The new instance is replaced at once by the collected row, so the enrichment
				// below mutates the same objects gathered above.
				this._userDataModel = new UserSettingDataModel();
				this._userDataModel = data;
				// The partition flag decides the source. When it is set, the user gets every
				// equipment/camera pair from T_MEQUIPMENT/T_MCAMERA. Otherwise the user gets only
				// the rows stored under its own CAMERA_PART_SEQ.
				this._userDataModel.AllEnabledFlag = GetAllEnabledFlag(connection, data.CameraPartSeq);
				if (this._userDataModel.AllEnabledFlag)
				{
					this._userDataModel.CameraPartInfo = GetCameraPartInfo(connection);
				}
				else
				{
					this._userDataModel.CameraPartInfo = GetCameraPartInfo(connection, data.CameraPartSeq);
				}
				this._collectionUserDataModel.Add(this._userDataModel);
			}
		}

		/// <summary>
		/// ユーザー情報を抽出するメソッド（管理ユーザー情報含む）
		/// </summary>
		/// <param name="connection">トランザクションオブジェクト</param>
		public void AllUserListExecTrans(DBConnection connection)
		{
			APLog.Print("TRACE",APLog.LogLevel.Debug,"SqlUserSetting.UserDataExecTrans()");
            // One more than "MaxUser" because this query has no filter and so also returns the
            // admin rows; for example, a MaxUser of 50 yields TOP 51.
            int maxUser = ConstantManager.Instance.GetAsInt("MaxUser") + 1;
			string query =
				"SELECT TOP " + maxUser + " " +
				"USER_SEQ,USER_ID,PASSWORD,ACCESS_LEVEL,OPERATE_LEVEL,CAMERA_PART_SEQ,START_MONITOR_STATUS,START_GROUP_SEQ,START_SEQUENCE_SEQ,UPD_PASS_DATETIME FROM T_MUSER ORDER BY USER_ID";

			if (connection == null) { throw new ArgumentNullException("connection"); }
			SqlCommand command = new SqlCommand(query);
			SqlDataReader reader = connection.ExecQuery(command);
			// The collection is replaced before reading, so an empty result leaves an empty
			// collection, not the previous list.
			this._collectionAllUserDataModel = new Collection<UserDataModel>();
			
			if (reader.HasRows)
			{
				while(reader.Read())
				{
					// Unlike UserListExecTrans, no camera-partition data is attached here.
					this._allUserDataModel = new UserDataModel();
					this._allUserDataModel.UserSeq = Convert.ToInt32(reader["USER_SEQ"]);
					this._allUserDataModel.UserId = (string)reader["USER_ID"];
					string password = "";
					DBCommon.TDesToString((string)reader["PASSWORD"], out password);
					this._allUserDataModel.NewPassword = password;
					this._allUserDataModel.OldPassword = password;
					this._allUserDataModel.AccessLevel = (int)reader["ACCESS_LEVEL"];
					this._allUserDataModel.OperateLevel = (int)reader["OPERATE_LEVEL"];
					this._allUserDataModel.CameraPartSeq = (int)reader["CAMERA_PART_SEQ"];
					this._allUserDataModel.StartMonitorStatus = Convert.ToInt32(reader["START_MONITOR_STATUS"]);
					this._allUserDataModel.StartMonitorGroup = (int)reader["START_GROUP_SEQ"];
					this._allUserDataModel.StartMonitorSequence = (int)reader["START_SEQUENCE_SEQ"];
					this._allUserDataModel.UpdatePassDateTime = Convert.ToDateTime(reader["UPD_PASS_DATETIME"]);
					this._collectionAllUserDataModel.Add(this._allUserDataModel);
				}
			}
			reader.Close();
		}

		/// <summary>
		/// ユーザー情報を登録するメソッド
		/// </summary>
		/// <param name="connection">トランザクションオブジェクト</param>
		public void AddUserDataExecTrans(DBConnection connection)
		{
			APLog.Print("TRACE",APLog.LogLevel.Debug,"SqlUserSetting.RegisterUserDataExecTrans()");

			//スタートモニタシーケンスの存在確認
			if (this._userDataModel.StartMonitorSequence !=0)
			{
				SqlSequenceSetting setting = new SqlSequenceSetting();
				if (setting.ConfirmSequenceInfo(this._userDataModel.StartMonitorSequence, connection) == 0)
				{
					throw new ArgumentException("スタートモニタシーケンスSEQがシーケンスグループに存在しません");
				}
			}

			if (this._userDataModel.StartMonitorGroup !=0)
			{
				SqlGroupSetting setting = new SqlGroupSetting();
				if (setting.ConfirmGroupInfo(this._userDataModel.StartMonitorGroup, connection) == 0)
				{
					throw new ArgumentException("スタートモニタグループSEQがカメラグループに存在しません");
				}
			}

			string password = null;
			// The plain NewPassword is converted by DBCommon.StringToTDes before storing; the list
			// methods reverse this on read.
			DBCommon.StringToTDes(UserDataModels.NewPassword,out password);

			// The partition master row is inserted first, and its sequence is read back as
			// MAX(CAMERA_PART_SEQ). The user row then references that sequence.
			int isertCameraPartSeq = AddCameraPartMaster(connection, UserDataModels.AllEnabledFlag);

            // ADMIN_FLG is fixed to false, so every user added here appears in UserListExecTrans.
            // UPD_PASS_DATETIME is not supplied by this insert.
            string query =
                    "INSERT INTO T_MUSER (USER_ID,PASSWORD,ACCESS_LEVEL,OPERATE_LEVEL,CAMERA_PART_SEQ,ADMIN_FLG,START_MONITOR_STATUS,START_GROUP_SEQ,START_SEQUENCE_SEQ)" + 
                    "VALUES (@UserId,@TDesPassword,@AccessLevel,@OperateLevel,@CameraPartSeq,'false',@StartMonitorStatus,@StartMonitorGroup,@StartMonitorSequence)";

			SqlCommand command = new SqlCommand(query);
			// Null IDs and passwords are sent as empty strings rather than DB NULL.
			command.Parameters.Add("@UserId", SqlDbType.Text).Value = this.UserDataModels.UserId ?? string.Empty;
			command.Parameters.Add("@TDesPassword", SqlDbType.Text).Value = password ?? string.Empty;
			command.Parameters.Add("@AccessLevel", SqlDbType.Int).Value = this.UserDataModels.AccessLevel;
			command.Parameters.Add("@OperateLevel", SqlDbType.Int).Value = this.UserDataModels.OperateLevel;
			command.Parameters.Add("@CameraPartSeq", SqlDbType.Int).Value = isertCameraPartSeq;
			command.Parameters.Add("@StartMonitorStatus", SqlDbType.Int).Value = this.UserDataModels.StartMonitorStatus;
			command.Parameters.Add("@StartMonitorGroup", SqlDbType.Int).Value = this.UserDataModels.StartMonitorGroup;
			command.Parameters.Add("@StartMonitorSequence", SqlDbType.Int).Value = this.UserDataModels.StartMonitorSequence;

			if (connection == null) { throw new ArgumentNullException("connection"); }
			connection.ExecCommand(command);

			// When all cameras are enabled, no equipment or camera rows are written; listing then
			// supplies the full equipment list instead.
			if (UserDataModels.AllEnabledFlag == false)
			{
				//カメラ構成マスタより取得したシーケンスをキーにカメラ構成情報を登録する
				foreach(UserDataCameraPartition camerapartitionData in this.UserDataModels.CameraPartInfo)
				{
					AddCameraPartEquipment(connection, isertCameraPartSeq, camerapartitionData.CameraPartEquip);

					// The equipment row just inserted is taken to be the one with the highest
					// ENABLE_EQUIP_SEQ, and each camera ID of that partition entry is linked to
					// it.
					int maxEnableEquipSeq = GetMaxEnableEquipSeq(connection);

					foreach (int data in camerapartitionData.CameraPartCameraID)
					{
						AddCameraPartCameraId(connection, isertCameraPartSeq, maxEnableEquipSeq, data);
					}
				}
			}
		}

		/// <summary>
		/// ユーザー情報を編集するメソッド
		/// </summary>
		/// <param name="connection">トランザクションオブジェクト</param>
		public void UpdateUserDataExecTrans(DBConnection connection)
		{
			APLog.Print("TRACE",APLog.LogLevel.Debug,"SqlUserSetting.UpdateUserDataExecTrans()");

			//スタートモニタシーケンスの存在確認
			if (this._userDataModel.StartMonitorSequence !=0)
			{
				SqlSequenceSetting setting = new SqlSequenceSetting();
				if (setting.ConfirmSequenceInfo(this._userDataModel.StartMonitorSequence, connection) == 0)
				{
					throw new ArgumentException("スタートモニタシーケンスSEQがシーケンスグループに存在しません");
				}
			}

			if (this._userDataModel.StartMonitorGroup !=0)
			{
				SqlGroupSetting setting = new SqlGroupSetting();
				if (setting.ConfirmGroupInfo(this._userDataModel.StartMonitorGroup, connection) == 0)
				{
					throw new ArgumentException("スタートモニタグループSEQがカメラグループに存在しません");
				}
			}

			string password = null;
			DBCommon.StringToTDes(UserDataModels.NewPassword,out password);

			// The command object is a reused field, so old parameters are cleared first. Without
			// this, a second call would add duplicate parameter names.
			this.sqlUpdateUsrtInfo.Parameters.Clear();
			this.sqlUpdateUsrtInfo.Parameters.Add("@UserId", SqlDbType.Text).Value = this.UserDataModels.UserId;
			this.sqlUpdateUsrtInfo.Parameters.Add("@TDesPassword", SqlDbType.Text).Value = password;
			this.sqlUpdateUsrtInfo.Parameters.Add("@AccessLevel", SqlDbType.Int).Value = this.UserDataModels.AccessLevel;
			this.sqlUpdateUsrtInfo.Parameters.Add("@OperateLevel", SqlDbType.Int).Value = this.UserDataModels.OperateLevel;
			this.sqlUpdateUsrtInfo.Parameters.Add("@StartMonitorStatus", SqlDbType.Int).Value = this.UserDataModels.StartMonitorStatus;
			this.sqlUpdateUsrtInfo.Parameters.Add("@StartMonitorGroup", SqlDbType.Int).Value = this.UserDataModels.StartMonitorGroup;
			this.sqlUpdateUsrtInfo.Parameters.Add("@StartMonitorSequence", SqlDbType.Int).Value = this.UserDataModels.StartMonitorSequence;
			// UpdatePassDateTime is written exactly as held on the model, so the caller is
			// responsible for changing it when the password changes.
			this.sqlUpdateUsrtInfo.Parameters.Add("@UpdatePassDateTime", SqlDbType.DateTime).Value = this.UserDataModels.UpdatePassDateTime;
			this.sqlUpdateUsrtInfo.Parameters.Add("@UserSeq", SqlDbType.Int).Value = this.UserDataModels.UserSeq;

			// Admin rows are excluded by ADMIN_FLG = 'false', so an update aimed at an admin user
			// changes no T_MUSER row. The camera-part steps below still run for that case.
			string storedBuff = "UPDATE T_MUSER SET USER_ID = @UserId,PASSWORD = @TDesPassword,ACCESS_LEVEL = @AccessLevel,OPERATE_LEVEL = @OperateLevel,START_MONITOR_STATUS = @StartMonitorStatus,START_GROUP_SEQ = @StartMonitorGroup,START_SEQUENCE_SEQ = @StartMonitorSequence,UPD_PASS_DATETIME = @UpdatePassDateTime WHERE USER_SEQ = @UserSeq AND ADMIN_FLG = 'false'";
			this.sqlUpdateUsrtInfo.CommandText = storedBuff;
			
			if (connection == null) { throw new ArgumentNullException("connection"); }
			connection.ExecCommand(this.sqlUpdateUsrtInfo);
			
			//カメラ構成マスタの更新
			UpdateCameraPartMaster(connection, this._userDataModel.CameraPartSeq, UserDataModels.AllEnabledFlag);

			//既存のカメラ構成情報の削除
			DeleteCameraPartData(connection, Convert.ToString(this._userDataModel.CameraPartSeq));

			if (UserDataModels.AllEnabledFlag == false)
			{
				//カメラ構成マスタより取得したシーケンスをキーにカメラ構成情報を登録する
				foreach(UserDataCameraPartition camerapartitionData in this.UserDataModels.CameraPartInfo)
				{
					// The reinsert follows the same equipment-then-cameras order as
					// AddUserDataExecTrans, keyed on the user's existing partition sequence.
					AddCameraPartEquipment(connection, this._userDataModel.CameraPartSeq, camerapartitionData.CameraPartEquip);

					int maxEnableEquipSeq = GetMaxEnableEquipSeq(connection);

					foreach (int data in camerapartitionData.CameraPartCameraID)
					{
						AddCameraPartCameraId(connection, this._userDataModel.CameraPartSeq, maxEnableEquipSeq, data);
					}
				}
			}
		}

		/// <summary>
		/// ユーザー情報を削除するメソッド
		/// </summary>
		/// <param name="connection">トランザクションオブジェクト</param>
		public void DeleteUserDataExecTrans(DBConnection connection)
		{
			APLog.Print("TRACE",APLog.LogLevel.Debug,"SqlUserSetting.DeleteUserDataExecTrans()");

            // Builds two comma lists in step from CollectionUserDataModel: every entry except the
            // last gets a trailing comma. For entries with UserSeq 4, 7, 9 this gives "4,7,9".
            int i = 1;
			string deleteUsers = null;
			string deleteCameraPart = null;

			int count = CollectionUserDataModel.Count;

			foreach (UserDataModel data in CollectionUserDataModel)
			{
				if (i < count)
				{
					deleteUsers = deleteUsers + data.UserSeq + ",";
					deleteCameraPart = deleteCameraPart + data.CameraPartSeq + ",";
				}
				else
				{
					deleteUsers = deleteUsers + data.UserSeq;
					deleteCameraPart = deleteCameraPart + data.CameraPartSeq;
				}
				i++;
			}

			//自動ログインチェック
			if (ConfirmAutoLoginCheck(connection, deleteUsers) == 1)
			{
				UpdateAutoLoginUser(connection);
			}

			//カメラ構成マスタからの削除
			string query = "DELETE FROM T_MCAMERA_PART WHERE CAMERA_PART_SEQ IN (" + deleteCameraPart + ") AND DELETE_ENABLE_FLG = 'true'";

			if (connection == null) { throw new ArgumentNullException("connection"); }
			connection.ExecCommand(query);
		}

		/// <summary>
		/// 自動ログイン情報に登録されているかを確認する
		/// </summary>
		/// <param name="connection">トランザクションオブジェクト</param>
		public void ConfirmAutoLogOnCheckExecTrans(DBConnection connection)
		{
			APLog.Print("TRACE",APLog.LogLevel.Debug,"SqlUserSetting.CameraGroupExecTrans()");
		
			string deleteUser = null;
			// Uses the same comma-join as DeleteUserDataExecTrans, over the same collection.
			int count = _collectionUserDataModel.Count;
			int i = 1;
			foreach(UserDataModel data in _collectionUserDataModel)
			{
				if (i < count)
				{
					deleteUser = deleteUser + Convert.ToString(data.UserSeq) + ",";
				}
				else
				{
					deleteUser = deleteUser + Convert.ToString(data.UserSeq);
				}
				i++;
			}

			// The result is how many system-setting rows name one of the listed users as
			// auto-login user, stored in RepetitionCount.
			string query =
                    "SELECT COUNT (*) AS COUNT FROM T_MSYSTEM_SETTING WHERE AUTO_LOGIN_USER_SEQ IN (" + deleteUser +")";

			if (connection == null) { throw new ArgumentNullException("connection"); }
			SqlCommand command = new SqlCommand(query);
			SqlDataReader reader = connection.ExecQuery(command);

			if (reader.HasRows)
			{
				while(reader.Read())
				{
					this._repetitionCount = (int)reader["COUNT"];
				}
			}
			reader.Close();
		}

		/// <summary>
		/// ユーザー名の重複を確認する
		/// </summary>
		/// <param name="connection">トランザクションオブジェクト</param>
		public void RepetitionUserIdCheckExecTrans(DBConnection connection)
		{
			APLog.Print("TRACE",APLog.LogLevel.Debug,"SqlUserSetting.CameraGroupExecTrans()");

			// The ID passes through DBCommon.ConvertSingleQuote before being placed inside quotes
			// in the query text.
			string buff = DBCommon.ConvertSingleQuote(UserDataModels.UserId);

			//入力したユーザー名に台して重複カウントをおこなう
			string query =
					"SELECT COUNT(*) COUNT FROM T_MUSER WHERE USER_ID = '" + buff + "' AND USER_SEQ <> " + this.UserDataModels.UserSeq;

			if (connection == null) { throw new ArgumentNullException("connection"); }
			SqlCommand command = new SqlCommand(query);
			SqlDataReader reader = connection.ExecQuery(command);
			// As a side effect, CollectionUserDataModel is replaced with an empty collection, so
			// any earlier listing held there is lost.
			this._collectionUserDataModel = new Collection<UserSettingDataModel>();
			
			if (reader.HasRows)
			{
				while(reader.Read())
				{
					this._repetitionCount = (int)reader["COUNT"];
				}
			}
			reader.Close();
		}
		#endregion

		#region Private Method

		/// <summary>
		/// カメラ構成マスタから全区間を確認する
		/// </summary>
		/// <param name="connection">トランザクションオブジェクト</param>
		private static bool GetAllEnabledFlag(DBConnection connection,int CameraPartSeq)
		{
			APLog.Print("TRACE",APLog.LogLevel.Debug,"SqlUserSetting.GetAllEnabledFlag()");
			
			string query =
				"SELECT ALL_ENABLED_FLG FROM T_MCAMERA_PART WHERE CAMERA_PART_SEQ = " + CameraPartSeq;

			if (connection == null) { throw new ArgumentNullException("connection"); }
			SqlCommand command = new SqlCommand(query);
			SqlDataReader reader = connection.ExecQuery(command);
			// Returns false when the sequence has no master row. If several rows matched, the last
			// one read would win.
			bool allEnabledFlg = false;
			
			if (reader.HasRows)
			{
				while(reader.Read())
				{
					allEnabledFlg = (bool)reader["ALL_ENABLED_FLG"];
				}
			}
			reader.Close();
			
			return allEnabledFlg;
		}
		
		/// <summary>
		/// 機器IDとカメラIDを抽出するメソッド
		/// </summary>
		/// <param name="connection">トランザクションオブジェクト</param>
		/// <returns > GroupCameraModel</returns>
		private static Collection<UserDataCameraPartition> GetCameraPartInfo(DBConnection connection)
		{
			APLog.Print("TRACE",APLog.LogLevel.Debug,"SqlUserSetting.UserDataExecTrans()");
			
			// The LEFT OUTER JOIN keeps equipment that has no cameras, with CAMERA_ID null.
			// Ordering by EQUIPMENT_ID is required for the grouping in MakeCameraPartColletion.
			string query =
				"SELECT e.EQUIPMENT_ID,CAMERA_ID FROM T_MEQUIPMENT e LEFT OUTER JOIN T_MCAMERA c ON e.EQUIPMENT_ID = c.EQUIPMENT_ID ORDER BY e.EQUIPMENT_ID";

			if (connection == null) { throw new ArgumentNullException("connection"); }
			SqlCommand command = new SqlCommand(query);
			SqlDataReader reader = connection.ExecQuery(command);

			return MakeCameraPartColletion(reader);
		}

		/// <summary>
		/// カメラ構成情報から機器IDとカメラIDを取得する
		/// </summary>
		/// <param name="connection">トランザクションオブジェクト</param>
		/// <param name="userCamearPart">カメラ構成設定SEQ</param>
		private static Collection<UserDataCameraPartition> GetCameraPartInfo(DBConnection connection, int userCamearPart)
		{
			APLog.Print("TRACE",APLog.LogLevel.Debug,"SqlUserSetting.UserDataExecTrans()");

			// This is the per-user variant: equipment rows stored for one partition sequence,
			// joined to their camera rows by ENABLE_EQUIP_SEQ and ordered by equipment for
			// grouping.
			string query =
					"SELECT e.EQUIPMENT_ID,CAMERA_ID FROM T_MENABLE_EQUIP_INFO e LEFT OUTER JOIN T_MENABLE_CAMERA_INFO c " +
					"ON e.ENABLE_EQUIP_SEQ = c.ENABLE_EQUIP_SEQ WHERE e.CAMERA_PART_SEQ = " + userCamearPart +" ORDER BY e.EQUIPMENT_ID";

			if (connection == null) { throw new ArgumentNullException("connection"); }
			SqlCommand command = new SqlCommand(query);
			SqlDataReader reader = connection.ExecQuery(command);

			return MakeCameraPartColletion(reader);
		}
		
		/// <summary>
		/// 取得したカメラ構成情報を、機器IDとカメラID情報の一つのコレクションに加工する
		/// </summary>
		/// <param name="reader">sqlDataReader</param>
		/// <returns > GroupCameraModel</returns>
		private static Collection<UserDataCameraPartition> MakeCameraPartColletion(SqlDataReader reader)
		{
			// Groups consecutive rows by EQUIPMENT_ID into one entry per equipment, with a list of
			// its camera IDs, and closes the reader before returning. An empty reader gives an
			// empty collection.
			Collection<UserDataCameraPartition> returnData = new Collection<UserDataCameraPartition>();
			Collection<int> idCollection = new Collection<int>();
			UserDataCameraPartition partitionData;
			int equiId = 0;
			int equiIdBuff = 0;

            if (reader.HasRows)
			{
				partitionData  = new UserDataCameraPartition();
				while(reader.Read())
				{
					equiId = (int)reader["EQUIPMENT_ID"];
					// A new group starts when the ID rises above the previous one. For rows
					// (5,10), (5,11), (7,null): row one opens group 5 with [10], row two adds 11,
					// and row three stores group 5 as [10,11] and opens group 7 with none.
					if (equiIdBuff < equiId)
					{
						// equiIdBuff is 0 only before the first row, so no empty group is stored
						// at the start.
						if (equiIdBuff != 0)
						{
							partitionData.CameraPartCameraID = idCollection;
							returnData.Add(partitionData);
						}
						if (reader["EQUIPMENT_ID"] != null)
						{
							partitionData = new UserDataCameraPartition();

							partitionData.CameraPartEquip = (int)reader["EQUIPMENT_ID"];

							idCollection = new Collection<int>();
							// A null CAMERA_ID from the outer join leaves the equipment's camera
							// list empty instead of adding an entry.
							if (reader["CAMERA_ID"] != DBNull.Value)
								idCollection.Add((int)reader["CAMERA_ID"]);
						}
					}
					else
					{
						if (reader["CAMERA_ID"] != DBNull.Value)
							idCollection.Add((int)reader["CAMERA_ID"]);
					}
					equiIdBuff = equiId;
				}
				// The final open group is stored after the loop, because no later row exists to
				// trigger storing it.
				partitionData.CameraPartCameraID =  idCollection;
				returnData.Add(partitionData);
			}
			reader.Close();
			
			return returnData;
		}

		/// <summary>
		/// カメラ群毎の機器情報を登録する
		/// </summary>
		/// <param name="connection">トランザクションオブジェクト</param>
		/// <param name="cameraPartSeq">カメラ構成設定SEQ</param>
		/// <param name="cameraPartEquipId">登録される機器ID</param>
		private static void AddCameraPartEquipment(DBConnection connection, int cameraPartSeq, int cameraPartEquipId)
		{
			APLog.Print("TRACE",APLog.LogLevel.Debug,"SqlUserSetting.AddCameraPartEquipment()");

			// Inserts one equipment row under the partition. Its new ENABLE_EQUIP_SEQ is read back
			// afterwards by GetMaxEnableEquipSeq.
			string query =
					"INSERT INTO T_MENABLE_EQUIP_INFO (CAMERA_PART_SEQ,EQUIPMENT_ID)" +
					"VALUES(" + cameraPartSeq + "," + cameraPartEquipId + ")";
			
			if (connection == null) { throw new ArgumentNullException("connection"); }
			connection.ExecCommand(query);
		}

		/// <summary>
		/// カメラ群毎のカメラIDを登録する
		/// </summary>
		/// <param name="connection">トランザクションオブジェクト</param>
		/// <param name="cameraPartSeq">カメラ構成設定SEQ</param>
		/// <param name="cameraId">登録されるカメラID</param>		
		///	<param name="maxEnableEquiSeq">機器別稼動SEQ</param>		
		private static void AddCameraPartCameraId(DBConnection connection, int cameraPartSeq, int maxEnableEquiSeq, int cameraId)
		{
			APLog.Print("TRACE",APLog.LogLevel.Debug,"SqlUserSetting.AddCameraPartCameraId()");
			
            // Each camera row carries both the partition sequence and the equipment row sequence
            // it belongs to.
            string query = "INSERT INTO T_MENABLE_CAMERA_INFO (CAMERA_PART_SEQ,ENABLE_EQUIP_SEQ,CAMERA_ID) VALUES (" + cameraPartSeq + "," + maxEnableEquiSeq + "," + cameraId + ")";

			if (connection == null) { throw new ArgumentNullException("connection"); }
			connection.ExecCommand(query);
		}

		/// <summary>
		/// カメラ構成マスタに情報を登録する
		/// </summary>
		/// <param name="connection">トランザクションオブジェクト</param>
		/// <param name="allEnabledFlg">カメラグループ一覧</param>
		private static int AddCameraPartMaster(DBConnection connection, bool allEnabledFlg)
		{
			APLog.Print("TRACE",APLog.LogLevel.Debug,"SqlUserSetting.AddCameraPartCameraId()");

            // The flag is written as the text form of the bool, and the new row's sequence is then
            // obtained by MaxCameraPartSeq.
            string query = "INSERT INTO T_MCAMERA_PART (ALL_ENABLED_FLG) VALUES ('" + Convert.ToString(allEnabledFlg) + "')";

			if (connection == null) { throw new ArgumentNullException("connection"); }
			connection.ExecCommand(query);
			return MaxCameraPartSeq(connection);
		}

		/// <summary>
		/// カメラ構成設定SEQの自動採番で登録された最大値
		/// </summary>
		/// <param name="connection">トランザクションオブジェクト</param>
		private static int MaxCameraPartSeq(DBConnection connection)
		{
			APLog.Print("TRACE",APLog.LogLevel.Debug,"SqlUserSetting.MaxCameraPartSeq()");

			string query =
					"SELECT MAX(CAMERA_PART_SEQ) AS MAXID FROM T_MCAMERA_PART";

			if (connection == null) { throw new ArgumentNullException("connection"); }
			SqlCommand command = new SqlCommand(query);
			SqlDataReader reader = connection.ExecQuery(command);
			// A NULL MAX from an empty table leaves the result at 0.
			int seq = 0;

			if (reader.HasRows)
			{
				while(reader.Read())
				{
					//データがない場合0が返る
					if (reader["MAXID"] != DBNull.Value)
					{
						seq = (int)reader["MAXID"];
					}
				}
			}
			reader.Close();
			return seq;
		}

		/// <summary>
		/// カメラ構成マスタに情報を更新する
		/// </summary>
		/// <param name="connection">トランザクションオブジェクト</param>
		/// <param name="cameraPartSeq">現在のカメラ構成設定SEQ</param>
		/// <param name="allEnabledFlg">カメラグループ一覧</param>
		private static void UpdateCameraPartMaster(DBConnection connection, int cameraPartSeq, bool allEnabledFlg)
		{
			APLog.Print("TRACE",APLog.LogLevel.Debug,"SqlUserSetting.UpdateCameraPartMaster()");

            // The WHERE clause never changes sequence 1, even if it is passed in.
            string query = "UPDATE T_MCAMERA_PART SET ALL_ENABLED_FLG = '" + Convert.ToString(allEnabledFlg) + "' WHERE CAMERA_PART_SEQ = " + cameraPartSeq + " AND CAMERA_PART_SEQ <> 1";

			if (connection == null) { throw new ArgumentNullException("connection"); }
			connection.ExecCommand(query);
		}

		/// <summary>
		/// 指定されたカメラ構成SEQで登録されているの機器カメラ情報を削除する
		/// </summary>
		/// <param name="connection">トランザクションオブジェクト</param>
		/// <param name="deleteCameraPart">削除対象のユーザー情報</param>
		private static void DeleteCameraPartData(DBConnection connection, string deleteCameraPart)
		{
			APLog.Print("TRACE",APLog.LogLevel.Debug,"SqlUserSetting.DeleteCameraPartEquipmentData()");

			if (connection == null) { throw new ArgumentNullException("connection"); }
			// Takes a comma list or a single value. Only T_MENABLE_EQUIP_INFO rows are deleted by
			// this statement.
			string query ="DELETE FROM T_MENABLE_EQUIP_INFO WHERE CAMERA_PART_SEQ IN (" + deleteCameraPart + ") ";
			connection.ExecCommand(query);
		}

		/// <summary>
		/// 自動ログインユーザーに削除対象ユーザがいないか確認する
		/// </summary>
		/// <param name="connection">トランザクションオブジェクト</param>
		/// <param name="deleteUsers">削除対象のユーザー情報</param>
		private static int ConfirmAutoLoginCheck(DBConnection connection, string deleteUsers)
		{
			APLog.Print("TRACE",APLog.LogLevel.Debug,"SqlUserSetting.CameraGroupExecTrans()");
			// Returns 1 when any listed user is an auto-login user and 2 otherwise; only the 1
			// case is acted on by the caller.
			int returns = 2;
			string query ="SELECT AUTO_LOGIN_USER_SEQ FROM T_MSYSTEM_SETTING WHERE AUTO_LOGIN_USER_SEQ IN (" + deleteUsers + ")";
			if (connection == null) { throw new ArgumentNullException("connection"); }
			SqlCommand command = new SqlCommand(query);
			SqlDataReader reader = connection.ExecQuery(command);
			if (reader.HasRows)
			{
				returns = 1;
			}
			reader.Close();

			return returns;
		}

		/// <summary>
		/// 自動ログインユーザーに削除対象ユーザがいたときは、管理ユーザーに更新する
		/// </summary>
		/// <param name="connection">トランザクションオブジェクト</param>
		private static void UpdateAutoLoginUser(DBConnection connection)
		{
			APLog.Print("TRACE",APLog.LogLevel.Debug,"SqlUserSetting.UpdateAutoLoginCheckExecTrans()");
			
			// There is no WHERE clause, so every T_MSYSTEM_SETTING row gets auto-login user 1.
			string query ="UPDATE T_MSYSTEM_SETTING SET AUTO_LOGIN_USER_SEQ = 1";
			
			if (connection == null) { throw new ArgumentNullException("connection"); }
			connection.ExecCommand(query);
		}

		/// <summary>
		/// カメラ構成SEQの自動採番で登録された最大値
		/// </summary>
		/// <param name="connection">トランザクションオブジェクト</param>
		private static int GetMaxEnableEquipSeq(DBConnection connection)
		{
			APLog.Print("TRACE",APLog.LogLevel.Debug,"SqlUserSetting.UpdateAutoLoginCheckExecTrans()");
			
			// Called right after AddCameraPartEquipment, which gives the highest sequence at that
			// moment.
			string query = "SELECT MAX(ENABLE_EQUIP_SEQ) AS ENABLE_EQUIP_SEQ FROM T_MENABLE_EQUIP_INFO";

			if (connection == null) { throw new ArgumentNullException("connection"); }
			SqlCommand command = new SqlCommand(query);
			SqlDataReader reader = connection.ExecQuery(command);
			int seq = 0;

			if (reader.HasRows)
			{
				while(reader.Read())
				{
					seq = (int)reader["ENABLE_EQUIP_SEQ"];
				}
			}
			reader.Close();
			
			return seq;
		}
		#endregion
	}
}
