/*
 * Turns the RT416's cached status into a StatusInfoData for polling. It reads the equipment's
 * status data and play mode while holding the status lock, and returns null when the last liveness
 * check did not give Yes. On success it copies alarm, error and per-channel recording state, maps
 * the play mode to a LivePlay/PlayMode pair, and marks every item the RT416 cannot report as
 * InfoMode.None.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
	/// <summary>
	/// ポーリング取得機能のクラス。
	/// </summary>
	public class GetStatusInfo : IStatus, ICommand
	{
		#region インスタンス変数

		private Rt416Component _equipment;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="equipment"></param>
		public GetStatusInfo(IEquipment equipment)
		{
			// The cast throws InvalidCastException when the equipment is not an Rt416Component.
			this._equipment = (Rt416Component)equipment;
		}

		#endregion


		#region A-2:IStatus
		/// <summary>
		/// IStatus.AcquisitionRecorderInfo メソッド。
		/// </summary>
		public StatusInfoData AcquisitionRecorderInfo()
		{
			// Null is what the caller receives whenever StatusResultInfo is anything other than
			// Yes.
			StatusInfoData statusInfoData = null;
			
			// Holding StatusSyncLock for the whole build keeps Alarm, Err, RecordChannel and
			// StatusResultInfo from one consistent state with respect to any code that updates
			// them under the same lock.
			lock (_equipment.Status.StatusSyncLock)
			{
				if (_equipment.Status.Data.StatusResultInfo == StatusResultInfo.Yes)
				{
					//////機器の生存確認ができた場合

                    statusInfoData = new StatusInfoData();
                    statusInfoData.Alarm = _equipment.Status.Data.Alarm;   //ALARM状態の取得
                    statusInfoData.Err = _equipment.Status.Data.Err;	   //Err状態の取得

				    // Mapping: Live gives Live/Live, Play gives Play/Play, Pause gives Play/Pause;
				    // None and any other value fall back to Live/Live.
				    switch (_equipment.PlayModeState)
                    {
                        case Rt416Component.PlayMode.Live:
                            statusInfoData.LivePlay = (int)LiveStatusInfo.Live;
                            statusInfoData.PlayMode = (int)PlayModeInfo.Live;
                            break;
                        case Rt416Component.PlayMode.Play:
                            statusInfoData.LivePlay = (int)LiveStatusInfo.Play;
                            statusInfoData.PlayMode = (int)PlayModeInfo.Play;
                            break;
                        case Rt416Component.PlayMode.Pause:
                            statusInfoData.LivePlay = (int)LiveStatusInfo.Play;
                            statusInfoData.PlayMode = (int)PlayModeInfo.Pause;
                            break;
                        case Rt416Component.PlayMode.None:
							// noneは取りようがないので基本値にしておく。(Alarm項目のみセットして返す)
							statusInfoData.LivePlay = (int)LiveStatusInfo.Live;
							statusInfoData.PlayMode = (int)PlayModeInfo.Live;
							break;
						default:
                            // ここに来ることはないので基本値にしておく。(Alarm項目のみセットして返す)
							statusInfoData.LivePlay = (int)LiveStatusInfo.Live;
							statusInfoData.PlayMode = (int)PlayModeInfo.Live;
                            break;
                    }

					//RT416の記録状態確認(ALARMとLivePlayとPlayModeが何を示すのかはWiki"記録装置ステータスチェック"を参照)
					statusInfoData.RecordChannel = _equipment.Status.Data.RecordChannel; //各々記録状態を確認する場合

					//RT416はRT以外の情報を取れないため、NONEで返す
					statusInfoData.AlarmMsg = (int)InfoMode.None;			//アラームメッセージ情報
					statusInfoData.AlarmControl = (int)InfoMode.None;		//アラーム監視状態情報
					statusInfoData.EmergencyRecord = (int)InfoMode.None;	//緊急録画予約情報
					statusInfoData.ImageData = (int)InfoMode.None;			//画像データ
					statusInfoData.SDRecordButton = (int)InfoMode.None;		//SDﾘﾓｺﾝ:機器の録画ﾎﾞﾀﾝ状態		※この二つは判定方法が不明
					statusInfoData.SDPlayMode = (int)InfoMode.None;			//SDﾘﾓｺﾝ:再生ﾓｰﾄﾞ
					statusInfoData.PlaySpeed = (int)InfoMode.None;			//再生速度
					statusInfoData.Copy = (int)InfoMode.None;				//コピー中情報
					statusInfoData.Delete = (int)InfoMode.None;				//削除中情報

					statusInfoData.RecordChannelAll = (int)InfoMode.None;	//RT416は対応しない

					statusInfoData.Busy = (int)InfoMode.None;				//Busy情報(業務影響が確認できない間は送らない)
					// Always Yes at this point, since this branch is only entered when it is Yes.
					statusInfoData.StatusResultInfo = _equipment.Status.Data.StatusResultInfo;	//生存確認判定結果
				}
            }
			
			return statusInfoData;
		}
		#endregion
	}
}
