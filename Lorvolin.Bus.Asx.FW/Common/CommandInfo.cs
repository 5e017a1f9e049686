/*
 * Carries a command's status, the command itself and an optional extra object as one bundle; the
 * constructor fixes all three values, and they are only read back through getters.
 */
namespace Lorvolin.Bus.Asx.FW.Common
{
	/// <summary>
	/// Serviceからコマンドの状態取得リクエストがあったときにCommandHostを経由して受け取る情報
	/// </summary>
	public class CommandInfo
	{
		private CommandStatus _commandStatus;
		private ICommand _command;
		private object _additionalInfo;

		public CommandInfo(CommandStatus commandStatus, ICommand command, object additionalInfo)
		{
			_commandStatus = commandStatus;
			_command = command;
			_additionalInfo = additionalInfo;
		}

		public CommandStatus CommandStatus
		{
			get { return _commandStatus; }
		}

		public ICommand Command
		{
			get { return _command; }
		}

		public object AdditionalInfo
		{
			get { return _additionalInfo; }
		}
	}
}
