using System;
using System.Resources;

namespace Lorvolin.Bus.Asx.FW.Commands
{
	/// <summary>
	/// コマンドカテゴリを表す
	/// </summary>
	public class CommandCategory
	{
		/// <summary>
		/// カテゴリに設定された名前
		/// </summary>
		private string _commandCategoryName;

		/// <summary>
		/// アプリケーションで表示する文字列
		/// </summary>
		private string _caption;

		/// <summary>
		/// CommandCategoryに登録するカテゴリ名を指定して、CommandCategoryを初期化する
		/// </summary>
		/// <param name="commandCategoryName">登録するカテゴリ名</param>
		internal CommandCategory(string commandCategoryName)
		{
			_commandCategoryName = commandCategoryName;
			// The caption defaults to the category name until GetCaptionFromResource replaces it.
			_caption = _commandCategoryName;
		}

		/// <summary>
		/// コマンドカテゴリ名を取得する
		/// </summary>
		/// <value>コマンドカテゴリ名</value>
		public string CommandCategoryName
		{
			get { return _commandCategoryName; }
		}

		/// <summary>
		/// コントロールで表示用に使われるCaptionを取得する
		/// </summary>
		/// <value>
		/// コントロールで表示用に使われるCaption
		/// </value>
		public string Caption
		{
			get { return _caption; }
		}

		/// <summary>
		/// 文字列化された時は、カテゴリ名を返す
		/// </summary>
		/// <returns>カテゴリ名</returns>
		public override string ToString()
		{
			return _commandCategoryName;
		}

		/// <summary>
		/// リソースファイルをもとに
		/// 表示用カテゴリ名を取得する
		/// </summary>
		/// <param name="resourceManager">ResourceManager</param>
		public void GetCaptionFromResource(ResourceManager resourceManager)
		{
			if (resourceManager != null)
			{
				// If the resource has no entry for the name, GetString returns null, and that null
				// replaces the caption.
				_caption = resourceManager.GetString(_commandCategoryName);
				return;
			}
			throw new ArgumentNullException("resourceManager");
		}

		/// <summary>
		/// 指定したオブジェクトがこのインスタンスと等しいかどうか
		/// </summary>
		/// <param name="obj">比較対象のオブジェクト</param>
		/// <returns>
		/// this == obj
		/// </returns>
		public override bool Equals(object obj)
		{
			if (obj != null)
			{
				// 型対型、または文字列対型ならばToStringで値を比較
				return (obj is CommandCategory || obj is string) && (obj.ToString() == this.ToString());
			}
			// Comparing with null throws rather than returning false. Callers must check for null
			// first.
			throw new ArgumentNullException("obj");
		}

		/// <summary>
		/// このインスタンスのハッシュ関数
		/// </summary>
		/// <returns>
		/// カテゴリ名のハッシュ値
		/// </returns>
		public override int GetHashCode()
		{
			// 値の一致比較用
			return _commandCategoryName.GetHashCode();
		}

		/// <summary>
		/// このクラスのインスタンスを文字列に暗黙的に変換する
		/// </summary>
		/// <returns>カテゴリ名</returns>
		public static implicit operator String(CommandCategory cc)
		{
			if (cc != null)
			{
				// The implicit conversion lets a category be passed wherever a category-name
				// string is expected.
				return cc.CommandCategoryName;
			}
			throw new ArgumentNullException("cc");
		}
	}
}
