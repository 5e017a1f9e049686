/*
 * Answers questions about a camera's capabilities, either from stored entries that
 * CapabilityInfoManager finds by display catalog name and version, or from a dictionary parsed
 * from the capability CGI. Each query reads one key. Feature checks compare the first value with
 * "1". List getters parse every value into enum members or floats and drop those that fail, and
 * default getters parse the first value and fall back to the type's default. All stored lookups go
 * through GetArray and GetValue, so a missing entry or key is treated like an unparsable value
 * rather than raising an error. The parsing helpers are internal, and CatalogInfoCommon uses them
 * too.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// Capability情報（カメラから取得した機能情報）を参照するクラスです。
    /// 機能の有無は値が"1"のキーで表し、一覧はカンマ区切りの値で表します。
    /// </summary>
    public static class CapabilityInfoCommon
    {
        #region キー

        /// <summary>機器種別のキー（カメラは"camera"）</summary>
        public const string KeyType = "Type";

        /// <summary>カメラを表す機器種別の値</summary>
        public const string TypeCamera = "camera";

        /// <summary>パンチルト種別の初期値のキー</summary>
        public const string KeyDefaultPanTiltType = "DefaultPanTiltType";

        /// <summary>圧縮方式の一覧のキー</summary>
        public const string KeyCompressType = "CompressType";

        /// <summary>圧縮方式の初期値のキー</summary>
        public const string KeyDefaultCompressType = "DefaultCompressType";

        /// <summary>解像度の一覧のキー</summary>
        public const string KeyResolutionType = "ResolutionType";

        /// <summary>解像度の初期値のキー</summary>
        public const string KeyDefaultResolutionType = "DefaultResolutionType";

        /// <summary>フレームレートの一覧のキー</summary>
        public const string KeyFrameRate = "FrameRate";

        /// <summary>フレームレートの初期値のキー</summary>
        public const string KeyDefaultFrameRate = "DefaultFrameRate";

        /// <summary>ストリーム種別の一覧のキー</summary>
        public const string KeyStreamType = "StreamType";

        /// <summary>ストリーム種別の初期値のキー</summary>
        public const string KeyDefaultStreamType = "DefaultStreamType";

        /// <summary>プリセット数のキー</summary>
        public const string KeyPresetNumber = "PresetNumber";

        /// <summary>機能ありを表す値</summary>
        private const string Supported = "1";

        #endregion

        #region 機器情報

        /// <summary>Capability情報があるか確認します。</summary>
        public static bool ExistCapabilityInfo(string dispCatalogName)
        {
            return CapabilityInfoManager.Instance.Search(dispCatalogName);
        }

        /// <summary>指定バージョンのCapability情報があるか確認します。</summary>
        public static bool ExistCapabilityInfo(string dispCatalogName, string version)
        {
            return CapabilityInfoManager.Instance.Search(dispCatalogName, version);
        }

        /// <summary>Capability情報がカメラのものか確認します。</summary>
        public static bool CheckCamera(string dispCatalogName, string version)
        {
            // The comparison ignores case, so "Camera" and "CAMERA" also pass; a missing Type key
            // gives null, and Equals against null returns false.
            return TypeCamera.Equals(GetValue(dispCatalogName, version, KeyType), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Capability情報がカメラのものか確認します。</summary>
        public static bool CheckCamera(Dictionary<string, string> capability)
        {
            // The dictionary overload reads a trimmed value, and a null dictionary or a missing
            // key also yields false.
            return TypeCamera.Equals(GetValue(capability, KeyType), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>パンチルト種別の初期値が正しいか確認します。</summary>
        public static bool CheckDefaultPanTiltType(string dispCatalogName, string version)
        {
            PanTiltType value;
            // Only whether the value parses matters here; the parsed pan-tilt type is discarded.
            return TryParse(GetValue(dispCatalogName, version, KeyDefaultPanTiltType), out value);
        }

        /// <summary>パンチルト種別の初期値が正しいか確認します。</summary>
        public static bool CheckDefaultPanTiltType(Dictionary<string, string> capability)
        {
            PanTiltType value;
            // Enum.Parse also accepts numbers, even numbers that match no named member, so a value
            // such as "99" passes this check.
            return TryParse(GetValue(capability, KeyDefaultPanTiltType), out value);
        }

        /// <summary>圧縮方式の初期値が正しいか確認します。</summary>
        public static bool CheckDefaultCompressType(string dispCatalogName, string version)
        {
            CompressType value;
            // A missing key fails the check just like an unparsable value, since GetValue returns
            // null and TryParse rejects null.
            return TryParse(GetValue(dispCatalogName, version, KeyDefaultCompressType), out value);
        }

        /// <summary>圧縮方式の初期値が正しいか確認します。</summary>
        public static bool CheckDefaultCompressType(Dictionary<string, string> capability)
        {
            CompressType value;
            return TryParse(GetValue(capability, KeyDefaultCompressType), out value);
        }

        #endregion

        #region 機能の有無

        /// <summary>カメラ操作機能があるか確認します。</summary>
        public static bool CheckCamCtrlFunction(string dispCatalogName, string version) { return CheckFunction(dispCatalogName, version, "CamCtrl"); }

        /// <summary>ズーム機能があるか確認します。</summary>
        public static bool CheckZoomFunction(string dispCatalogName, string version) { return CheckFunction(dispCatalogName, version, "Zoom"); }

        /// <summary>ズームリセット機能があるか確認します。</summary>
        public static bool CheckZoomResetFunction(string dispCatalogName, string version) { return CheckFunction(dispCatalogName, version, "ZoomReset"); }

        /// <summary>フォーカス機能があるか確認します。</summary>
        public static bool CheckFocusFunction(string dispCatalogName, string version) { return CheckFunction(dispCatalogName, version, "Focus"); }

        /// <summary>オートフォーカス機能があるか確認します。</summary>
        public static bool CheckAutoFocusFunction(string dispCatalogName, string version) { return CheckFunction(dispCatalogName, version, "AutoFocus"); }

        /// <summary>オートモード機能があるか確認します。</summary>
        public static bool CheckAutoModeFunction(string dispCatalogName, string version) { return CheckFunction(dispCatalogName, version, "AutoMode"); }

        /// <summary>オートパン機能があるか確認します。</summary>
        public static bool CheckAutoPanFunction(string dispCatalogName, string version) { return CheckFunction(dispCatalogName, version, "AutoPan"); }

        /// <summary>オートソート機能があるか確認します。</summary>
        public static bool CheckAutoSortFunction(string dispCatalogName, string version) { return CheckFunction(dispCatalogName, version, "AutoSort"); }

        /// <summary>オートトラック機能があるか確認します。</summary>
        public static bool CheckAutoTrackFunction(string dispCatalogName, string version) { return CheckFunction(dispCatalogName, version, "AutoTrack"); }

        /// <summary>AUX機能があるか確認します。</summary>
        public static bool CheckAuxFunction(string dispCatalogName, string version) { return CheckFunction(dispCatalogName, version, "Aux"); }

        /// <summary>クリックセンタリング機能があるか確認します。</summary>
        public static bool CheckClickCenteringFunction(string dispCatalogName, string version) { return CheckFunction(dispCatalogName, version, "ClickCentering"); }

        /// <summary>直接制御機能があるか確認します。</summary>
        public static bool CheckDirectCtrlFunction(string dispCatalogName, string version) { return CheckFunction(dispCatalogName, version, "DirectCtrl"); }

        /// <summary>16段階の直接制御機能があるか確認します。</summary>
        public static bool CheckDirectCtrl16Function(string dispCatalogName, string version) { return CheckFunction(dispCatalogName, version, "DirectCtrl16"); }

        /// <summary>256段階の直接制御機能があるか確認します。</summary>
        public static bool CheckDirectCtrl256dFunction(string dispCatalogName, string version) { return CheckFunction(dispCatalogName, version, "DirectCtrl256d"); }

        /// <summary>ドラッグズーム機能があるか確認します。</summary>
        public static bool CheckDragZoomFunction(string dispCatalogName, string version) { return CheckFunction(dispCatalogName, version, "DragZoom"); }

        /// <summary>パトロール機能があるか確認します。</summary>
        public static bool CheckPatrolFunction(string dispCatalogName, string version) { return CheckFunction(dispCatalogName, version, "Patrol"); }

        /// <summary>番号指定のパトロール機能があるか確認します。</summary>
        public static bool CheckPatrolExtendFunction(string dispCatalogName, string version) { return CheckFunction(dispCatalogName, version, "PatrolExtend"); }

        /// <summary>プリセット機能があるか確認します。</summary>
        public static bool CheckPresetFunction(string dispCatalogName, string version) { return CheckFunction(dispCatalogName, version, "Preset"); }

        /// <summary>プリセットシーケンス機能があるか確認します。</summary>
        public static bool CheckPresetSequenceFunction(string dispCatalogName, string version) { return CheckFunction(dispCatalogName, version, "PresetSequence"); }

        /// <summary>
        /// プリセット番号がプリセット数以内か確認します。
        /// </summary>
        public static bool CheckPresetNumberFunction(string dispCatalogName, string version, int presetNo)
        {
            int count;
            // The preset count is the first value stored under PresetNumber, and valid numbers run
            // from 1 to that count inclusive. Example: with PresetNumber=8, the numbers 1 to 8 are
            // accepted and 0 and 9 are rejected. A missing or non-numeric count rejects every
            // number because the range test is never reached.
            return int.TryParse(GetValue(dispCatalogName, version, KeyPresetNumber), out count)
                && 1 <= presetNo && presetNo <= count;
        }

        #endregion

        #region 一覧と初期値

        /// <summary>圧縮方式の一覧を取得します。</summary>
        public static Collection<CompressType> GetCompressTypes(string dispCatalogName, string version)
        {
            // Values that are neither member names nor numbers are dropped, so the list can be
            // shorter than the stored one or empty, but it is never null.
            return ToCollection<CompressType>(GetArray(dispCatalogName, version, KeyCompressType));
        }

        /// <summary>圧縮方式の初期値を取得します。</summary>
        public static CompressType GetDefaultCompressType(string dispCatalogName, string version)
        {
            CompressType value;
            // The parse result is ignored: a missing or bad value returns default(CompressType),
            // the value 0, which callers cannot tell apart from a stored value that parses to 0.
            TryParse(GetValue(dispCatalogName, version, KeyDefaultCompressType), out value);
            return value;
        }

        /// <summary>解像度の一覧を取得します。</summary>
        public static Collection<ResolutionType> GetResolutionTypes(string dispCatalogName, string version)
        {
            // A missing key gives null from GetArray, which ToCollection turns into an empty
            // collection.
            return ToCollection<ResolutionType>(GetArray(dispCatalogName, version, KeyResolutionType));
        }

        /// <summary>解像度の初期値を取得します。</summary>
        public static ResolutionType GetDefaultResolutionType(string dispCatalogName, string version)
        {
            ResolutionType value;
            // As with the compression type, a failed parse returns the value 0 of ResolutionType.
            TryParse(GetValue(dispCatalogName, version, KeyDefaultResolutionType), out value);
            return value;
        }

        /// <summary>フレームレートの一覧を取得します。</summary>
        public static Collection<float> GetFrameRates(string dispCatalogName, string version)
        {
            // Frame rates are parsed with the invariant culture, so "7.5" means seven and a half
            // whatever the system locale; unparsable entries are dropped.
            return ToFloatCollection(GetArray(dispCatalogName, version, KeyFrameRate));
        }

        /// <summary>フレームレートの初期値を取得します。</summary>
        public static float GetDefaultFrameRate(string dispCatalogName, string version)
        {
            // A missing or unparsable default frame rate comes back as 0, which cannot be told
            // from a stored zero.
            return ToFloat(GetValue(dispCatalogName, version, KeyDefaultFrameRate));
        }

        /// <summary>ストリーム種別の一覧を取得します。</summary>
        public static Collection<StreamType> GetStreamTypes(string dispCatalogName, string version)
        {
            return ToCollection<StreamType>(GetArray(dispCatalogName, version, KeyStreamType));
        }

        /// <summary>ストリーム種別の初期値を取得します。</summary>
        public static StreamType GetDefaultStreamType(string dispCatalogName, string version)
        {
            StreamType value;
            // A failed parse returns the value 0 of StreamType.
            TryParse(GetValue(dispCatalogName, version, KeyDefaultStreamType), out value);
            return value;
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// 機能の値が"1"か確認します。
        /// </summary>
        private static bool CheckFunction(string dispCatalogName, string version, string key)
        {
            // The first value must equal "1" exactly and with case; "0", "true", a missing key or
            // any other text means the feature is not supported.
            return Supported == GetValue(dispCatalogName, version, key);
        }

        /// <summary>
        /// Capability情報の値（カンマ区切りの一覧）を取得します。ない場合はnull。
        /// </summary>
        private static string[] GetArray(string dispCatalogName, string version, string key)
        {
            string[] values;
            // The manager fills values only when the name, version and key are all found; on a
            // miss this method returns null, and the callers treat null as absent.
            if (CapabilityInfoManager.Instance.Search(dispCatalogName, version, key, out values))
            {
                return values;
            }
            return null;
        }

        /// <summary>
        /// Capability情報の値を取得します。ない場合はnull。
        /// </summary>
        private static string GetValue(string dispCatalogName, string version, string key)
        {
            string[] values = GetArray(dispCatalogName, version, key);
            // Single-valued keys use only the first element, and an empty array counts as absent,
            // just as a miss does.
            return (values != null && values.Length > 0) ? values[0] : null;
        }

        /// <summary>
        /// Capability情報の値を取得します。ない場合はnull。
        /// </summary>
        private static string GetValue(Dictionary<string, string> capability, string key)
        {
            string value;
            if (capability != null && capability.TryGetValue(key, out value))
            {
                // Stored values are trimmed before use, so surrounding spaces do not affect the
                // type or default checks.
                return value.Trim();
            }
            return null;
        }

        /// <summary>
        /// 列挙子の名前または数値を列挙値に変換します。
        /// </summary>
        internal static bool TryParse<T>(string text, out T value) where T : struct
        {
            // The out value is set first because it must be assigned on every path; a failed parse
            // leaves default(T).
            value = default(T);
            // Null or empty text fails here without calling Enum.Parse, which would throw on it.
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            try
            {
                // Matching ignores case and accepts numbers, so "h264" parses to
                // CompressType.H264. Enum.Parse also ORs together comma-separated names in one
                // string.
                value = (T)Enum.Parse(typeof(T), text.Trim(), true);
                return true;
            }
            catch (ArgumentException)
            {
                // Reached for names that are not members, and for text that is blank once trimmed.
                return false;
            }
            catch (OverflowException)
            {
                // Reached for a number too large or too small for the enum's underlying type.
                return false;
            }
        }

        /// <summary>
        /// 列挙子の名前または数値の一覧を列挙値の一覧に変換します。変換できない値は除きます。
        /// </summary>
        internal static Collection<T> ToCollection<T>(string[] texts) where T : struct
        {
            // Input order is kept and duplicates are not removed; null input gives an empty
            // collection.
            Collection<T> result = new Collection<T>();
            if (texts != null)
            {
                foreach (string text in texts)
                {
                    T value;
                    if (TryParse(text, out value))
                    {
                        result.Add(value);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 数値の一覧を変換します。変換できない値は除きます。
        /// </summary>
        internal static Collection<float> ToFloatCollection(string[] texts)
        {
            Collection<float> result = new Collection<float>();
            if (texts != null)
            {
                foreach (string text in texts)
                {
                    float value;
                    // NumberStyles.Float allows a sign, a decimal point, an exponent and
                    // surrounding spaces, so " 30 " and "1e1" parse but "30fps" and "1,000" do
                    // not.
                    if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    {
                        result.Add(value);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 数値を変換します。変換できない場合は0。
        /// </summary>
        internal static float ToFloat(string text)
        {
            float value;
            if (text != null && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            // A missing value and an unparsable one both end here, so a result of 0 does not prove
            // the stored rate was zero.
            return 0f;
        }

        #endregion
    }
}
