/*
 * Handles the main window's menu, toolbar and context-menu commands: saving or printing the
 * selected video frame, logging off or exiting, showing or hiding panels, switching screen
 * layouts, opening the full-screen, map, search, plugin and live-monitor windows, setting
 * electronic zoom and queuing downloads. Most handlers read the selected area's image or info from
 * uiaImageArea, act on it, and then record the action with OperationLogWriterLap under a resource
 * key. Log-off and exit do not close anything here; they set DialogResult (Retry for log-off,
 * Cancel for exit) and _frmClosingFlg for whoever shows this form. The full-screen and map
 * handlers set _flgFullScreenForm and _flgMapForm and return early while those flags are set, so
 * only one of each window is opened at a time. Slow handlers show a wait cursor and restore it in
 * a finally block.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Gui.MainAP;
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// メインフォームクラス（特化ver）
	/// </summary>
	public partial class MainForm : Form

	{

		#region イベント定義

		#region 設定ポップアップクリック

		/// <summary>
		/// 静止画保存メニュークリック時の処理です。
		/// </summary>
		private void mnuStillPicturePreservation_Click(object sender, EventArgs e)
		{
			// Takes a snapshot of the selected area; null means no image could be taken, which
			// leads to the error message at the bottom instead of a dialog.
			VideoImage videoImage = uiaImageArea.GetVideoImage(uiaImageArea.SelectPositon);
			if (videoImage != null)
			{
				AsDateTime printTime = videoImage.PrintDateTime;
				// Without a print time the current time is used, so the suggested file name can
				// always be built.
				if (printTime == null)
				{
					printTime = AsDateTime.FromNow();
				}

				SaveFileDialog dialog = new SaveFileDialog();
				dialog.InitialDirectory = _saveFileDialogSaveDirectory;
				// The suggested name is the local time as fixed-width digits plus ".jpg". For
				// example, a time of 9:05:03 ends the name in "090503.jpg", and zero-padding keeps
				// names sortable by time.
				dialog.FileName = printTime.LocalTime.Year.ToString("0000") +
					printTime.LocalTime.Month.ToString("00") +
					printTime.LocalTime.Day.ToString("00") +
					printTime.LocalTime.Hour.ToString("00") +
					printTime.LocalTime.Minute.ToString("00") +
					printTime.LocalTime.Second.ToString("00") +
					".jpg";
				dialog.AddExtension = true;
				dialog.DefaultExt = "jpg";
				// The localized description and the "*.jpg" pattern are joined with "|", the
				// separator SaveFileDialog expects between a filter's label and its pattern.
				dialog.Filter = this._mainRM.GetString("MF_ETC_FILETYPE") + "|*.jpg";		// ファイルの種類
				dialog.OverwritePrompt = true;
				dialog.CheckPathExists = true;

				// Nothing is written or logged unless the user confirms with OK.
				if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// 保存場所をフィールドで保持しダイアログを開いた際そのディレクトリを開くようにする
					// 現状はアプリケーション終了時まで保持する
					_saveFileDialogSaveDirectory = Path.GetDirectoryName(dialog.FileName);

					//保存前にファイルが存在しているか判定しておく
					bool lastExists = false;
					// Whether the file existed is read before saving, so the catch block only
					// deletes a file that this save created; an existing file the user chose to
					// overwrite is left in place.
					try
					{
						//保存前にファイルが実在しているか保持
						lastExists = File.Exists(dialog.FileName);
						//保存
						videoImage.Image.Save(dialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
						// The operation log is written only after Save returns without an
						// exception.
						OperationLogWriterLap("OPE_LOG_IMG_SAVE", true, true, false); //コマンドログ記録
					}
					catch (Exception exp)
					{
						// Save failures are logged at trace level and reported to the user; the
						// exception does not leave the handler.
						APLog.Print("MainForm", APLog.LogLevel.Trace, "mnuStillPicturePreservation_Click ex=" + exp.Message);

						//保存が中途半端なものならサッサと消しとく
						try
						{
							// Deleting the partly written file is best effort; any error it raises
							// is swallowed so the message below is still shown.
							if (!lastExists)
							{
								File.Delete(dialog.FileName);
							}
						}
						catch
						{
						}

						MessageBox.Show(
							this._mainRM.GetString("MF_MSG_SAVE_ERR"),
							this._mainRM.GetString("MF_MSG_SAVE_TITLE"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation,
							MessageBoxDefaultButton.Button1,
							0);
					}

				}
				// The dialog and the snapshot image are disposed on every path that got an image,
				// whether the user saved, cancelled or the save failed.
				dialog.Dispose();
				videoImage.Image.Dispose();
			}
			else
			{
				MessageBox.Show(
					this._mainRM.GetString("MF_MSG_IMAGE_GET_ERR"),
					this._mainRM.GetString("MF_MSG_SAVE_TITLE"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button1,
					0);
			}
		}
		#endregion

		/// <summary>
		/// 印刷メニュークリック時の処理です。
		/// </summary>
		private void mnuPrint_Click(object sender, EventArgs e)
		{
			// A new PrinterSettings describes the default printer; printing is refused when there
			// is no valid default printer or when it is a plotter.
			PrinterSettings ps = new PrinterSettings();
			if (ps.IsValid && !ps.IsPlotter)
			{
				VideoImage videoImage = uiaImageArea.GetVideoImage(uiaImageArea.SelectPositon);
				if (videoImage != null)
				{
					string time = string.Empty;
					// When the image has no print time, an empty string is passed to the print
					// form as the time text.
					if ((videoImage.PrintDateTime != null))
					{
						time = _asDateformatter.FormatDateTime(videoImage.PrintDateTime);
					}

					// The print form gets the image together with the selected area's equipment
					// and camera names and IDs.
					PrintForm frmPrint = new PrintForm(videoImage.Image,
														uiaImageArea.SelectAreaInfo.equipmentName,
														uiaImageArea.SelectAreaInfo.cameraName,
														time,
														uiaImageArea.SelectAreaInfo.equipmentID,
														uiaImageArea.SelectAreaInfo.cameraID);

					// ShowDialog blocks until the print form is closed, so the image is disposed
					// only after printing is done.
					frmPrint.ShowDialog();
					frmPrint.Dispose();
					videoImage.Image.Dispose();
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(
						this._mainRM.GetString("MF_MSG_IMAGE_GET_ERR"),
						this._mainRM.GetString("MF_MSG_PRINT_TITLE"),
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Exclamation,
						System.Windows.Forms.MessageBoxDefaultButton.Button1, 0);
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(
				this._mainRM.GetString("PRINT_MSG_IMAGE_ERR"),
				this._mainRM.GetString("PRINT_MSG_TITLE"),
				System.Windows.Forms.MessageBoxButtons.OK,
				System.Windows.Forms.MessageBoxIcon.Exclamation,
				System.Windows.Forms.MessageBoxDefaultButton.Button1, 0);
			}
		}

		/// <summary>
		/// ログオフメニュークリック時の処理です。
		/// メインフォームのクローズをすやすやする時とは違い、ダイアログを
		/// 閉じる場合は非常時ログインを終了するのでダイアログをとじるまえに
		/// 終了確認をかける。
		/// </summary>
		private void mnuLogOff_Click(object sender, EventArgs e)
		{
			// The flag is cleared on each click and set again only when a download is still
			// running.
			_flgLogOff = false;
			if (_frmDownload != null)  		//ダウンロードフォーム生きてるかいね
			{
				// While the download form is open and its download has not finished, the result is
				// set to Retry at once, with no confirmation, no log entry and no _frmClosingFlg.
				if (_flgDownloadForm == true && _frmDownload.FlagdownloadEnd == false)  //ダウンロードフォーム起動してたらログオフ動作はしやしない
				{
					DialogResult = DialogResult.Retry;
					_flgLogOff = true;  //ログオフ動作すんで
				}
				else  								//ダウンロードフォーム起動してないらログオフ動作くれ～
				{
					if (System.Windows.Forms.MessageBox.Show(
										this._mainRM.GetString("MF_MSG_LOGOFF"),
										this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
										MessageBoxButtons.OKCancel,
										MessageBoxIcon.Question,
										MessageBoxDefaultButton.Button1, 0) == DialogResult.OK)
					{
						// On confirmation the SD search display goes back to normal mode before
						// the form is marked as closing and handed the Retry result.
						SetDisplaySdPlayMode(SdSearchStatus.NormalMode);
						_frmClosingFlg = true;
						DialogResult = DialogResult.Retry;
						OperationLogWriterLap("OPE_LOG_LOG_OUT", false, false, false);
					}
				}
			}
			else						  //ダウンロードフォーム生きてないらいねんろぐおふかくにんへごあんない
			{
				// This branch does the same confirmation and log-off steps as the one above, for
				// the case where no download form exists.
				if (System.Windows.Forms.MessageBox.Show(
										this._mainRM.GetString("MF_MSG_LOGOFF"),
										this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
										MessageBoxButtons.OKCancel,
										MessageBoxIcon.Question,
										MessageBoxDefaultButton.Button1, 0) == DialogResult.OK)
				{
					SetDisplaySdPlayMode(SdSearchStatus.NormalMode);
					_frmClosingFlg = true;
					DialogResult = DialogResult.Retry;
					OperationLogWriterLap("OPE_LOG_LOG_OUT", false, false, false);
				}
			}
		}

		/// <summary>
		/// 終了メニュークリック時の処理です。
		/// </summary>
		private void mnuExit_Click(object sender, EventArgs e)
		{
			// Same structure as log-off, but the result is Cancel and the flag is _flgLogOut.
			_flgLogOut = false;
			if (_frmDownload != null)
			{
				if (_flgDownloadForm == true && _frmDownload.FlagdownloadEnd == false)
				{
					// A running download leads to Cancel without confirmation, without logging and
					// without setting _frmClosingFlg.
					DialogResult = DialogResult.Cancel;
					_flgLogOut = true;
				}
				else
				{
					if (System.Windows.Forms.MessageBox.Show(
										this._mainRM.GetString("MF_MSG_EXIT"),
										this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
										MessageBoxButtons.OKCancel,
										MessageBoxIcon.Question,
										MessageBoxDefaultButton.Button1, 0) == DialogResult.OK)
					{
						// After confirmation only the closing flag, the Cancel result and the log
						// entry are set.
						_frmClosingFlg = true;
						DialogResult = DialogResult.Cancel;
						//コマンドログ記録（備考なしのファイル終了）
						OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
						//後始末はLoginFormで
					}
				}
			}
			else
			{
				if (System.Windows.Forms.MessageBox.Show(
									this._mainRM.GetString("MF_MSG_EXIT"),
									this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
									MessageBoxButtons.OKCancel,
									MessageBoxIcon.Question,
									MessageBoxDefaultButton.Button1, 0) == DialogResult.OK)
				{
					_frmClosingFlg = true;
					DialogResult = DialogResult.Cancel;
					//コマンドログ記録（備考なしのファイル終了）
					OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
					//後始末はLoginFormで
				}
			}
		}

		/// <summary>
		/// コントロールパネル表示チェック時の処理です。
		/// </summary>
		private void mnuControlPanel_CheckedChanged(object sender, EventArgs e)
		{
			// The image area's width is worked out from the form width each time, so repeated
			// toggles don't pile up. With a 200-pixel control panel, the area starts at x=202 (the
			// panel width plus a 2-pixel gap) and is 200 pixels narrower than Size.Width −
			// ND400_IMAGE_INDEX.
			if (this.mnuControlPanel.Checked)
			{
				tlpControl.Visible = true;
				this.uiaImageArea.Location = new System.Drawing.Point(
					tlpControl.Width+2, uiaImageArea.Location.Y);
				this.uiaImageArea.Size = new System.Drawing.Size(
					this.Size.Width - ND400_IMAGE_INDEX -
					tlpControl.Size.Width, this.uiaImageArea.Size.Height);
			}
			else
			{
				// When the panel is hidden, the area returns to x=0 and takes the full width less
				// ND400_IMAGE_INDEX.
				tlpControl.Visible = false;
				this.uiaImageArea.Location = new System.Drawing.Point(
					0, uiaImageArea.Location.Y);
				this.uiaImageArea.Size = new System.Drawing.Size(
					this.Size.Width - ND400_IMAGE_INDEX,
					this.uiaImageArea.Size.Height);
			}
		}

		/// <summary>
		/// 操作表示チェック時の処理です。
		/// </summary>
		private void mnuOperationPanel_CheckedChanged(object sender, EventArgs e)
		{
			// The height is changed by a relative amount, so it stays right only if checks and
			// unchecks alternate. For example, a 600-pixel area with a 100-pixel operation panel
			// goes to 500 when shown and back to 600 when hidden.
			if (this.mnuOperationPanel.Checked)
			{
				this.pnlOperation.Visible = true;
				this.uiaImageArea.Size = new System.Drawing.Size(
					this.uiaImageArea.Size.Width,
					this.uiaImageArea.Size.Height - this.pnlOperation.Height);
			}
			else
			{
				this.pnlOperation.Visible = false;
				this.uiaImageArea.Size = new System.Drawing.Size(
					this.uiaImageArea.Size.Width,
					this.uiaImageArea.Size.Height + this.pnlOperation.Height);
			}
		}

		/// <summary>
		/// 状態表示チェック時の処理です。
		/// </summary>
		private void mnuStatusIndication_CheckedChanged(object sender, EventArgs e)
		{
			// This only switches the information overlay drawn on the image area; the log entry is
			// written by the Click handler below.
			if (this.mnuStatusIndication.Checked)
			{
				this.uiaImageArea.ImageInformation = true;
			}
			else
			{
				this.uiaImageArea.ImageInformation = false;
			}
		}

		#region アイコンクリック

		/// <summary>
		/// 状態表示INメニュークリック時の処理を行います。
		/// </summary>
		private void mnuStatusIndication_Click(object sender, EventArgs e)
		{
			// Logs whichever Checked state the item holds when Click is raised; the display itself
			// is changed in CheckedChanged.
			if (this.mnuStatusIndication.Checked)
			{
				//コマンドログ記録
				this.OperationLogWriterLap("OPE_LOG_DISP_INFORMATION_ON", false, false, false);
			}
			else
			{
				//コマンドログ記録
				this.OperationLogWriterLap("OPE_LOG_DISP_INFORMATION_OFF", false, false, false);
			}
		}

		/// <summary>
		/// 1画面表示メニューチェック時の処理を行います。
		/// </summary>
		private void mnuOneDisplayMode_Click(object sender, EventArgs e)
		{
			// Works only when one-screen mode is not already on, so clicking the active mode
			// neither logs nor changes anything.
			if (!this.tbrOneDisplayMode.Checked)
			{
				//コマンドログ記録
				this.OperationLogWriterLap("OPE_LOG_DISP_ONE_MODE", false, false, false);
				// The toolbar button and the menu item are set together and the select-frame pair
				// is cleared, so just one of the two modes is marked. The image area itself is not
				// changed here.
				this.tbrOneDisplayMode.Checked = true;
				this.mnuOneDisplayMode.Checked = true;

				this.tbrSelectFrameDisplayMode.Checked = false;
				this.mnuSelectFrameDisplayMode.Checked = false;
			}
		}

		/// <summary>
		/// 選択枠表示メニューチェック時の処理を行います。
		/// 選択枠表示チェックです。
		/// </summary>
		private void mnuSelectFrameDisplayMode_Click(object sender, EventArgs e)
		{
			// Mirror of the one-screen handler: logs and switches the marks only when select-frame
			// mode is not yet active.
			if (!this.tbrSelectFrameDisplayMode.Checked)
			{
				//コマンドログ記録
				this.OperationLogWriterLap("OPE_LOG_DISP_SELECT_FRAME", false, false, false);
				this.tbrOneDisplayMode.Checked = false;
				this.mnuOneDisplayMode.Checked = false;

				this.tbrSelectFrameDisplayMode.Checked = true;
				this.mnuSelectFrameDisplayMode.Checked = true;
			}
		}

		#region アイコンクリック(各カメラ画面ボタン)

		/// <summary>
		/// 画面切替ボタンクリック時の処理を行います。
		/// </summary>
		private void mnuStrokesSwitch_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				string logType = null;

				// The layout is chosen by the sender's Tag converted to an integer.
				// Convert.ToInt32 turns a null Tag into 0, which selects one-screen mode, and a
				// Tag of "3" selects FourCMode.
				switch (Convert.ToInt32(((ToolStripItem)sender).Tag, null))
				{
					case 0:
						logType = "OPE_LOG_DISP_SCREEN_1";
						this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
						break;
					case 1:
						// Tag 1 always uses FourAMode, but the log key depends on
						// _operationMaxScreenNumber: 9 or less logs "OPE_LOG_DISP_SCREEN_4" and
						// anything higher logs "OPE_LOG_DISP_SCREEN_4A".
						if (_operationMaxScreenNumber <= 9)
						{
							logType = "OPE_LOG_DISP_SCREEN_4";
						}
						else
						{
							logType = "OPE_LOG_DISP_SCREEN_4A";
						}
						this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourAMode;
						break;
					case 2:
						logType = "OPE_LOG_DISP_SCREEN_4B";
						this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourBMode;
						break;
					case 3:
						logType = "OPE_LOG_DISP_SCREEN_4C";
						this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourCMode;
						break;
					case 4:
						logType = "OPE_LOG_DISP_SCREEN_4D";
						this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourDMode;
						break;
					case 5:
						logType = "OPE_LOG_DISP_SCREEN_9";
						this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.NineMode;
						break;
					case 6:
						logType = "OPE_LOG_DISP_SCREEN_16";
						this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixteenMode;
						break;
				}
				// Restart runs even for a Tag outside 0–6; in that case the mode is unchanged and,
				// since logType stays null, nothing is logged.
				this.uiaImageArea.Restart();
				if (logType != null)
				{
					//コマンドログ記録
					this.OperationLogWriterLap(logType, false, false, false);
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

		}

		#endregion

		#region アイコンクリック(機能ボタン)

		/// <summary>
		/// 全画面表示操作アイコンクリック時の処理を行います。
		/// </summary>
		private void mnuFullScreen_Click(object sender, EventArgs e)
		{
			try
			{
				//過去に全画面フォームをつくっている場合おまえで十分
				if (_flgFullScreenForm)
				{
					// A second click while the full-screen form exists returns here without
					// logging or creating another form.
					return;
				}
				//全画面フォーム作った
				_flgFullScreenForm = true;
				//コマンドログ記録
				this.OperationLogWriterLap("OPE_LOG_DISP_FULL_SCREEN", false, false, false);

				this.Cursor = Cursors.WaitCursor;
				//IMGエリアでのライブ受信はこれいじょういらないよな
				this.uiaImageArea.StopAllArea();

				//fullscreenをつくる
				FullScreenForm fullscreenform = new FullScreenForm(this._cu950ControllerEventManager);
				// The new form is also kept in _fullScreenForm so the form can be reached after
				// this handler returns.
				_fullScreenForm = fullscreenform;
				//全画面特有のコントロールをセット
				this.ShowFullScreenPopupMessage(fullscreenform);

				//多重起動防止を監視。閉じたらhandlerへgo
				fullscreenform.FormClosedBefore += new EventHandler(this.FullScreenFormClosedHandler);

				//フルスクリーンに情報を投げる
				//映像取ってきて
				fullscreenform.AreaImageData = this.uiaImageArea.AreaImageData;
				//セレクトエリアNo送ってから
				fullscreenform.SelectAreaNo = this.uiaImageArea.SelectPositon;
				// 状態表示アイコン
				fullscreenform.InformationBar = this.uiaImageArea.ImageInformation;
				//areamodeわたそう
				fullscreenform.AreaMode = this.uiaImageArea.AreaMode;
				//いまの状態に応じてLIVEするかプレイするか考えるべか
				//ライブ
				if ((this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Live))
				{
					// Live state starts live video; Play and PlaySD restart playback from Playtime
					// in the matching mode; any other state starts neither.
					fullscreenform.StartLive();
				}
				//プレイ？
				else if ((this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play ||
					this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.PlaySD))
				{
					if ((this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play))
					{
						//プレイ起動
						fullscreenform.StartPlay(this.uiaImageArea.Playtime, ImageAreaUC.PlayMode.Play);
					}
					else
					{
						//SD再生
						fullscreenform.StartPlay(this.uiaImageArea.Playtime, ImageAreaUC.PlayMode.SDPlay);
					}
				}

				//ownerフォームに登録
				this.AddOwnedForm(fullscreenform);

				// 現在の状態に応じて、フルスクリーン画面のボタンを設定する。
				if (this.mnuOneDisplayMode.CheckState == CheckState.Checked)
				{
					// １画面表示
					fullscreenform.CameraSetMode = FullScreenForm.CameraSetModeType.OneArea;

				}
				else
				{
					// 選択枠表示
					fullscreenform.CameraSetMode = FullScreenForm.CameraSetModeType.SelectArea;
				}
				// In the normal window state the current location is saved in _mainFormLocation
				// and the main form is moved to the full-screen form's location; maximized or
				// minimized windows are not moved.
				fullscreenform.Show();
				if (this.WindowState == FormWindowState.Normal)
				{
					_mainFormLocation = this.Location;
					this.Location = fullscreenform.Location;
				}
				// Both the toolbar button and the whole main form are disabled while the
				// full-screen form is open.
				this.tbrFullScreen.Enabled = false;

				Enabled = false;

				//ツリー選択人のフルスクリーンセット
				this._cu950ControllerEventManager.FullScreenFormObjectSetting(fullscreenform);

				// ジャンプインターバル設定の設定で取り込む
				fullscreenform.JumpInterval = this.cboJumpInterval.SelectedIndex;
				// SD SEARCH コントロールの設定
				fullscreenform.CboAuto = this.cboAuto.SelectedIndex;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// ライブ監視操作アイコンクリック時の処理を行います。
		/// </summary>
		private void mnuMonitoringScreen_Click(object sender, EventArgs e)
		{
			// Any failure in starting the process or setting the remote flag is caught and only
			// written to the console; nothing is logged to the operation log.
			try
			{
				// 別プロセスでライブ監視アプリケーションを起動する
				Process p = new Process();
				// The live monitor runs as a separate process from the assembly folder. Any
				// failure is only written to the console.
				// Porting: the file name given to Process.Start is joined with the platform's separator.
				p.StartInfo.FileName = System.IO.Path.Combine(ConstantManager.GetAssemblyPath(), "asm100live.exe");
				p.Start();

				// ライブ監視アプリケーションに起動フラグはON
				MainAPRemoteObject remote = new MainAPRemoteObject();
				// The remote object's flag is set only after Start returns without error.
				remote.DisplayLiveMonitorState = true;
				//コマンドログ記録
				this.OperationLogWriterLap("OPE_LOG_DISP_LIVE_MONITOR", false, false, false);
			}
			catch (Exception ex)
			{
				System.Console.WriteLine("●ライブ専用モニタ起動失敗 ： " + ex.Message);
			}
		}

		/// <summary>
		/// マップ監視操作アイコンクリック時の処理を行います。
		/// </summary>
		private void mnuMapForm_Click(object sender, EventArgs e)
		{
			try
			{
				//mapForm表示していないことを確認する。(何回も立ち上がらないように)
				if (this._flgMapForm)
				{
					// While a map form is open, further clicks return here and nothing is logged.
					return;
				}
				_flgMapForm = true;

				//コマンドログ記録
				this.OperationLogWriterLap("OPE_LOG_DISP_MAP_MONITOR", false, false, false);

				// The closed handler, the camera icon events and the alarm, hardware and network
				// error handlers are all hooked up before Show, so the map receives events from
				// the moment it appears.
				this.Cursor = Cursors.WaitCursor;

				//フォーム生成
				MapForm mapForm = new MapForm();

				//カメラアイコンクリック時イベント
				mapForm.CameraIconClick += new MainApEquipmentEventHandler(this.MapCameraIconClickHandler);
				//カメラアイコン操作補助イベント
				mapForm.CameraIconOperateAux += new MainApEquipmentAuxEventHandler(this.MapCameraIconOperateAuxHandler);
				//フォームクローズイベント
				mapForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MapFormClosedHandler);

				// 警告・制限イベント
				ErrorEventManager.Instance.ConnectAlarmEventHandler(new EventHandler<AlarmEventArgs>(mapForm.AlarmEventHandler));
				// ハードウェアエラー通知処理
				ErrorEventManager.Instance.ConnectHardwareErrorEventHandler(new EventHandler<HardwareErrorEventArgs>(mapForm.HardwareErrorEventHandler));
				// ネットワーク化エラー通知処理
				ErrorEventManager.Instance.ConnectNetworkErrorEventHandler(new EventHandler<NetworkErrorEventArgs>(mapForm.NetworkErrorEventHandler));
				//MAP全体のアラームリセット
				this.ResetAlarmMapCameraIcon = new ResetAlarmMapCameraIconDelegate(mapForm.ResetAlarm);
				//MAP全体のアラームセット
				this.SetAlarmMapCameraIcon = new SetAlarmMapCameraIconDelegate(mapForm.SetAlarm);
				//MAP全体のアラームリセット
				this.ResetMapCameraIcon = new ResetMapCameraIconDelegate(mapForm.ResetCameraIcon);

				//フォーム表示
				mapForm.Show();
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// プラグイン実行操作アイコンクリック時の処理を行います。
		/// </summary>
		private void mnuPlugin_Click(object sender, EventArgs e)
		{
			// The wait cursor is set before the try block, and the finally block at the end
			// restores it on every path.
			APLog.Print("MainForm", APLog.LogLevel.Trace, "mnuPlugin_Click()");

			this.Cursor = Cursors.WaitCursor;

			//コマンドログ記録
			this.OperationLogWriterLap("OPE_LOG_PLUGIN", false, false, false);

			string pluginFileName = string.Empty;
			string pluginArguments = string.Empty;
			// PluginArguments and PluginWaitTime are optional: if reading either throws, the empty
			// string and the 10000 ms default stay. PluginFileName is required; if it cannot be
			// read, the outer catch shows the plugin error.
			int pluginWaitTime = 10000;

			Process p = null;

			try
			{
				pluginFileName = ConstantManager.Instance.GetAsString("PluginFileName");
				try
				{
					pluginArguments = ConstantManager.Instance.GetAsString("PluginArguments");
				}
				catch
				{
				}
				try
				{
					pluginWaitTime = ConstantManager.Instance.GetAsInt("PluginWaitTime");
				}
				catch
				{
				}

				// プラグインの起動
				if (string.IsNullOrEmpty(pluginArguments))
				{
					// Arguments are passed only when a non-empty value was read.
					p = System.Diagnostics.Process.Start(pluginFileName);
				}
				else
				{
					p = System.Diagnostics.Process.Start(pluginFileName, pluginArguments);
				}

				//起動を待つ
				p.WaitForInputIdle(pluginWaitTime);

				// プロセスが終了していた場合は、起動失敗のメッセージを表示
				if (p.HasExited)
				{
					APLog.Print("MainForm", APLog.LogLevel.Trace, "mnuPlugin_Click() ★起動失敗");
					MessageBox.Show(this._mainRM.GetString("MF_MSG_PLUGIN_ERR"),
									this._mainRM.GetString("MF_MSG_PLUGIN_TITLE"),
									MessageBoxButtons.OK,
									MessageBoxIcon.Exclamation,
									MessageBoxDefaultButton.Button1, 0);
				}
			}
			catch (Exception ex)
			{
				APLog.Print("MainForm", APLog.LogLevel.Trace, "mnuPlugin_Click() ★ex=" + ex.ToString());
				MessageBox.Show(this._mainRM.GetString("MF_MSG_PLUGIN_ERR"),
								this._mainRM.GetString("MF_MSG_PLUGIN_TITLE"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Exclamation,
								MessageBoxDefaultButton.Button1, 0);
			}
			finally
			{
				// Close and Dispose only release this process handle; a plugin that started keeps
				// running.
				if (p != null)
				{
					p.Close();
					p.Dispose();
				}
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 検索操作アイコンクリック時の処理を行います。
		/// </summary>
		private void mnuSearchForm_Click(object sender, EventArgs e)
		{
			// Both ID lists are rebuilt from the equipment tree on every click and passed to the
			// search form.
			Collection<int> equipmentIDs = new Collection<int>();
			Collection<int> cameraIDs = new Collection<int>();

			try
			{
				this.Cursor = Cursors.WaitCursor;

				#region クロスデータ作成

				//フフフ。クロスデータ作ったるで
				foreach (TreeNode node in this.tvwEquipments.Nodes)
				{
					//speecialTreeNodeキャスト
					EquipmentTreeNode equipmentnode = (EquipmentTreeNode)node;
					//ノードから見る
					switch (node.ImageIndex)
					{
						case 5:
						case 6:
						case 7:
						case 15:
						case 17:
						case 19:
							//接続済カメラ検索用データ
							equipmentIDs.Add(equipmentnode.EquipmentId);
							break;
						default:
							break;
					}
					// Camera children are checked whatever the parent's image index is; only
					// cameras with image index 8 or 9 are added.
					foreach (TreeNode camera in equipmentnode.Nodes)
					{
						EquipmentTreeNode cameraTreeNode = (EquipmentTreeNode)camera;
						switch (camera.ImageIndex)
						{
							//カメラノード生きてる？
							case 8:
							case 9:
								//カメラ検索用のクロスデータ
								cameraIDs.Add(cameraTreeNode.CameraId);
								break;
							default:
								break;
						}
					}
				}

				#endregion

				//検索じゃゴラぁ
				if (_flgResearch)
				{
					// When _flgResearch is set, the previous form's SearchInfo is passed into the
					// new form, so the last conditions carry over. It is read here, before the old
					// form is disposed below.
					SearchForm frmSearch = new SearchForm(
						this.SetDisplaySdPlayMode,
						this.OneStrokePlayForSearch,
						this.StopPlay,
						this.ClearImageArea,
						equipmentIDs,
						cameraIDs,
						this._searchForm.SearchInfo);
					frmSearch.Closed += new EventHandler(this.frmSearch_Closed);

					// The old search form is disposed only after the new one exists, and the new
					// one then takes its place in _searchForm.
					if (_searchForm != null)
					{
						_searchForm.Dispose();
						_searchForm = null;
					}
					_searchForm = frmSearch;

					frmSearch.ShowDialog();
				}
				else
				{
					SearchForm frmSearch = new SearchForm(
						this.SetDisplaySdPlayMode,
						this.OneStrokePlayForSearch,
						this.StopPlay,
						this.ClearImageArea,
						equipmentIDs,
						cameraIDs);
					frmSearch.Closed += new EventHandler(this.frmSearch_Closed);

					if (_searchForm != null)
					{
						_searchForm.Dispose();
						_searchForm = null;
					}
					_searchForm = frmSearch;

					frmSearch.ShowDialog();
				}
			}
			finally
			{
				// After the modal search form closes, the first result row is selected and the
				// list is focused, but only if there is at least one result.
				this.Cursor = Cursors.Default;

				// 検索結果ビューにデータが入っていたら戦闘行を選択する。
				if (this.lvwSearchResult.Items.Count != 0)
				{
					//戦闘行に色つけとく
					this.lvwSearchResult.Items[0].Selected = true;
					this.lvwSearchResult.Select();
				}
			}
		}

		/// <summary>
		/// バージョン情報操作アイコンクリック時の処理を行います。
		/// </summary>
		private void mnuVersionInfomation_Click(object sender, EventArgs e)
		{
			//コマンドログ記録
			this.OperationLogWriterLap("OPE_LOG_DISP_HELP_VERSION", false, false, false);

			// バージョン表示のポップアップを作成
			StartSplashForm dialog = new StartSplashForm(true);
			// The splash form built with true is shown modally, centered on the main window, as
			// the version display.
			dialog.StartPosition = FormStartPosition.CenterParent;
			dialog.ShowDialog();
		}

		#endregion

		#region アイコンクリック 映像制御の電子ズーム
		/// <summary>
		/// 電子ズーム１時の処理を行います。
		/// </summary>
		private void cmnElectronicZoom1_Click(object sender, EventArgs e)
		{
			//コマンドログ記録
			this.OperationLogWriterLap("OPE_LOG_ZOOM_1", true, true, false);

			// Zoom applies only to the selected area. The three context items are checked so that
			// just the active factor shows a mark.
			this.uiaImageArea.OperatesCameraElectronicZoom(uiaImageArea.SelectPositon, ImageAreaUC.ElectronicZoomType.OneTimes);
			this.cmnElectronicZoom1.Checked = true;
			this.cmnElectronicZoom2.Checked = false;
			this.cmnElectronicZoom4.Checked = false;
		}

		/// <summary>
		/// 電子ズーム２時の処理を行います。
		/// </summary>
		private void cmnElectronicZoom2_Click(object sender, EventArgs e)
		{
			//コマンドログ記録
			this.OperationLogWriterLap("OPE_LOG_ZOOM_2", true, true, false);

			// Same as the 1x handler, with 2x zoom.
			this.uiaImageArea.OperatesCameraElectronicZoom(uiaImageArea.SelectPositon, ImageAreaUC.ElectronicZoomType.TwoTimes);
			this.cmnElectronicZoom1.Checked = false;
			this.cmnElectronicZoom2.Checked = true;
			this.cmnElectronicZoom4.Checked = false;
		}

		/// <summary>
		/// 電子ズーム４時の処理を行います。
		/// </summary>
		private void cmnElectronicZoom4_Click(object sender, EventArgs e)
		{
			//コマンドログ記録
			this.OperationLogWriterLap("OPE_LOG_ZOOM_4", true, true, false);

			// Same as the 1x handler, with 4x zoom.
			this.uiaImageArea.OperatesCameraElectronicZoom(uiaImageArea.SelectPositon, ImageAreaUC.ElectronicZoomType.FourTimes);
			this.cmnElectronicZoom1.Checked = false;
			this.cmnElectronicZoom2.Checked = false;
			this.cmnElectronicZoom4.Checked = true;
		}

		#endregion

		#endregion

		#region コンテキストクリック

		#region タイムライン

		/// <summary>
		/// ダウンロードトリック押下時の処理を行います。
		/// </summary>
		private void cmnDownload_Click(object sender, EventArgs e)
		{
			try
			{
				// If the selected area has no time, nothing is queued and only the cursor is
				// restored.
				AsDateTime datetime = this.uiaImageArea.SelectAreaTime;

				if (datetime != null)
				{
					this.Cursor = Cursors.WaitCursor;

					//ダウンロードツリーからとってきちゃいまーす
					this.CheckDownloadTreeFromRightClick(
						this.uiaImageArea.SelectAreaInfo.equipmentID,
						this.uiaImageArea.SelectAreaInfo.cameraCH);
					// The download tree entry is checked for the selected equipment and camera
					// channel, and the download time is set around the selected time using the
					// same -5 and 590 values as the search-result download.
					this.SetDownloadTimeFromRightClick(
						datetime,
						-5,
						590);

					// SD再生モードの際に表示位置を調整して、SDオプションに「入」を表示する
					if (this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.PlaySD)
					{
						// The reserved-SD option is checked only when the area is in SD playback.
						this.chkReservedSD.Checked = true;
					}
					else
					{
						this.chkReservedSD.Checked = false;
					}

					// The previously open panel gets its closed bitmap only when it is not already
					// the download panel.
					if (_lastTimePanelOpenRowNo != DOWNLOAD_PANEL_ROWNO)
					{
						ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
					}

					this.picDownLoad.Image = this.imgOpenpanelOpen;
					this.lblDownLoad.BackColor = clrPaneleBase;
					this.ExpandtlpControl(DOWNLOAD_PANEL_ROWNO);

					// The download row is recorded as the last opened panel, so the next panel
					// change can close it.
					_lastTimePanelOpenRowNo = DOWNLOAD_PANEL_ROWNO;
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		#endregion

		/// <summary>
		/// クリアクリック時の処理を行います。
		/// </summary>
		private void cmnClear_Click(object sender, EventArgs e)
		{
			// An all-empty ImageInfo, with zero IDs and empty names, is built below and started as
			// live video, which blanks the selected area.
			ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo();

			try
			{
				this.Cursor = Cursors.WaitCursor;

				//イメージエリア初期化（クリア）
				imageInfo.equipmentID = 0;
				imageInfo.equipmentName = "";
				imageInfo.equipmentType = 0;
				imageInfo.cameraID = 0;
				imageInfo.cameraCH = 0;
				imageInfo.cameraName = "";
				imageInfo.type = "";
				imageInfo.iconType = "";
				imageInfo.additionImageInfo.alarmMessage = "";
				imageInfo.getTarget = 0;

				//これでライブどす
				this.uiaImageArea.StartLiveSingularImage(imageInfo);
				// The area click and layout-change handlers are called directly so the rest of the
				// window refreshes as it would after a real click on the area.
				this.uiaImageArea_AreaClick(sender, e);
				this.uiaImageArea_AreaModeChange(this.uiaImageArea.AreaMode);
				//SD出力修正　クリア押してもSD検索モードに(ヽ´ん｀)
				SetDisplaySdPlayMode(SdSearchStatus.NormalMode);
				//コマンドログ記録
				this.OperationLogWriterLap("OPE_LOG_CLEAR", false, false, false);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 検索結果ダウンロードクリック時の処理を行います。
		/// </summary>
		private void cmnSearchResultDownload_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				//日付と時刻の取得
				SearchResultItem item;

				//選択した検索結果をかき集めて
				foreach (ListViewItem chklvw in this.lvwSearchResult.SelectedItems)
				{
					// Every selected row with a non-null Tag is queued; rows without a Tag are
					// skipped, and a Tag that is not a SearchResultItem fails the cast.
					if (chklvw.Tag != null)
					{
						item = (SearchResultItem)chklvw.Tag;

						//ダウンロードをキックして
						this.CheckDownloadTreeFromRightClick(item.EquipmentId, item.ChannelId);
						this.SetDownloadTimeFromRightClick(
							item.RecordDateTime,
							-5,
							590);
					}
				}

				// SD保存のバックアップを選んでいる場合
				if (this._searchForm.SearchInfo.searchType == SearchForm.KindOfSearch.Event)
				{
					// The reserved-SD option is checked only when the last search was an event
					// search with the SD backup condition set to Event; any other search leaves it
					// unchecked.
					if (this._searchForm.SearchInfo.eventSearchCondition.SdBackupSearch == SearchEventExistence.Event)
					{
						this.chkReservedSD.Checked = true;
					}
					else
					{
						this.chkReservedSD.Checked = false;
					}
				}
				else
				{
					this.chkReservedSD.Checked = false;
				}

				//ドラックパネルをドロップして
				this.ReplaceTheCloseBitmap(this._lastTimePanelOpenRowNo);

				this.picDownLoad.Image = this.imgOpenpanelOpen;
				this.lblDownLoad.BackColor = clrPaneleBase;

				this.ExpandtlpControl(DOWNLOAD_PANEL_ROWNO);

				// 最後に展開したパネル
				_lastTimePanelOpenRowNo = DOWNLOAD_PANEL_ROWNO;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		#endregion

		#region AVMD

		/// <summary>
		/// AVMDフレームチェック時の処理を行います。
		/// </summary>
		private void mnuAvmdFrame_CheckedChanged(object sender, EventArgs e)
		{
			//初回はイベント起動しない
			if (!_firstAvmdFrame)
			{
				// While _firstAvmdFrame is true, check changes are ignored; after that, each
				// change sets AvmdFrameValid to 1 or 0 and logs the matching key.
				APLog.Print("MainForm", APLog.LogLevel.Trace, "mnuAvmdFrame_CheckedChanged");
				if (mnuAvmdFrame.Checked)
				{
					this.uiaImageArea.AvmdFrameValid = 1;
					//コマンドログ記録
					this.OperationLogWriterLap("OPE_LOG_AVMD_FRAME", false, false, false);
				}
				else
				{
					this.uiaImageArea.AvmdFrameValid = 0;
					//コマンドログ記録
					this.OperationLogWriterLap("OPE_LOG_AVMD_NOT_FRAME", false, false, false);
				}
			}
		}
		#endregion
		#endregion
	}
}
