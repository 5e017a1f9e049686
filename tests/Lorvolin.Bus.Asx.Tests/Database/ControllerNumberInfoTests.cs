using System.Data.SqlClient;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Database
{
    /// <summary>ControllerNumberInfo: the numbers keyed on the controller lead to a camera, a group or a sequence.</summary>
    [Collection("Database")]
    public class ControllerNumberInfoTests
    {
        /// <summary>Runs the INSERT with its values as @p0, @p1, ...; returns the identity it made.</summary>
        private static int Insert(string sql, params object[] values)
        {
            int seq = 0;
            DBConnection.ExecTransCommand(conn =>
            {
                SqlCommand insert = new SqlCommand(sql);
                for (int i = 0; i < values.Length; i++)
                {
                    insert.Parameters.AddWithValue("@p" + i, values[i]);
                }
                conn.ExecCommand(insert);
                using (SqlDataReader reader = conn.ExecQuery(new SqlCommand("SELECT CAST(@@IDENTITY AS int) AS SEQ")))
                {
                    if (reader.Read() && !reader.IsDBNull(0))
                    {
                        seq = reader.GetInt32(0);
                    }
                }
            });
            return seq;
        }

        [Fact]
        public void ControllerNumbersLeadToTheirCameraGroupAndSequence()
        {
            Insert("INSERT INTO T_MEQUIPMENT (EQUIPMENT_ID, EQUIPMENT_NAME, EQUIPMENT_TYPE) VALUES (9100, N'rec', 0)");
            Insert("INSERT INTO T_MCAMERA (CAMERA_ID, EQUIPMENT_ID, CAMERA_NAME, CHANNEL_ID) VALUES (9101, 9100, N'gate', 1)");
            Insert("INSERT INTO T_MCAMERA (CAMERA_ID, EQUIPMENT_ID, CAMERA_NAME, CHANNEL_ID) VALUES (9102, 9100, N'hall', 2)");
            int quad = Insert("INSERT INTO T_MCAMERA_GRP (GROUP_NAME, SCREEN_COUNT) VALUES (N'quad', 4)");
            int single = Insert("INSERT INTO T_MCAMERA_GRP (GROUP_NAME, SCREEN_COUNT) VALUES (N'single', 1)");
            Insert("INSERT INTO T_MCAMERA_GRP_INFO (GROUP_SEQ, AREA_NO, CAMERA_ID) VALUES (@p0, 3, 9102)", quad);
            Insert("INSERT INTO T_MCAMERA_GRP_INFO (GROUP_SEQ, AREA_NO, CAMERA_ID) VALUES (@p0, 1, 9101)", quad);
            Insert("INSERT INTO T_MCAMERA_GRP_INFO (GROUP_SEQ, AREA_NO, CAMERA_ID) VALUES (@p0, 1, 9102)", single);
            int tour = Insert("INSERT INTO T_MSEQUENCE_GRP (SEQUENCE_NAME) VALUES (N'tour')");
            Insert("INSERT INTO T_MSEQUENCE_GRP_INFO (SEQUENCE_SEQ, SEQUENCE_INFO_SEQ, GROUP_SEQ) VALUES (@p0, 2, @p1)", tour, single);
            Insert("INSERT INTO T_MSEQUENCE_GRP_INFO (SEQUENCE_SEQ, SEQUENCE_INFO_SEQ, GROUP_SEQ) VALUES (@p0, 1, @p1)", tour, quad);
            Insert("INSERT INTO T_MCONTROLLER_CAMERA_INFO (CONTROLLER_CAMERA_ID, CAMERA_ID, EQUIPMENT_ID) VALUES (N'91', 9102, 9100)");
            Insert("INSERT INTO T_MCONTROLLER_GROUP_INFO (CONTROLLER_GROUP_ID, GROUP_SEQ) VALUES (N'92', @p0)", quad);
            Insert("INSERT INTO T_MCONTROLLER_SEQUENCE_INFO (CONTROLLER_SEQUENCE_ID, SEQUENCE_SEQ) VALUES (N'93', @p0)", tour);

            using (ControllerNumberInfo info = new ControllerNumberInfo())
            {
                CameraModel camera;
                Assert.Equal(0, info.GetControllerCameraInfo(91, out camera));
                Assert.Equal("hall", camera.CameraName);
                Assert.Equal(2, camera.ChannelId);
                Assert.Equal(1, info.GetControllerCameraInfo(94, out camera));

                CameraGroupModel group;
                Assert.Equal(0, info.GetControllerGroupInfo(92, out group));
                Assert.Equal(4, group.CameraGroupData.Count);
                Assert.Equal(9101, group.CameraGroupData[0].CameraId);
                Assert.Equal(0, group.CameraGroupData[1].AreaNo);
                Assert.Equal("hall", group.CameraGroupData[2].CameraName);
                Assert.Equal(1, info.GetControllerGroupInfo(94, out group));

                SequenceListModel sequence;
                Assert.Equal(0, info.GetControllerSequenceInfo(93, out sequence));
                Assert.Equal("tour", sequence.SequenceName);
                Assert.Equal(2, sequence.SeqCameraGroupData.Count);
                Assert.Equal("quad", sequence.SeqCameraGroupData[0].GroupName);
                Assert.Equal(9102, sequence.SeqCameraGroupData[1].CameraGroupData[0].CameraId);
            }
        }
    }
}
