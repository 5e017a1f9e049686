namespace Lorvolin.Bus.Asx.FW.Common
{
	/// <summary>
	/// コマンドを表すインターフェース。機材のコマンドクラスが実装し、CommandInfoで受け渡されます。
	/// </summary>
	public interface ICommand
	{
	}
}
