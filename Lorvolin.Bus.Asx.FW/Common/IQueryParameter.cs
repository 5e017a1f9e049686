namespace Lorvolin.Bus.Asx.FW.Common
{
	/// <summary>
	/// コマンド問い合わせ時に機材へ渡すパラメータを表すインターフェース。
	/// </summary>
	public interface IQueryParameter
	{
	}
}
