/*
 * Collapses raw terminalinfo rows into one item per terminal, where Channel becomes a bitmask of
 * channel numbers. The output is ordered by terminal number, and a null input gives an empty list.
 */
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// terminalinfo受付CGIの取得情報クラスです。
	/// </summary>
	public class TerminalInfoData
	{
		#region フィールド
		CatalogInfoCallCgiResult _result;
		Collection<TerminalInfoItem> _terminalInfoItems;
        #endregion

        #region メソッド

        /// <summary>
		/// terminalinfo受付CGIの取得情報クラスの初期化処理.
		/// </summary>
		/// <param name="result">CgiResult</param>
		/// <param name="terminalInfoItems">CgiResultItem</param>
		public TerminalInfoData(CatalogInfoCallCgiResult result, Collection<TerminalInfoItem> terminalInfoItems) {
			this._result = result;
			this._terminalInfoItems = new Collection<TerminalInfoItem>();
			if (terminalInfoItems != null)
			{
				bool[] hasTerminal = new bool[32];
				ulong[] channel = new ulong[32];
				foreach (TerminalInfoItem t in terminalInfoItems)
				{
					// Terminal must be between 1 and 32, or the array index throws
					// IndexOutOfRangeException. A terminal listed only with a null or zero channel
					// still gets an item, with mask 0.
					hasTerminal[t.Terminal - 1] = true;
					// Channel n sets bit n-1; for example, channels 1 and 3 on one terminal give 1
					// + 4 = 5. The bits are added rather than OR-ed, so channel 1 listed twice
					// yields 2.
					if(t.Channel.HasValue && t.Channel.Value>0)
						channel[t.Terminal - 1] += 1UL << (int)(t.Channel.Value - 1);
				}
				// Walking the indexes in order makes the output ascending by terminal, whatever
				// the input order.
				for (int i = 0; i < 32; i++)
				{
					if (hasTerminal[i])
					{
						TerminalInfoItem item = new TerminalInfoItem(i + 1, channel[i]);
						_terminalInfoItems.Add(item);
					}
				}
			}
		}
		#endregion

		#region プロパティ

		/// <summary>
		/// CallCgiの結果（レスポンスコード）へのアクセッサです.
		/// </summary>
		public CatalogInfoCallCgiResult Result {
			get { return _result; }
		}
		
		/// <summary>
		/// CgiResultItemへのアクセッサです.
		/// </summary>
		public Collection<TerminalInfoItem> Items {
			get { return _terminalInfoItems; }
		}


        #endregion
    }
}
