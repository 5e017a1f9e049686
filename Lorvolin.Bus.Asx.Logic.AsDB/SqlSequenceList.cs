/*
 * Reads every sequence group with its camera groups and cameras in one joined query and folds the
 * flat rows into a SequenceListModel collection. SequenceListExecTrans walks the rows as a control
 * break. A new sequence name starts a sequence, and a change of group or info number starts a new
 * camera group. Any other row adds one camera to the current group. AddSequenceCameraGroupData
 * pre-fills each group with one placeholder per screen, and AddCameraIds replaces the placeholder
 * at the camera's area number with details fetched through Camera.GetCameraInfo. The result stays
 * in _sequenceListModels until the next run replaces it.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// シーケンスリスト情報を取得するクラス
    /// </summary>
    public class SqlSequenceList : Component
    {
        private Collection<SequenceListModel> _sequenceListModels;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlSequenceList()
        {
        }

        /// <summary>
        /// Null before SequenceListExecTrans first runs; each run swaps in a new collection.
        /// </summary>
        public Collection<SequenceListModel> SequenceListModels
        {
            get { return _sequenceListModels; }
        }

        /// <summary>
        /// シーケンスリスト取得処理
        /// </summary>
        /// <param name="connection"></param>
        public void SequenceListExecTrans(DBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "SqlSequenceList.SequenceListExecTrans()");

            string SQLstr;
            // The left outer joins keep sequences without groups and groups without cameras, and
            // the CASE expressions turn their missing columns into 0 or '' so the casts below do
            // not meet DBNull. For example, a sequence with no group comes back as one row with
            // GROUP_SEQ, SCREEN_COUNT and AREA_NO all 0.
            SQLstr = "SELECT s.SEQUENCE_SEQ,s.SEQUENCE_NAME,CASE WHEN i.SEQUENCE_INFO_SEQ IS NULL THEN 0 ELSE i.SEQUENCE_INFO_SEQ END SEQUENCE_INFO_SEQ, ";
            SQLstr = SQLstr + "CASE WHEN g.SCREEN_COUNT IS NULL THEN 0 ELSE g.SCREEN_COUNT END SCREEN_COUNT, ";
            SQLstr = SQLstr + "CASE WHEN g.GROUP_SEQ IS NULL THEN 0 ELSE g.GROUP_SEQ END GROUP_SEQ, ";
            SQLstr = SQLstr + "CASE WHEN g.GROUP_NAME IS NULL THEN '' ELSE g.GROUP_NAME END GROUP_NAME, ";
            SQLstr = SQLstr + "CASE WHEN c.CAMERA_ID IS NULL THEN 0 ELSE c.CAMERA_ID END CAMERA_ID, ";
            SQLstr = SQLstr + "CASE WHEN c.AREA_NO IS NULL THEN 0 ELSE c.AREA_NO END AREA_NO ";
            SQLstr = SQLstr + "FROM T_MSEQUENCE_GRP s LEFT OUTER JOIN T_MSEQUENCE_GRP_INFO i ON s.SEQUENCE_SEQ = i.SEQUENCE_SEQ ";
            SQLstr = SQLstr + "LEFT OUTER JOIN T_MCAMERA_GRP g ON i.GROUP_SEQ = g.GROUP_SEQ ";
            SQLstr = SQLstr + "LEFT OUTER JOIN T_MCAMERA_GRP_INFO c ON g.GROUP_SEQ = c.GROUP_SEQ ";
            // Ordering by name keeps each sequence's rows together, which the name-based break
            // below relies on. Rows are not ordered by area, and AddCameraIds does not need them
            // to be because it places each camera by index.
            SQLstr = SQLstr + "ORDER BY s.SEQUENCE_NAME,i.SEQUENCE_INFO_SEQ";
           
            // connection が null かどうかを確認します
            if (connection == null) throw new ArgumentNullException("connection");

            // SELECT コマンドを生成します
            SqlCommand cmd = new SqlCommand(SQLstr);

            // 検索結果取得
            SqlDataReader Reader = connection.ExecQuery(cmd);

            // The finally closes the reader even when a cast or a camera lookup throws part way
            // through.
            try
            {
                // Replaced before reading, so a query with no rows leaves an empty collection
                // rather than the previous result.
                _sequenceListModels = new Collection<SequenceListModel>();

                string SequenceName, wkSequenceName;
                int GroupSeq, WkGroupSeq;
                int SequenceInfoSeq, WkSequenceInfoSeq;
                // Null marks that no sequence has been seen yet, so the first row starts a
                // sequence without flushing the placeholder objects below.
                wkSequenceName = null;
                WkGroupSeq = 0;
                WkSequenceInfoSeq = 0;


                // 結果が取れたかどうか
                if (Reader.HasRows == true)
                {

                    // These are placeholders only: the first row always takes the new-sequence
                    // branch and replaces slm and cm.
                    SequenceListModel slm = new SequenceListModel();
                    Collection<CameraGroupModel> cgm = new Collection<CameraGroupModel>();
                    CameraGroupModel cm = new CameraGroupModel();

                    while (Reader.Read())
                    {
                        SequenceName = (string)Reader["SEQUENCE_NAME"];
                        GroupSeq = (int)Reader["GROUP_SEQ"];
                        SequenceInfoSeq = (int)Reader["SEQUENCE_INFO_SEQ"];


                        // シーケンス区別
                        if (wkSequenceName != SequenceName)
                        {
                            // ブレーク処理
                            if (wkSequenceName != null)
                            {
                                // Flushes the previous sequence: its last open group joins its
                                // list, and the sequence is stored before the new one begins.
                                cgm.Add(cm);
                                slm.SeqCameraGroupData = cgm;
                                cgm = new Collection<CameraGroupModel>();

                                _sequenceListModels.Add(slm);
                            }

                            // コレクションに追加
                            slm = AddSequenceIdData(Reader);
                            cm = AddSequenceCameraGroupData(Reader);
                            cm = AddCameraIds(cm, Reader);
                        }
                        else if (WkGroupSeq.Equals(GroupSeq) && WkSequenceInfoSeq.Equals(SequenceInfoSeq))
                        {
                            // カメラ区別
                            cm = AddCameraIds(cm, Reader);
                        }
                        else
                        {
                            // グループ区別
                            cgm.Add(cm);
                            // Opens a group for this row within the same sequence, after the
                            // previous group was closed above.
                            cm = AddSequenceCameraGroupData(Reader);
                            cm = AddCameraIds(cm, Reader);
                        }

                        // This row's keys are kept for comparison with the next row.
                        wkSequenceName = SequenceName;
                        WkGroupSeq = GroupSeq;
                        WkSequenceInfoSeq = SequenceInfoSeq;
                    }

                    // ブレーク処理
                    cgm.Add(cm);
                    // No later name change will trigger the break for the last sequence, so its
                    // open group and the sequence itself are flushed here.
                    slm.SeqCameraGroupData = cgm;
                    _sequenceListModels.Add(slm);

                }
            }
            finally
            {
                // SqlDataReader オブジェクトを閉じます
                Reader.Close();
            }
        }        

        /// <summary>
        /// シーケンス情報をデータクラスにセット
        /// </summary>
        /// <param name="reader">データリーダ</param>
        private static SequenceListModel AddSequenceIdData(SqlDataReader reader)
        {
            // シーケンス情報をデータクラスにセット
            SequenceListModel slm = new SequenceListModel();
            slm.SequenceSeq = (int)reader["SEQUENCE_SEQ"];
            slm.SequenceName = (string)reader["SEQUENCE_NAME"];

            return slm;
        }

        /// <summary>
        /// カメラグループ情報をデータクラスにセット
        /// </summary>
        /// <param name="reader">データリーダ</param>
        private static CameraGroupModel AddSequenceCameraGroupData(SqlDataReader reader)
        {
            // カメラグループ情報をデータクラスにセット
            CameraGroupModel cm = new CameraGroupModel();
            // Fills one slot per screen so AddCameraIds can replace by index: SCREEN_COUNT 4 gives
            // slots 0–3, and 0 (no group) gives an empty list.
            cm.CameraGroupData = new Collection<CameraGroupDataModel>();

            CameraGroupDataModel cgd = new CameraGroupDataModel();
            // Every slot gets this one placeholder, whose AreaNo 0 marks a screen with no camera.
            cgd.AreaNo = 0;
            for (int i = 0; i < (int)reader["SCREEN_COUNT"]; i++)
            {
                cm.CameraGroupData.Add(cgd);
            }

            return cm;
        }

        /// <summary>
        /// カメラＩＤ情報をデータクラスにセット
        /// </summary>
        /// <param name="cgm">CameraGroupModel</param>
        /// <param name="reader">データリーダ</param>
        /// <returns></returns>
        private static CameraGroupModel AddCameraIds(CameraGroupModel cgm, SqlDataReader reader)
        {
            int areaNo;
            Camera cam;
            System.Data.DataTable dt;
            areaNo = (int)reader["AREA_NO"];

            // AREA_NO 0 comes from a group with no camera row. Such a group keeps only
            // placeholders, and its GroupSeq, GroupName and ScreenCount stay unset.
            if (areaNo > 0)
            {
                cgm.GroupSeq = (int)reader["GROUP_SEQ"];
                cgm.GroupName = (string)reader["GROUP_NAME"];
                cgm.ScreenCount = (int)reader["SCREEN_COUNT"];

                CameraGroupDataModel cgd = new CameraGroupDataModel();
                cgd.AreaNo = areaNo;
                cgd.CameraId = (int)reader["CAMERA_ID"];

                cam = new Camera();
                // Each camera's details come from a separate lookup. The code expects the returned
                // table to hold at least one row, because Rows[0] throws on an empty table.
                cam.GetCameraInfo((int)reader["CAMERA_ID"], out dt);

                cgd.CameraName = dt.Rows[0]["CAMERA_NAME"].ToString();
                cgd.ChannelId = Convert.ToInt32(dt.Rows[0]["CHANNEL_ID"]);
                cgd.EquipmentId = Convert.ToInt32(dt.Rows[0]["EQUIPMENT_ID"]);
                cgd.CatalogName = dt.Rows[0]["CATALOG_NAME"].ToString();
                cgd.VersionNo = dt.Rows[0]["VERSION_NO"].ToString();
                cgd.GetTarget = Convert.ToInt32(dt.Rows[0]["GET_TARGET"]);
                cgd.PanTiltType = Convert.ToInt32(dt.Rows[0]["PAN_TILT_TYPE"]);
                cgd.CompressType = Convert.ToInt32(dt.Rows[0]["COMPRESS_TYPE"]);

                // The swap keeps the slot count unchanged: AREA_NO 3 removes index 2 and inserts
                // the camera there. AREA_NO must not exceed the slot count, or RemoveAt throws
                // ArgumentOutOfRangeException.
                cgm.CameraGroupData.RemoveAt(areaNo - 1);
                cgm.CameraGroupData.Insert(areaNo - 1, cgd);
            }

            return cgm;
        }
    }
}
