/*
 * Holds one terminal number and a nullable channel value. In the terminalinfo flow, input rows
 * carry a single channel number, while the items TerminalInfoData builds carry a bitmask of
 * channels instead.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// terminalinfo受付CGIの取得情報の端子１つを保持するクラス.
	/// </summary>
	public class TerminalInfoItem
	{
		#region フィールド

		int _terminal;
        ulong? _channel;

        #endregion

        #region メソッド.

        /// <summary>
		/// terminalinfo受付CGIの取得情報の端子１つを保持するクラスの初期化処理.
		/// </summary>
		/// <param name="terminal">Terminal</param>
		/// <param name="channel">Channel</param>
		/// <remarks>特になし。</remarks>
        public TerminalInfoItem(int terminal, ulong? channel)
        {
            this._terminal = terminal;
            // The value is stored as given; null marks a row without a channel, which
            // TerminalInfoData leaves out of the mask.
            this._channel = channel;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Terminalへのアクセッサです.
        /// </summary>
        public int Terminal
        {
            get { return this._terminal; }
        }

        /// <summary>
        /// Channelへのアクセッサです.
        /// </summary>
        public ulong? Channel
        {
            get { return this._channel; }
        }

        #endregion
    }
}
