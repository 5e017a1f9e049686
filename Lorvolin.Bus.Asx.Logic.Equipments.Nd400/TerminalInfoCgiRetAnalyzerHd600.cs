/*
 * Turns a response body into a result code and a list of items from a 16-by-16 table of two-digit
 * values that follows REC_TBL. A nonzero value adds an item for its channel and 1-based position,
 * and a channel with none gets a single item with position 0. A status other than OK or a
 * malformed table yields NG with an empty list.
 */
using System;
using System.Text.RegularExpressions;
using System.Net;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>
	/// カタログ情報取得CGIレスポンスをHD600用に分析するクラス
	/// </summary>
	public class TerminalInfoCgiRetAnalyzerHd600
		:ICgiRetAnalyzer
	{
		/// <summary>
		/// 引数を分析する
		/// </summary>
		/// <param name="cgi">分析対象のCGI</param>
        /// <param name="statusCode">分析対象のレスポンスステータス</param>
		/// <returns>分析結果データ</returns>
		public object Analyze(string cgi, HttpStatusCode statusCode)
		{
			CatalogInfoCallCgiResult result = CatalogInfoCallCgiResult.NG;
			System.Collections.ObjectModel.Collection<TerminalInfoItem> outlist = new System.Collections.ObjectModel.Collection<TerminalInfoItem>();

			if (statusCode == HttpStatusCode.OK)
			{
				int iStart = cgi.IndexOf(@"REC_TBL");
				// A marker at position 0 is treated like a missing one, leaving the result NG.
				if (iStart > 0)
				{
					int iTabBegin = cgi.IndexOf( "(",iStart);
					// If no "(" follows, iTabBegin is -1 and iTabEnd is also -1, giving NG.
					int iTabEnd   = iTabBegin < 0 ? -1 : cgi.IndexOf( ");", iTabBegin);
					// A "(" with no ");" after it also fails here, because iTabEnd is then -1.
					if (iTabBegin < iTabEnd)
					{
						//チャンネル番号と有効データの抽出開始
						string strTabData =cgi.Substring(iTabBegin+1,iTabEnd-iTabBegin-1);
			
						// Matches are non-overlapping pairs, so "123" yields one match "12" and
						// the trailing digit is dropped, shifting the count.
						Regex re = new Regex(@"[0-9][0-9]",RegexOptions.IgnoreCase);
						MatchCollection match = re.Matches(strTabData);

						System.Collections.ObjectModel.Collection<int> listRec = new System.Collections.ObjectModel.Collection<int>(); 

						// Any count other than exactly 256 leaves NG and an empty list.
						if (match.Count == 256)//256項目のニュメリックデータが存在
						{
							result = CatalogInfoCallCgiResult.OK;//正常

							//項目数が(16*16=256)存在
							for (int iCh = 0; iCh < 16; iCh++)
							{
								for (int iPr = 0; iPr < 16; iPr++)
								{
									UInt64 header;
									// The flat index is iCh*16+iPr: iCh 2 and iPr 5 read match 37
									// and, if nonzero, add an item for channel 3, position 6.
									if (UInt64.TryParse(match[iCh*16+iPr].Value,out header))
									{
										if (header != 0)
										{
											// 情報設定
											TerminalInfoItem item = new TerminalInfoItem((iCh + 1), (uint)iPr + 1);
											
											// 格納
											outlist.Add(item);
											
											listRec.Add(iCh + 1);
										}
									}
									else
									{
										result = CatalogInfoCallCgiResult.NG;
										break;
									}
								}
                                // A channel whose 16 values are all zero, such as channel 3
                                // reading only "00", still gets one item with position 0.
                                if (!listRec.Contains(iCh + 1))
                                {
                                    TerminalInfoItem item = new TerminalInfoItem(iCh + 1, 0);
                                    outlist.Add(item);
                                }
							}
						}
					}
				}
			}

			return new TerminalInfoData(result, outlist);
		}
	}
}
