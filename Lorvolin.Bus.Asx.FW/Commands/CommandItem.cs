using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.FW.Commands
{
	/// <summary>
	/// カテゴリの下に登録されるコマンドアイテム
	/// </summary>
	internal class CommandItem
	{
		/// <summary>
		/// コマンドを登録するカテゴリ名
		/// </summary>
		private string _categoryName;

		/// <summary>
		/// コマンドの対象機器タイプ
		/// </summary>
		private EquipmentFlg _equipmentFlg;

		/// <summary>
		/// コマンドのタイプ
		/// </summary>
		private CommandType _commandType;

		/// <summary>
		/// カテゴリ名とコマンドタイプを指定して
		/// CommandItemを初期化する
		/// </summary>
		/// <param name="categoryName">カテゴリ名</param>
		/// <param name="equipmentFlg">対象機種</param>
		/// <param name="commandType">コマンドのタイプ</param>
		public CommandItem(string categoryName, EquipmentFlg equipmentFlg, CommandType commandType)
		{
			// Links a command type to its category and target equipment flag. The values are not
			// validated.
			_categoryName = categoryName;
			_equipmentFlg = equipmentFlg;
			_commandType = commandType;
		}

		/// <summary>
		/// コマンドを登録するカテゴリ名
		/// </summary>
		public string CategoryName
		{
			get { return _categoryName; }
		}

		/// <summary>
		/// コマンドのタイプ
		/// </summary>
		public CommandType CommandType
		{
			get { return _commandType; }
		}

		/// <summary>
		/// 対象機種
		/// </summary>
		public EquipmentFlg EquipmentFlg
		{
			get { return _equipmentFlg; }
		}
	}
}
