/*
 * A plain holder for the parsed playback CGI result: success flag, play mode and step. The
 * constructor sets PlayMode and Step to -1, meaning not found, and CgiRet stays false until the
 * analyzer sees both values.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>再生CGI送信結果。</summary>
	public class PlayCgiRet
	{
		private bool _cgiRet;
		private int _playMode;
		private int _step;

		#region プロパティー

		/// <summary>CGI送信結果プロパティー。</summary>
		public bool CgiRet
		{
			get
			{
				return _cgiRet;
			}
			set
			{
				_cgiRet = value;
			}
		}


		/// <summary>再生モードプロパティー。</summary>
		public int PlayMode
		{
			get
			{
				return _playMode;
			}
			set
			{
				_playMode = value;
			}
		}


		/// <summary>ステッププロパティー。</summary>
		public int Step
		{
			get
			{
				return _step;
			}
			set
			{
				_step = value;
			}
		}

		#endregion プロパティ

		#region コンストラクタ

		/// <summary>コンストラクタ。</summary>
		public PlayCgiRet()
		{
			// The analyzer treats -1 as not found, so these defaults must differ from any single
			// digit it can parse.
			_playMode = -1;
			_step = -1;
		}

		#endregion コンストラクタ
	}
}
