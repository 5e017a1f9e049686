/*
 * Holds one map's data for passing between applications: its name and sequence number, a
 * MemoryStream carrying the detail image, the cameras placed on the map and the map icons placed
 * on it. Disposal, which releases the image stream, is the only behavior beyond plain property
 * storage. Each camera entry extends CameraGroupDataModel with an icon display sequence and X/Y
 * coordinates. The two collections start out null while the image starts as an empty stream, so
 * callers must assign the collections before adding entries.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// [DataModel]
    /// マップ情報モデル
    /// （アプリケーション間データ受渡し）
    /// </summary>
    public class MapMonitorInfoModel :IDisposable
    {
        #region フィールド

        /// <summary>
        ///　マップ名
        /// </summary>
        private string _mapName;

        /// <summary>
        /// マップ・シーケンス
        /// </summary>
        private int _mapSequence;

        /// <summary>
        /// マップ情報のカメラ情報 
        /// </summary>
        private Collection<MapMonitorInfoCameraModel> _mapCameraData;

        /// <summary>
        /// マップ情報のマップアイコン情報
        /// </summary>
        private Collection<MapIconDataModel> _mapIconData;
        
	    #endregion

        #region Implement IDisposable
        /// <summary>
        /// This is the public entry point of the dispose pattern. Calling it twice does no harm,
        /// because the second call finds the image reference already null.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Dispose has already released the managed resource, so the runtime is told not to run
            // a finalizer for this instance.
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Releases the image stream only when disposing is true. A derived class that overrides
        /// this must call the base version for the stream to be released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {            
            if (disposing && _mapImage != null)
            {
                _mapImage.Dispose();
                // Clearing the field makes MapImage return null after disposal, so any code
                // reading it afterwards must handle a null stream.
                _mapImage = null;
            }
        }
        #endregion Implement IDisposable

        #region プロパティ

        /// <summary>
        /// マップ名
        /// </summary>
        public String MapName
        {
            get { return _mapName; }
            set { _mapName = value; }
        }
        
        /// <summary>
        /// マップ・シーケンス
        /// </summary>
        public Int32 MapSequence
        {
            get { return _mapSequence; }
            set { _mapSequence = value; }
        }

        /// <summary>
        /// マップ情報の詳細イメージ用イメージ情報
        /// </summary>
        public MemoryStream MapImage
        {
            get { return _mapImage; }
            // The setter only swaps the reference. Dispose acts on whichever stream is held at
            // that moment.
            set { _mapImage = value; }
        }

        /// <summary>
        /// マップ情報のカメラ情報
        /// </summary>
        public Collection<MapMonitorInfoCameraModel> MapCameraData
        {
            get { return _mapCameraData; }
            // This is null until assigned, because the field has no initializer, unlike the image
            // stream.
            set { _mapCameraData = value; }
        }

        /// <summary>
        /// マップ情報のマップアイコン情報
        /// </summary>
        public Collection<MapIconDataModel> MapIconData
        {
            get { return _mapIconData; }
            // This is also null until assigned, so enumerating MapIconData on a new model needs a
            // null check.
            set { _mapIconData = value; }
	    }

        /// <summary>
        /// マップ情報の詳細イメージ用イメージ情報
        /// </summary>
        private MemoryStream _mapImage = new MemoryStream();

	    #endregion
}

    /// <summary>
    /// [DataModel]
    /// マップ情報モデル_カメラ情報
    /// </summary>
    public class MapMonitorInfoCameraModel : CameraGroupDataModel
     {
        #region フィールド

        /// <summary>
        /// マップ情報のカメラアイコン表示シーケンス
        /// </summary>
        private int _cameraIcon;

        /// <summary>
        /// マップ情報のカメラアイコンXの座標
        /// </summary>
        private int _camera_x_position;

        /// <summary>
        /// マップ情報のカメラアイコンYの座標
        /// </summary>
        private int _camera_y_position;

        #endregion

        #region プロパティ

        /// <summary>
        /// マップ情報のカメラアイコン表示シーケンス
        /// </summary>
        public int CameraIcon
        {
            get { return _cameraIcon; }
            set { _cameraIcon = value; }
        }

        /// <summary>
        /// マップ情報のカメラ アイコン X の座標
        /// </summary>
        public int XPosition
        {
            // X and Y are plain ints with no bounds check against the map image size. Both default
            // to 0 when never set.
            get { return _camera_x_position; }
            set { _camera_x_position = value; }
        }

        /// <summary>
        /// マップ情報のカメラ アイコン Y の座標
        /// </summary>
        public int YPosition
        {
            get { return _camera_y_position; }
            set { _camera_y_position = value; }
        }
	    #endregion

    }

    /// <summary>
    /// [DataModel]
    /// マップ情報モデル_マップアイコン情報
    /// </summary>
    public class MapIconDataModel
    {
        #region フィールド

        /// <summary>
        /// マップ情報のマップアイコン部品シーケンス
        /// </summary>
        private int _mapIconSeq;

        /// <summary>
        /// マップ情報のマップアイコン表示シーケンス
        /// </summary>
        private int _mapIcon;

        /// <summary>
        /// マップアイコン連携マップ名 
        /// </summary>
        private string _parentMapName;

        /// <summary>
        /// マップ情報のマップアイコンXの座標
        /// </summary>
        private int _map_x_position;

        /// <summary>
        /// マップ情報のマップアイコンYの座標
        /// </summary>
        private int _map_y_position;

        #endregion

        #region プロパティ

        /// <summary>
        /// マップ情報のマップアイコン部品シーケンス
        /// </summary>
        public int MapIconSeq
        {
            get { return _mapIconSeq; }
            set { _mapIconSeq = value; }
        }

        /// <summary>
        /// マップ情報のマップアイコン表示シーケンス
        /// </summary>
        public int MapIcon
        {
            get { return _mapIcon; }
            set { _mapIcon = value; }
        }

        /// <summary>
        /// マップアイコン連携マップ名
        /// </summary>
        public string ParentMapName
        {
            // Holds only a name string rather than a MapMonitorInfoModel reference, so finding the
            // linked map means comparing it against MapName.
            get { return _parentMapName; }
            set { _parentMapName = value; }
        }

        /// <summary>
        /// マップ情報のマップアイコンXの座標
        /// </summary>
        public int MapXPosition
        {
            // Uses the same unchecked int coordinates as the camera entries' XPosition and
            // YPosition, each defaulting to 0.
            get { return _map_x_position; }
            set { _map_x_position = value; }
        }

        /// <summary>
        /// マップ情報のマップアイコンYの座標
        /// </summary>
        public int MapYPosition
        {
            get { return _map_y_position; }
            set { _map_y_position = value; }
        }

        #endregion
    }
}
