/*
 * Runs the event search and the VMD search screens. The event search button clears the results,
 * builds the condition and target list, and logs one entry per target camera. It then stops
 * playback and runs the search behind a progress form; Enter or a left click on a result stores
 * that result and sets up playback. The VMD side builds a tree of permitted recorders of three
 * models with their permitted cameras, checks that a search is complete, and saves its condition
 * and single target into _researchInfo so SetDisplayImageArea can later reload the still image and
 * mask areas. The player held in _activeX is shared: GetVideoImageData creates it,
 * ClearVideoImageData disposes it and resets every area control, and ImageArea_MouseUp
 * re-evaluates buttons after each drawing on the image.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	public partial class SearchForm : Form
	{
		#region 検索
		#region イベント検索
		/// <summary>
		/// 検索ボタン押下
		/// </summary>
		/// <param name="sender">
		/// sender
		///</param> 
		///<param name="e">
		/// e
		///</param> 
		private void btnEventSearchStart_Click(object sender, EventArgs e)
		{
			// 検索結果をクリア
			this.lvwEventSearchResult.Items.Clear();
			// Count is zero right after Clear, so the label shows 0 until the search fills the
			// list again.
			this.lblEventSearchResultCount.Text = this.lvwEventSearchResult.Items.Count.ToString();
			try
			{
				// モーダル表示中（検索中）はカーソルを砂時計にする
				this.Cursor = Cursors.WaitCursor;

				// 検索条件の生成
				SetEventSearchCondition();

				// 検索対象設備情報Collectionの生成
				if (SetEventSearchTargetCollection())
				{
					// Writes one log entry per target camera, before the search runs: two
					// equipments with 2 and 3 cameras give 5 entries.
					for (int x = 0; x < this._eventSearchTargetInfoCollection.Count; x++)
					{
						for (int y = 0; y < this._eventSearchTargetInfoCollection[x].TargetCameraIdList.Count; y++)
						{
							// 操作ガイドの出力（イベント検索開始）
							OperationLogWriter.Write(
								"OPE_LOG_EVENT_SEARCH_START",
								this._eventSearchTargetInfoCollection[x].EquipmentId,
								this._eventSearchTargetInfoCollection[x].TargetCameraIdList[y],
								"OPE_LOG_FORMNAME_MAIN");
						}
					}

					// 広域検索画面が表示されている間は全ch無しのため停止
					this.StopPlay();
					// 広域検索画面を閉じた時にSDカード再生状態を解除
					this.ReleasesSdPlayMode(SdSearchStatus.Close);

					// The progress form is disposed when this block ends, after RunWork returns.
					using (ProgressForm progressForm = new ProgressForm())
					{
						// イベント検索を実行
						this.workProgressEventDialog.RunWork(progressForm);
					}
				}
			}
			catch
			{
				// A bare throw keeps the original stack trace; the finally block still runs first.
				throw;
			}
			finally
			{
				// Runs even when the search throws or when no search target was found.
				this.Cursor = Cursors.Default;

				// Selecting and focusing the first row lets Enter in lvwEventSearchResult_KeyPress
				// act on it at once; an empty result list is left untouched.
				if (this.lvwEventSearchResult.Items.Count != 0)
				{
					this.lvwEventSearchResult.Items[0].Selected = true;
					this.lvwEventSearchResult.Select();
				}
			}
		}

		/// <summary>
		/// 結果一覧が選択状態でEnter押下検索結果
		/// </summary>
		/// <param name="sender">
		/// sender
		///</param> 
		///<param name="e">
		/// e
		///</param> 
		private void lvwEventSearchResult_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// The cast assumes this handler is attached only to a ListView.
				ListView lvw = (ListView)sender;
				if (lvw.SelectedItems.Count > 0)
				{
					// '\r' is the character produced by Enter; every other key is ignored.
					if (e.KeyChar == '\r')
					{
						// モーダル表示中（公開中）はカーソルを砂時計にする
						this.Cursor = Cursors.WaitCursor;
						// The selected result is stored as maintained search data first, then the
						// play image info is set.
						this.SetMaintainsEventSearchData();
						this.SetOneStrokePlayImageInfo();
					}
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 結果一覧が選択状態でクリック押下検索結果
		/// </summary>
		/// <param name="sender">
		/// sender
		///</param> 
		///<param name="e">
		/// e
		///</param> 
		private void lvwEventSearchResult_MouseClick(object sender, MouseEventArgs e)
		{
			// 左クリック時のみ
			if (e.Button == MouseButtons.Left)
			{
				// Unlike the KeyPress handler, this path does not check the selected-items count
				// before acting.
				try
				{
					// モーダル表示中（公開中）はカーソルを砂時計にする
					this.Cursor = Cursors.WaitCursor;
					this.SetMaintainsEventSearchData();
					this.SetOneStrokePlayImageInfo();
				}
				catch
				{
					throw;
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}
			}
		}
		#endregion

		#region 画面共通処理
		/// <summary>
		/// VMD検索ツリーの生成
		/// </summary>
		private void SetVmdEquipmentTree()
		{
			// トレースのログ出力
			APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SearchForm.SetVmdEquipmentTree()");

			// ツリーのクリア
			this.tvwVmdSearchEquipment.Nodes.Clear();

			// 設備一覧の取得
			CommandInfo cmdEquipmentListInfo;
			// If the query does not succeed, the tree stays empty.
			PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out cmdEquipmentListInfo);
			if (cmdEquipmentListInfo.CommandStatus == CommandStatus.Success)
			{
				IEquipmentInfo commmEquipmentListInfo = (IEquipmentInfo)cmdEquipmentListInfo.Command;
				Collection<EquipmentModel> equipmentItems = new Collection<EquipmentModel>();
				// A nonzero return from GetEquipmentList leaves the tree empty.
				if (commmEquipmentListInfo.GetEquipmentList(out equipmentItems) == 0)
				{
					// 各設備単位のツリーを設定する
					foreach (EquipmentModel equipmentItem in equipmentItems)
					{
						// 設備の情報を取得
						if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(AccessControlType.WideArea, equipmentItem.EquipmentId) &&
							equipmentItem.EquipmentType == EquipmentTypeCode.Recorder)
						{
							// 設備種別は設備情報から取得する
							string equipmentTypeName = EquipmentManager.Instance.GetInfo(equipmentItem.EquipmentId, ICON_TYPE, null);
							// Recorders of any other model are skipped, even when permitted.
							if (equipmentTypeName == ND400 || equipmentTypeName == HD600 || equipmentTypeName == NV200)
							{
								// アイコンは機種で分岐
								string i = equipmentTypeName;
								// 設備のノードを作成
								EquipmentTreeNode equipmentNode = new EquipmentTreeNode();
								equipmentNode.Text = equipmentItem.EquipmentName;
								equipmentNode.EquipmentId = equipmentItem.EquipmentId;
								equipmentNode.EquipmentType = equipmentItem.EquipmentType;

								if (i != null)
								{
									switch (i)
									{
										case ND400:							//ND400,
											{
												equipmentNode.ImageIndex = ND400_IMAGE_INDEX;
												equipmentNode.SelectedImageIndex = ND400_IMAGE_INDEX;
												break;
											}
										case HD600:							//HD600,
											{
												// Any HD600 in the tree shows the sensitivity and
												// mask interval controls and enlarges grbArea to
												// 240x158; nothing in this method hides them again.
												equipmentNode.ImageIndex = HD600_IMAGE_INDEX;
												equipmentNode.SelectedImageIndex = HD600_IMAGE_INDEX;
												//感度をEnableに変更
												this.lblSensitive.Visible = true;
												this.cboSensitive1.Visible = true;
												this.cboSensitive2.Visible = true;
												this.cboSensitive3.Visible = true;
												this.cboSensitive4.Visible = true;
												this.lblMaskInterval.Visible = true;
												this.cboMaskInterval.Visible = true;
												grbArea.Size = new Size(240, 158);
												break;
											}
										case NV200:							//NV200,
											{
												// NV200 shows only the mask interval controls, not
												// the sensitivity ones.
												equipmentNode.ImageIndex = 16;
												equipmentNode.SelectedImageIndex = 16;
												this.lblMaskInterval.Visible = true;
												this.cboMaskInterval.Visible = true;
												break;
											}
									}
								}


								// 設備に所属するカメラ一覧を取得する
								this.tvwVmdSearchEquipment.Nodes.Add(equipmentNode);
								CommandInfo cmdCameraListInfo;										// カメラ情報インタフェース
								// The camera command is queried again for each listed equipment.
								PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cmdCameraListInfo);
								if (cmdCameraListInfo.CommandStatus == CommandStatus.Success)
								{
									ICameraInfo commmCameraListInfo = (ICameraInfo)cmdCameraListInfo.Command;
									Collection<CameraModel> cameraItems = new Collection<CameraModel>();
									if (commmCameraListInfo.GetCameraList(equipmentItem.EquipmentId, out cameraItems) == 0)
									{
										foreach (CameraModel cameraItem in cameraItems)
										{
											// The camera needs its own Camera permission, separate
											// from the WideArea check on its equipment.
											if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(AccessControlType.Camera, cameraItem.CameraId))
											{
												EquipmentTreeNode cameraNode = new EquipmentTreeNode();
												cameraNode.Text = cameraItem.CameraName;
												cameraNode.CameraId = cameraItem.CameraId;
												cameraNode.CameraCh = cameraItem.ChannelId;
												cameraNode.EquipmentId = cameraItem.EquipmentId;
												// PanTiltType 1 gives image 3 and 2 gives image 4;
												// any other value keeps the node's default image.
												if (cameraItem.PanTiltType == 1)									// パンチルトあり
												{
													cameraNode.ImageIndex = 3;
													cameraNode.SelectedImageIndex = 3;
												}
												else if (cameraItem.PanTiltType == 2)								// パンチルトありズーム
												{
													cameraNode.ImageIndex = 4;
													cameraNode.SelectedImageIndex = 4;
												}
												// カメラのノードを追加
												equipmentNode.Nodes.Add(cameraNode);
											}
										}
									}
								}
							}
						}
					}
				}

				// 先頭の設備ノードをExpand（展開）してから、Collapse（折りたたみ）する
				if (this.tvwVmdSearchEquipment.Nodes.Count != 0)
				{
					this.tvwVmdSearchEquipment.Nodes[0].Expand();
					this.tvwVmdSearchEquipment.Nodes[0].Collapse();
				}
			}
		}

		/// <summary>
		/// VMD検索条件チェック
		/// </summary>
		/// <returns>条件が揃っている場合true</returns>
		private bool CheckVmdSearchCondition()
		{
			// A delete button is enabled only when JudgedDeleteButtonEnabled found a drawn area,
			// so a search needs at least one area, a checked equipment with a checked camera, and
			// all six date and time fields filled.
			if (this.btnDeleteWhite.Enabled || this.btnDeleteBlue.Enabled || this.btnDeleteGreen.Enabled || this.btnDeleteRed.Enabled)
			{
				foreach (TreeNode n1 in this.tvwVmdSearchEquipment.Nodes)
				{
					if (n1.Checked)
					{
						foreach (TreeNode n2 in n1.Nodes)
						{
							if (n2.Checked)
							{
								// 開始日時・終了日時チェック
								if (this.dtpVmdSearchFromDate.Text != "" &&
									this.cboVmdSearchFromHour.Text != "" &&
									this.cboVmdSearchFromMinute.Text != "" &&
									this.dtpVmdSearchToDate.Text != "" &&
									this.cboVmdSearchToHour.Text != "" &&
									this.cboVmdSearchToMinute.Text != "")
								{
									// The hour comes from SelectedIndex and the minute from the
									// parsed Text, so index 9 with "30" gives 09:30:00. A
									// non-numeric minute makes Convert.ToInt32 throw
									// FormatException.
									DateTime intSdt = new DateTime(this.dtpVmdSearchFromDate.Value.Year,
																	this.dtpVmdSearchFromDate.Value.Month,
																	this.dtpVmdSearchFromDate.Value.Day,
																	Convert.ToInt32(this.cboVmdSearchFromHour.SelectedIndex),
																	Convert.ToInt32(this.cboVmdSearchFromMinute.Text),
																	Convert.ToInt32("0"));
									DateTime intEdt = new DateTime(this.dtpVmdSearchToDate.Value.Year,
																	this.dtpVmdSearchToDate.Value.Month,
																	this.dtpVmdSearchToDate.Value.Day,
																	Convert.ToInt32(this.cboVmdSearchToHour.SelectedIndex),
																	Convert.ToInt32(this.cboVmdSearchToMinute.Text),
																	Convert.ToInt32("0"));
									// Equal start and end times pass, and the first checked camera
									// found decides the result.
									if (intSdt <= intEdt)
									{
										return true;
									}
								}
							}
						}
					}
				}
			}
			// False when no area is drawn, no camera is checked, a field is empty or the start is
			// after the end.
			return false;
		}

		/// <summary>
		/// VMD検索条件を設定
		/// </summary>
		private void SetVmdSearchCondition()
		{
			SearchCondition searchCondition = new SearchCondition();
			// Times are built the same way as in CheckVmdSearchCondition.
			searchCondition.SearchType = SearchCondition.KindOfSearch.Vmd;
			searchCondition.StartTime = new AsDateTime(new DateTime(this.dtpVmdSearchFromDate.Value.Year,
																	this.dtpVmdSearchFromDate.Value.Month,
																	this.dtpVmdSearchFromDate.Value.Day,
																	Convert.ToInt32(this.cboVmdSearchFromHour.SelectedIndex),
																	Convert.ToInt32(this.cboVmdSearchFromMinute.Text),
																	Convert.ToInt32("0")));
			searchCondition.EndTime = new AsDateTime(new DateTime(this.dtpVmdSearchToDate.Value.Year,
																	this.dtpVmdSearchToDate.Value.Month,
																	this.dtpVmdSearchToDate.Value.Day,
																	Convert.ToInt32(this.cboVmdSearchToHour.SelectedIndex),
																	Convert.ToInt32(this.cboVmdSearchToMinute.Text),
																	Convert.ToInt32("0")));
			// 設備情報取得クエリを実行するためのパラメータ設定
			QueryCommandParameter param = new QueryCommandParameter();
			// Needs the player created by GetVideoImageData; its equipment decides which VmdSearch
			// command is used.
			param.EquipmentId = _activeX.EquipmentId;
			// インスタンスの生成
			CommandInfo cmdInfo = CommandManager.Instance.QueryCommand("VmdSearch", param);
			// If the query fails, the condition is still stored, but with only the times and no
			// areas or sensitivities.
			if (cmdInfo.CommandStatus == CommandStatus.Success)
			{
				IVmdSearch iVmdSearch = (IVmdSearch)cmdInfo.Command;

				// チャンネルIDを指定して対象カメラのVMD検索マスクエリア座標情報を取得
				int maskInterval = this.GetVMDMaskIntervalValue();
				// The stored MaskInterval is the combo index, which SetDisplayImageArea puts back,
				// while GetVmdArea receives the value from GetVMDMaskIntervalValue.
				searchCondition.MaskInterval = this.cboMaskInterval.SelectedIndex;
				// Areas 0 to 3 are stored in order; SetDisplayImageArea writes them back by the
				// same position, matching the white, blue, green and red delete buttons.
				for (int i = 0; i < 4; i++)
				{
					searchCondition.VmdCoordinates.Add(iVmdSearch.GetVmdArea(_activeX, i, maskInterval));
				}

				//感度プルダウンの選択項目を保持する
				searchCondition.Sensitive1 = this.cboSensitive1.SelectedIndex;
				searchCondition.Sensitive2 = this.cboSensitive2.SelectedIndex;
				searchCondition.Sensitive3 = this.cboSensitive3.SelectedIndex;
				searchCondition.Sensitive4 = this.cboSensitive4.SelectedIndex;
			}
			// Replaced on every call, whether the query succeeded or not.
			_vmdSearchCondition = searchCondition;
		}

		/// <summary>
		/// VMD検索対象情報Collectionを生成
		/// </summary>
		/// <returns>検索対象がある場合true</returns>
		private bool SetVmdSearchTargetCollection()
		{
			// 検索対象設備情報Collection作成
			SearchTargetEquipmentInfoCollection searchTargetNodes = new SearchTargetEquipmentInfoCollection();

			// 検索対象設備・カメラIDリストの作成
			foreach (TreeNode n1 in this.tvwVmdSearchEquipment.Nodes)
			{
				// 検索対象設備情報クラス作成
				SearchTargetEquipmentInfo searchNode = new SearchTargetEquipmentInfo();
				if (n1.Checked)
				{
					// チェックありの場合
					EquipmentTreeNode equipmentTreeNode = new EquipmentTreeNode();
					// The node created on the line above is replaced at once by the cast.
					equipmentTreeNode = (EquipmentTreeNode)n1;
					// カメラ単位のループ
					foreach (EquipmentTreeNode n2 in equipmentTreeNode.Nodes)
					{
						// ツリーのチェックありは1つしか選べないので、見つかったら終了する
						if (n2.Checked)
						{
							// The equipment id comes from the camera node, which the tree set from
							// the camera's own equipment.
							searchNode.EquipmentId = n2.EquipmentId;
							searchNode.TargetCameraIdList.Add(n2.CameraId);
							searchTargetNodes.Add(searchNode);
							// The collection holds exactly one equipment with one camera; when
							// nothing is checked, the earlier collection stays in place.
							this._vmdSearchTargetInfoCollection = searchTargetNodes;
							return true;
						}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// VMD検索メンテナンスデータ設定
		/// </summary>
		private void SetMaintainsVmdSearchInfo()
		{
			// VMD検索
			this._researchInfo.searchType = KindOfSearch.Vmd;
			// 最終検索結果のListView情報を退避
			this._lvwLastSearchResult = this.lvwVmdSearchResult;
			// VMD検索条件を退避
			this._researchInfo.vmdSearchCondition = this._vmdSearchCondition;
			// VMD検索対象情報を退避
			this._researchInfo.vmdSearchTargetCollection = this._vmdSearchTargetInfoCollection;
		}

		/// <summary>
		/// 検索対象設備・カメラツリー表示
		/// </summary>
		private bool SetDisplayVmdSearchEquipmentTree()
		{
			// Re-checks the stored target in the current tree and stops at the first matching
			// camera. It returns false if the stored equipment or camera is no longer in the tree.
			foreach (SearchTargetEquipmentInfo searchTargetEquipmentInfo in this._researchInfo.vmdSearchTargetCollection)
			{
				foreach (TreeNode equipmentTreeNode in this.tvwVmdSearchEquipment.Nodes)
				{
					EquipmentTreeNode equipmentNode = (EquipmentTreeNode)equipmentTreeNode;
					if (equipmentNode.EquipmentId == searchTargetEquipmentInfo.EquipmentId)
					{
						equipmentNode.Checked = true;
						foreach (int targetCameraId in searchTargetEquipmentInfo.TargetCameraIdList)
						{
							foreach (TreeNode cameraTreeNode in equipmentNode.Nodes)
							{
								EquipmentTreeNode cameraNode = (EquipmentTreeNode)cameraTreeNode;
								if (cameraNode.CameraId == targetCameraId)
								{
									cameraNode.Checked = true;
									return true;
								}
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// VMD検索の画像エリア表示
		/// </summary>
		private void SetDisplayImageArea()
		{
			// ビデオイメージを取得
			_imageData = GetVideoImageData(
				this._researchInfo.vmdSearchTargetCollection[0].EquipmentId,
				this._researchInfo.vmdSearchTargetCollection[0].TargetCameraIdList[0]);
			// The call above reads element [0] and its first camera, so the stored target must
			// hold at least one of each, as SetVmdSearchTargetCollection builds it.
			if (_imageData)
			{
				// マスクエリア座標をプレーヤーに設定
				// インスタンスの生成
				QueryCommandParameter param = new QueryCommandParameter();
				param.EquipmentId = _activeX.EquipmentId;
				CommandInfo cmdInfo = CommandManager.Instance.QueryCommand("VmdSearch", param);
				if (cmdInfo.CommandStatus == CommandStatus.Success)
				{
					IVmdSearch iVmdSearch = (IVmdSearch)cmdInfo.Command;
					// Position in VmdCoordinates is the area number, in the same order they were
					// saved.
					int index = 0;

					// チャンネルIDを指定して対象カメラのVMD検索マスクエリア座標情報を取得
					foreach (int[] vmdArea in this._researchInfo.vmdSearchCondition.VmdCoordinates)
					{
						iVmdSearch.SetVmdArea(_activeX, index, vmdArea);
						index += 1;
					}

					#region 削除ボタン表示、感度プルダウン表示、マスク間隔プルダウン表示

					// 白エリア削除ボタンの表示/非表示を決める
					if (JudgedDeleteButtonEnabled(iVmdSearch, 0))
					{
						btnDeleteWhite.Enabled = true;
						// Sensitivity is restored only for HD600 recorders and only when the combo
						// is disabled, so a combo that is already enabled keeps its current value.
						if (this.cboSensitive1.Enabled == false && CheckFindHD600())
						{
							this.cboSensitive1.Enabled = true;
							this.cboSensitive1.SelectedIndex = this._researchInfo.vmdSearchCondition.Sensitive1;	//感度の戻し処理
						}
						
					}
					else
					{
						// An area without coordinates disables its button and resets its
						// sensitivity to index 0.
						btnDeleteWhite.Enabled = false;
						this.cboSensitive1.Enabled = false;
						this.cboSensitive1.SelectedIndex = 0;
					}

					// 青エリア削除ボタンの表示/非表示を決める
					if (JudgedDeleteButtonEnabled(iVmdSearch, 1))
					{
						btnDeleteBlue.Enabled = true;
						if (this.cboSensitive2.Enabled == false && CheckFindHD600())
						{
							this.cboSensitive2.Enabled = true;
							this.cboSensitive2.SelectedIndex = this._researchInfo.vmdSearchCondition.Sensitive2;
						}
					}
					else
					{
						btnDeleteBlue.Enabled = false;
						this.cboSensitive2.Enabled = false;
						this.cboSensitive2.SelectedIndex = 0;
					}

					// 緑エリア削除ボタンの表示/非表示を決める
					if (JudgedDeleteButtonEnabled(iVmdSearch, 2))
					{
						btnDeleteGreen.Enabled = true;
						if (this.cboSensitive3.Enabled == false && CheckFindHD600())
						{
							this.cboSensitive3.Enabled = true;
							this.cboSensitive3.SelectedIndex = this._researchInfo.vmdSearchCondition.Sensitive3;
						}
					}
					else
					{
						btnDeleteGreen.Enabled = false;
						this.cboSensitive3.Enabled = false;
						this.cboSensitive3.SelectedIndex = 0;
					}

					// 赤エリア削除ボタンの表示/非表示を決める
					if (JudgedDeleteButtonEnabled(iVmdSearch, 3))
					{
						btnDeleteRed.Enabled = true;
						if (this.cboSensitive4.Enabled == false && CheckFindHD600())
						{
							this.cboSensitive4.Enabled = true;
							this.cboSensitive4.SelectedIndex = this._researchInfo.vmdSearchCondition.Sensitive4;
						}
					}
					else
					{
						btnDeleteRed.Enabled = false;
						this.cboSensitive4.Enabled = false;
						this.cboSensitive4.SelectedIndex = 0;
					}

					//マスク間隔プルダウンの表示制御
					if ((btnDeleteWhite.Enabled || btnDeleteBlue.Enabled || btnDeleteGreen.Enabled || btnDeleteRed.Enabled) &&
						CheckFindRecorderVMDSearch(HD600, NV200))
					{
						this.cboMaskInterval.Enabled = true;
						// Restores the saved combo index stored by SetVmdSearchCondition.
						this.cboMaskInterval.SelectedIndex = this._researchInfo.vmdSearchCondition.MaskInterval;//マスク間隔の戻し処理
					}
					else
					{
						this.cboMaskInterval.Enabled = false;
					}
					#endregion
				}

				// 全域選択と取得画像ボタン
				btnAllArea.Enabled = true;
				// Enabled whenever the image loaded, even if the VmdSearch query failed.
				btnImageDisplay.Enabled = true;
			}
		}
		#region ビデオイベント操作
		/// <summary>
		/// 静止画の取得
		/// </summary>
		/// <param name="equipmentId">　設備ID</param>
		/// <param name="cameraId">　カメラID</param>
		private bool GetVideoImageData(int equipmentId, int cameraId)
		{
			//	ImageAreaパネルのクリア
			this.ClearOperationMonitorImageArea();

			//	画面に表示されているビデオイメージを解放
			ClearVideoImageData();
			
			//	ライブ系のプレーヤーを生成する
			_activeX = EquipmentManager.Instance.NewVideoActiveX(equipmentId, cameraId, COMMAND_TYPE_LIVE);
			
			// 日時文字列の作成
			AsDateTime searchData = new AsDateTime(DateTime.Parse(
				this.dtpVmdSearchFromDate.Value.Year.ToString() + "/"
				+ this.dtpVmdSearchFromDate.Value.Month.ToString() + "/"
				+ this.dtpVmdSearchFromDate.Value.Day.ToString() + " "
				+ this.cboVmdSearchFromHour.Text + ":"
				+ this.cboVmdSearchFromMinute.Text));
			
			// 取得したインスタンスをビデオイメージをはめ込むところにはめ込む
			_activeX.AxHost.Dock = DockStyle.Fill;
			// The handler added here is removed in ClearVideoImageData; both use new delegates of
			// the same method, which compare equal.
			_activeX.AxHost.TabStop = false;
			_activeX.MouseUp += new System.Windows.Forms.MouseEventHandler(ImageArea_MouseUp);
			// The player fills pnlImage after ClearOperationMonitorImageArea cleared the panel.
			pnlImage.Controls.Add(_activeX.AxHost);

			// インスタンスの生成
			QueryCommandParameter param = new QueryCommandParameter();
			// Uses the equipmentId argument rather than the player's property, though both come
			// from the same equipment.
			param.EquipmentId = equipmentId;
			CommandInfo cmdInfo = CommandManager.Instance.QueryCommand("VmdSearch", param);
			if (cmdInfo.CommandStatus == CommandStatus.Success)
			{
				IVmdSearch iVmdSearch = (IVmdSearch)cmdInfo.Command;
			
				// 検索開始日時の静止画を取得する
				if (iVmdSearch.GetImageData(_activeX, EquipmentManager.ToAsDateTime(equipmentId, searchData.LocalTime)))
				{
					// 取得できたら、日付も取る
					if (this._activeX.FrameDate != null)
					{
						// ビデオイメージが取得できたか画面に表示
						this.lblImageInfomation.Text = this._asDateformatter.FormatDateTime(this._activeX.FrameDate, "/", ":");
						// True only when the still image was obtained and the player reports a
						// frame date.
						return true;
					}
				}
			}
			//	失敗したら、止める
			ClearVideoImageData();
			// Any failure disposes the player, so _activeX is null after a false result.
			return false; 
		}

		/// <summary>
		/// 静止画の解放
		/// </summary>
		private void ClearVideoImageData()
		{
			// The null check makes a second call skip the player and only reset the controls.
			if (_activeX != null)
			{
				// コントロールを解放する
				_activeX.MouseUp -= new System.Windows.Forms.MouseEventHandler(ImageArea_MouseUp);
				// Disposing the host control also removes it from pnlImage.
				_activeX.AxHost.Dispose();
				// Cleared so later handlers such as ImageArea_MouseUp see there is no player.
				_activeX = null;
			}
			//	画面に表示されている画像情報をクリア
			this.lblImageInfomation.Text = null;
			
			// VMD関連ボタンの表示切替
			this.btnAllArea.Enabled = false;
			this.btnDeleteWhite.Enabled = false;
			this.btnDeleteBlue.Enabled = false;
			this.btnDeleteGreen.Enabled = false;
			this.btnDeleteRed.Enabled = false;
			this.cboSensitive1.Enabled = false;
			this.cboSensitive2.Enabled = false;
			this.cboSensitive3.Enabled = false;
			this.cboSensitive4.Enabled = false;
			//プルダウンの値初期化
			this.cboSensitive1.SelectedIndex = 0;
			this.cboSensitive2.SelectedIndex = 0;
			this.cboSensitive3.SelectedIndex = 0;
			this.cboSensitive4.SelectedIndex = 0;

			// The mask interval items are rebuilt for the current recorder model, NV200 or
			// otherwise HD600, and the first item is then selected.
			this.cboMaskInterval.Enabled = false;
			this.cboMaskInterval.Items.Clear();
			if (CheckFindRecorderVMDSearch(NV200))
			{
				foreach (string itemLabel in _maskIntervalListForNV200)
				{
					this.cboMaskInterval.Items.Add(itemLabel);
				}
			}
			else
			{
				foreach (string itemLabel in _maskIntervalListForHD600)
				{
					this.cboMaskInterval.Items.Add(itemLabel);
				}
			}
			//プルダウンの値初期化
			this.cboMaskInterval.SelectedIndex = 0;
		}
		#endregion
		/// <summary>
		/// エリア削除ボタン表示判定
		/// </summary>
		private bool JudgedDeleteButtonEnabled(IVmdSearch iVmdSearch, int areaNo)
		{
			//指定したエリアの座標取得
			int[] xyArea = new int[] { 0, 0, 0, 0 };
			// The array created above is replaced by the result of GetVmdArea.
			int maskInterval = this.GetVMDMaskIntervalValue();
			xyArea = iVmdSearch.GetVmdArea(_activeX, areaNo, maskInterval);

			//座標判定
			if (xyArea[(int)AreaCoordinate.UpperLeftX] > 0 || xyArea[(int)AreaCoordinate.LowerRightX] > 0)
			{
				// An area counts as drawn when its upper-left X or lower-right X is above zero;
				// all zeros return false.
				return true;
			}
			return false;
		}

		/// <summary>
		/// Called after the user releases the mouse on the player, and re-checks every area against
		/// what the player now reports.
		/// </summary>
		private void ImageArea_MouseUp(object sender, MouseEventArgs e)
		{
			if (_activeX != null)
			{
				// インスタンスの生成
				QueryCommandParameter param = new QueryCommandParameter();
				param.EquipmentId = _activeX.EquipmentId;
				CommandInfo cmdInfo = CommandManager.Instance.QueryCommand("VmdSearch", param);
				if (cmdInfo.CommandStatus == CommandStatus.Success)
				{
					IVmdSearch iVmdSearch = (IVmdSearch)cmdInfo.Command;
					// 白エリア削除ボタンの表示/非表示を決める
					if (JudgedDeleteButtonEnabled(iVmdSearch, 0))
					{
						btnDeleteWhite.Enabled = true;
						//HD600の場合のみの処理
						if (this.cboSensitive1.Enabled == false && CheckFindHD600())
						{
							this.cboSensitive1.Enabled = true;
							// A newly drawn area on an HD600 starts at sensitivity index 2, where
							// SetDisplayImageArea uses the saved value.
							this.cboSensitive1.SelectedIndex = 2;
						}
					}
					else
					{
						btnDeleteWhite.Enabled = false;
						this.cboSensitive1.Enabled = false;
						this.cboSensitive1.SelectedIndex = 0;
					}

					// 青エリア削除ボタンの表示/非表示を決める
					if (JudgedDeleteButtonEnabled(iVmdSearch, 1))
					{
						btnDeleteBlue.Enabled = true;
						if (this.cboSensitive2.Enabled == false && CheckFindHD600())
						{
							this.cboSensitive2.Enabled = true;
							this.cboSensitive2.SelectedIndex = 2;
						}
					}
					else
					{
						btnDeleteBlue.Enabled = false;
						this.cboSensitive2.Enabled = false;
						this.cboSensitive2.SelectedIndex = 0;
					}

					// 緑エリア削除ボタンの表示/非表示を決める
					if (JudgedDeleteButtonEnabled(iVmdSearch, 2))
					{
						btnDeleteGreen.Enabled = true;
						if (this.cboSensitive3.Enabled == false && CheckFindHD600())
						{
							this.cboSensitive3.Enabled = true;
							this.cboSensitive3.SelectedIndex = 2;
						}
					}
					else
					{
						btnDeleteGreen.Enabled = false;
						this.cboSensitive3.Enabled = false;
						this.cboSensitive3.SelectedIndex = 0;
					}

					// 赤エリア削除ボタンの表示/非表示を決める
					if (JudgedDeleteButtonEnabled(iVmdSearch, 3))
					{
						btnDeleteRed.Enabled = true;
						if (this.cboSensitive4.Enabled == false && CheckFindHD600())
						{
							this.cboSensitive4.Enabled = true;
							this.cboSensitive4.SelectedIndex = 2;
						}
					}
					else
					{
						btnDeleteRed.Enabled = false;
						this.cboSensitive4.Enabled = false;
						this.cboSensitive4.SelectedIndex = 0;
					}

					//マスク間隔プルダウンの表示制御
					if ((btnDeleteWhite.Enabled || btnDeleteBlue.Enabled || btnDeleteGreen.Enabled || btnDeleteRed.Enabled) &&
						CheckFindRecorderVMDSearch(HD600, NV200))
					{
						// Only enabled here; the selected interval is left unchanged.
						this.cboMaskInterval.Enabled = true;
					}
					else
					{
						this.cboMaskInterval.Enabled = false;
					}
				}

				// 開始日時・終了日時が入力されている場合のみ、OKボタン有効
				if (CheckVmdSearchCondition())
				{
					// The OK button follows CheckVmdSearchCondition, so drawing or deleting the
					// last area switches it on or off.
					btnVmdSearchOk.Enabled = true;
				}
				else
				{
					btnVmdSearchOk.Enabled = false;
				}
			}
		}
		#endregion
		#endregion
	}
}
