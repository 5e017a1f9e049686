/*
 * Holds the parsed fields of one CGI response; PlayMode starts at -1 and Text at an empty string,
 * so fields the response never set can be told apart.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// 再生情報取得CGI・テキスト取得CGIの応答を保持するクラスです。
	/// </summary>
	public class TextCgiRet
	{
		#region フィールド
		int _playMode = -1;
		string _text = string.Empty;
		#endregion

		#region プロパティ
		/// <summary>再生モード（PLAY_MODE、取得できなかった場合は-1）</summary>
		public int PlayMode
		{
			get { return _playMode; }
			set { _playMode = value; }
		}

		/// <summary>テキスト（TEXT）</summary>
		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}
		#endregion
	}
}
