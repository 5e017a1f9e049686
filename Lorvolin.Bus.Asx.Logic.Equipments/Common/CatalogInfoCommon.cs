/*
 * Offers the same list and default queries as CapabilityInfoCommon, but reads them from the info
 * entries of the equipment type that EquipmentManager returns for a catalog name and version.
 * GetValue fetches the raw text of one entry, GetArray splits it on commas and trims each piece,
 * and the public getters pass the results to CapabilityInfoCommon's parsing helpers. Entries are
 * looked up under CapabilityInfoCommon's key names, so both sources need the same names for these
 * settings. Unparsable list items are dropped, and missing or bad defaults fall back to the value
 * 0.
 */
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 機器情報XMLのカタログ情報（カメラの設定可能な値）を参照するクラスです。
    /// 一覧は&lt;information&gt;のカンマ区切りの値で表します。
    /// </summary>
    public static class CatalogInfoCommon
    {
        /// <summary>圧縮方式の一覧を取得します。</summary>
        public static Collection<CompressType> GetCompressTypes(string catalogName, string version)
        {
            // A missing entry gives null from GetArray, and ToCollection turns that into an empty
            // collection.
            return CapabilityInfoCommon.ToCollection<CompressType>(GetArray(catalogName, version, CapabilityInfoCommon.KeyCompressType));
        }

        /// <summary>圧縮方式の初期値を取得します。</summary>
        public static CompressType GetDefaultCompressType(string catalogName, string version)
        {
            CompressType value;
            // A missing or unparsable default gives default(CompressType), the value 0, just as
            // the capability form does.
            CapabilityInfoCommon.TryParse(GetValue(catalogName, version, CapabilityInfoCommon.KeyDefaultCompressType), out value);
            return value;
        }

        /// <summary>解像度の一覧を取得します。</summary>
        public static Collection<ResolutionType> GetResolutionTypes(string catalogName, string version)
        {
            return CapabilityInfoCommon.ToCollection<ResolutionType>(GetArray(catalogName, version, CapabilityInfoCommon.KeyResolutionType));
        }

        /// <summary>解像度の初期値を取得します。</summary>
        public static ResolutionType GetDefaultResolutionType(string catalogName, string version)
        {
            ResolutionType value;
            CapabilityInfoCommon.TryParse(GetValue(catalogName, version, CapabilityInfoCommon.KeyDefaultResolutionType), out value);
            return value;
        }

        /// <summary>フレームレートの一覧を取得します。</summary>
        public static Collection<float> GetFrameRates(string catalogName, string version)
        {
            return CapabilityInfoCommon.ToFloatCollection(GetArray(catalogName, version, CapabilityInfoCommon.KeyFrameRate));
        }

        /// <summary>フレームレートの初期値を取得します。</summary>
        public static float GetDefaultFrameRate(string catalogName, string version)
        {
            // ToFloat returns 0 when the entry is missing or is not a number in the invariant
            // format.
            return CapabilityInfoCommon.ToFloat(GetValue(catalogName, version, CapabilityInfoCommon.KeyDefaultFrameRate));
        }

        /// <summary>ストリーム種別の一覧を取得します。</summary>
        public static Collection<StreamType> GetStreamTypes(string catalogName, string version)
        {
            return CapabilityInfoCommon.ToCollection<StreamType>(GetArray(catalogName, version, CapabilityInfoCommon.KeyStreamType));
        }

        /// <summary>ストリーム種別の初期値を取得します。</summary>
        public static StreamType GetDefaultStreamType(string catalogName, string version)
        {
            StreamType value;
            CapabilityInfoCommon.TryParse(GetValue(catalogName, version, CapabilityInfoCommon.KeyDefaultStreamType), out value);
            return value;
        }

        /// <summary>
        /// 機器情報XMLの情報（カンマ区切りの一覧）を取得します。ない場合はnull。
        /// </summary>
        private static string[] GetArray(string catalogName, string version, string name)
        {
            string value = GetValue(catalogName, version, name);
            if (value == null)
            {
                return null;
            }
            // Splitting and trimming happen here because the entry holds a single string. Example:
            // " MPEG4, H264 " yields "MPEG4" and "H264", and an empty entry yields one empty
            // piece, which the parsers then drop.
            string[] values = value.Split(',');
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = values[i].Trim();
            }
            return values;
        }

        /// <summary>
        /// 機器情報XMLの情報を取得します。ない場合はnull。
        /// </summary>
        private static string GetValue(string catalogName, string version, string name)
        {
            string value;
            // The success flag of TryGetInfo is not checked; the method returns whatever
            // TryGetInfo put into the out value, and the callers treat null as absent.
            EquipmentManager.Instance.GetEquipmentType(catalogName, version).TryGetInfo(name, out value);
            return value;
        }
    }
}
