/*
 * Keeps typed settings for one registry key, with defaults and limits described by an XML element.
 * Load reads the hive code from type and the path from subkey and opens that key read-only if it
 * exists. DataSetting then fills the int, string and binary tables from the XML, preferring
 * registry values on request, and records max, min and check attributes. Getters and setters work
 * only on names loaded this way, and setters enforce the recorded limits. Save writes all three
 * tables back, creating the key if needed.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Text.RegularExpressions;


namespace Lorvolin.Bus.Asx.FW.RegistryLib
{
    /// <summary>
    /// RegistryKeyクラス
    /// </summary>
    /// <example>
    /// <code>
    /// RegistryKey regKey = new RegistryKey(navigableKey);
    /// //値を取得
    /// byte[] binaryValue1 = regKey.GetBinaryValue("Binary1");
    /// //値を設定
    /// regKey.SetBinaryValue("Binary2",binaryValue1);
    /// //レジストリ情報に保存
    /// regKey.Save();
    /// </code>
    /// </example>
    public class RegistryKey : IRegistryKey
    {
        /// <summary>
        /// The three value tables are filled only by Load. The setters replace existing entries and
        /// never add new names.
        /// </summary>
        private Dictionary<string, Int32> _dictionaryInt = new Dictionary<string, Int32>();
        private Dictionary<string, string> _dictionaryString = new Dictionary<string, string>();
        private Dictionary<string, byte[]> _dictionaryBinary = new Dictionary<string, byte[]>();
        private string _type = "";
        private string _subkey = "";


        //最大値・最小値を格納する。新規の場合はこちらに格納し取得する処理で判定する
        private Dictionary<string, int> _maxValue = new Dictionary<string, int>();
        /// <summary>
        /// Bounds are stored only for keys whose max or min attribute parses as an int. A key
        /// missing from these tables is unbounded on that side.
        /// </summary>
        private Dictionary<string, int> _minValue = new Dictionary<string, int>();

        //入力値チェック用の文字列
        private Dictionary<string, string> _checkValue = new Dictionary<string, string>();

        /// <summary>
        /// バイナリデータを取得する。
        /// </summary>
        /// <param name="key">取得したいバイナリデータのキー値</param>
        /// <returns>バイナリデータ</returns>
        public byte[] GetBinaryValue(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            if (_dictionaryBinary.ContainsKey(key))
            {
                // The stored array itself is returned, so changing its bytes changes what Save
                // writes.
                return _dictionaryBinary[key];
            }
            else
            {
                throw new ArgumentException("設定ファイルに存在しないKEYが指定されました。");
            }
        }

        /// <summary>
        /// バイナリデータを設定する。(singleton化されたConstantから使用注意)
        /// </summary>
        /// <param name="key">設定したいバイナリデータのキー値</param>
        /// <param name="value">設定する値</param>
        public void SetBinaryValue(string key, byte[] value)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            if (_dictionaryBinary.ContainsKey(key))
            {
                _dictionaryBinary[key] = value;
            }
            else
            {
                throw new ArgumentException("設定ファイルに存在しないKEYが指定されました。");
            }
        }

        /// <summary>
        /// 整数型データを取得する。
        /// </summary>
        /// <param name="key">取得したい整数型データのキー値</param>
        /// <returns>整数型データ</returns>
        public int GetIntValue(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            if (_dictionaryInt.ContainsKey(key))
            {
                return _dictionaryInt[key];
            }
            else
            {
                throw new ArgumentException("設定ファイルに存在しないKEYが指定されました。");
            }
        }

        /// <summary>
        /// 整数型データを設定する。(singleton化されたConstantから使用注意)
        /// </summary>
        /// <param name="key">設定したい整数型データのキー値</param>
        /// <param name="value">設定する値</param>
        /// <remarks>登録時、設定値が最大値を超える場合または、最小値に満たない場合は例外をスローする。</remarks>
        public void SetIntValue(string key, int value)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            if (!_dictionaryInt.ContainsKey(key))
            {
                throw new ArgumentException("設定ファイルに存在しないKEYが指定されました。");
            }
            bool isValid = true;

            // Bounds are inclusive. With max 100 and min 0, the values 100 and 0 are stored, while
            // 101 or -1 throw ArgumentException and leave the old value.
            if (_maxValue.ContainsKey(key))
            {
                int maxtemp = _maxValue[key];
                if (maxtemp < value)
                {
                    isValid = false;
                }
            }
            if (_minValue.ContainsKey(key))
            {
                int mintemp = _minValue[key];
                if (value < mintemp)
                {
                    isValid = false;
                }
            }


            if (isValid)
            {
                _dictionaryInt[key] = value;
            }
            else
            {
                throw new ArgumentException("範囲外の値が指定されました。");
            }
        }

        /// <summary>
        /// 文字列型データを取得する。
        /// </summary>
        /// <param name="key">取得したい文字列型データのキー値</param>
        /// <returns>文字列型データ</returns>
        public string GetStringValue(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            if (_dictionaryString.ContainsKey(key))
            {
                return _dictionaryString[key];
            }
            else
            {
                throw new ArgumentException("設定ファイルに存在しないKEYが指定されました。");
            }
        }


        /// <summary>
        /// 文字列型データを設定する。(singleton化されたConstantから使用注意)
        /// </summary>
        /// <param name="key">設定したい文字列型データのキー値</param>
        /// <param name="value">設定する値</param>
        public void SetStringValue(string key, string value)
        {
            // Unlike the other setters, this one also rejects empty strings. A string value can
            // therefore never be set to empty, even though an empty XML value can be loaded.
            if (String.IsNullOrEmpty(key))
            {
                throw new ArgumentException("パラメータkeyに設定された値が無効です。");
            }
            if (String.IsNullOrEmpty(value))
            {
                throw new ArgumentException("パラメータvalueに設定された値が無効です。");
            }
            string chkValue = "";

            if (_checkValue.ContainsKey(key))
            {
                chkValue = _checkValue[key];
            }

            //チェック文字列がある場合はそれを使用して判定を行う。その上で対象データが互換しているかどうかの判定を行う
            if (!string.IsNullOrEmpty(chkValue))
            {
                // IsMatch succeeds if the pattern matches anywhere in value, unless the pattern
                // itself anchors with ^ and $. For example, check "[0-9]+" accepts "a1".
                Regex regChk = new Regex(chkValue);

                // A value that fails the check throws the same unknown-key ArgumentException as a
                // missing key, and the stored value is kept.
                if (_dictionaryString.ContainsKey(key) && regChk.IsMatch(value))
                {
                    _dictionaryString[key] = value;
                }
                else
                {
                    throw new ArgumentException("設定ファイルに存在しないKEYが指定されました。");
                }
            }
            else
            {
                if (_dictionaryString.ContainsKey(key))
                {
                    _dictionaryString[key] = value;
                }
                else
                {
                    throw new ArgumentException("設定ファイルに存在しないKEYが指定されました。");
                }
            }
        }


        /// <summary>
        /// 指定されたファイルから設定情報を読み込み、RegistryKeyオブジェクトに設定する。
        /// </summary>
        /// <param name="navigableKey">設定情報を保存しているXmlPathNavigable</param>
        /// <param name="getRegistryFlag">レジストリから値を読み込むならtrue、</param>
        public void Load(IXPathNavigable navigableKey, bool getRegistryFlag)
        {
            if (navigableKey == null)
            {
                throw new ArgumentNullException("navigableKey");
            }
            XmlElement elemRegistryKey = (XmlElement)navigableKey;
            _type = elemRegistryKey.GetAttribute("type");

            // A missing type or subkey attribute is reported as ArgumentNullException naming that
            // attribute.
            if (String.IsNullOrEmpty(_type))
            {
                throw new ArgumentNullException("type");
            }
            _subkey = elemRegistryKey.GetAttribute("subkey");

            if (String.IsNullOrEmpty(_subkey))
            {
                throw new ArgumentNullException("subkey");
            }

            Microsoft.Win32.RegistryKey regKey = null;
            // ConfirmRegKey yields null when the hive code is not recognised or the subkey does
            // not exist. In both cases the values come from the XML only.
            ConfirmRegKey(out regKey);

            if (regKey == null)
            {
                DataSetting(elemRegistryKey, regKey, false);
            }
            else
            {
                DataSetting(elemRegistryKey, regKey, getRegistryFlag);
                // The key was opened only to read values, so it is closed once DataSetting has
                // copied them.
                regKey.Close();
            }
        }

        private void DataSetting(XmlElement elemRegistryKey, Microsoft.Win32.RegistryKey regKey, bool registryFlag)
        {
            XmlNodeList intValueNodeList = elemRegistryKey.GetElementsByTagName("int_value");
            for (int i = 0; i < intValueNodeList.Count; i++)
            {
                XmlElement elemIntValue = (XmlElement)intValueNodeList.Item(i);
                string name = elemIntValue.GetAttribute("name");
                object temp = null;
                // With registryFlag set, a value present in the registry wins. The XML value is
                // the fallback for names the registry lacks.
                if (registryFlag)
                {
                    temp = regKey.GetValue(name);
                    if (temp != null)
                    {
                        // Convert.ToInt32 accepts numeric or numeric-string registry data. Data it
                        // cannot convert throws and stops the load.
                        _dictionaryInt.Add(name, Convert.ToInt32(temp));
                    }
                }
                if (!registryFlag || temp == null)
                {
                    string value = elemIntValue.GetAttribute("value");
                    // A value attribute that is not an integer makes Int32.Parse throw
                    // FormatException.
                    _dictionaryInt.Add(name, Int32.Parse(value));
                }


                //最大値があれば整数化して格納するチェックの時に使用
                string chkMaxValue = elemIntValue.GetAttribute("max");
                if (!string.IsNullOrEmpty(chkMaxValue))
                {
                    int maxValue = 0;
                    // A max or min that does not parse is skipped silently, leaving that side
                    // unbounded.
                    if (int.TryParse(chkMaxValue, out maxValue))
                    {
                        _maxValue.Add(name, maxValue);
                    }
                }

                //最小値があれば整数化して格納するチェックの時に使用
                string chkMinValue = elemIntValue.GetAttribute("min");
                if (!string.IsNullOrEmpty(chkMinValue))
                {
                    int minValue = 0;
                    if (int.TryParse(chkMinValue, out minValue))
                    {
                        _minValue.Add(name, minValue);
                    }
                }
            }

            XmlNodeList strValueNodeList = elemRegistryKey.GetElementsByTagName("string_value");
            for (int i = 0; i < strValueNodeList.Count; i++)
            {
                XmlElement elemStrValue = (XmlElement)strValueNodeList.Item(i);
                string name = elemStrValue.GetAttribute("name");
                object temp = null;
                if (registryFlag)
                {
                    temp = regKey.GetValue(name);
                    if (temp != null)
                    {
                        _dictionaryString.Add(name, temp.ToString());
                    }
                }
                if (!registryFlag || temp == null)
                {
                    string value = elemStrValue.GetAttribute("value");
                    _dictionaryString.Add(name, value);
                }

                //入力チェックに使用するための文字列を取得する
                string chkValue = elemStrValue.GetAttribute("check");
                // Only non-empty check patterns are recorded. SetStringValue treats a missing
                // entry as no check.
                if (chkValue.Length != 0)
                {
                    _checkValue.Add(name, chkValue.ToString());
                }

            }

            XmlNodeList bynaryValueNodeList = elemRegistryKey.GetElementsByTagName("binary_value");
            for (int i = 0; i < bynaryValueNodeList.Count; i++)
            {
                XmlElement elemBinaryValue = (XmlElement)bynaryValueNodeList.Item(i);
                string name = elemBinaryValue.GetAttribute("name");
                object temp = null;
                if (registryFlag)
                {
                    temp = regKey.GetValue(name);
                    if (temp != null)
                    {
                        // The cast expects binary registry data; any other kind throws
                        // InvalidCastException.
                        _dictionaryBinary.Add(name, (byte[])temp);
                    }
                }
                if (!registryFlag || temp == null)
                {
                    string value = elemBinaryValue.GetAttribute("value");
                    // The XML form is a comma-separated list of decimal bytes, so "10,20,255"
                    // becomes {10, 20, 255}. An entry outside 0..255 or not numeric makes
                    // Byte.Parse throw.
                    string[] s = value.Split(new char[] { ',' });
                    byte[] bValue = new byte[s.Length];
                    for (int j = 0; j < s.Length; j++)
                    {
                        bValue[j] = Byte.Parse(s[j]);
                    }
                    _dictionaryBinary.Add(name, bValue);
                }
            }
        }


        /// <summary>
        /// 設定情報をAppRegistryに保存する。GUIが作成されていない状態でAppRegistryの情報は更新できません。
        /// </summary>
        public void Save()
        {
            Microsoft.Win32.RegistryKey regKey = null;
            // Hive codes are matched exactly and case-sensitively. An unknown code leaves regKey
            // null, and the check below throws before anything is written.
            if (_type == "HKCU")
            {
                // CreateSubKey opens the key for writing and creates it first if it is missing.
                regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(_subkey);
            }
            else if (_type == "HKLM")
            {
                regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(_subkey);
            }
            else if (_type == "HKCR")
            {
                regKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(_subkey);
            }
            else if (_type == "HKUS")
            {
                regKey = Microsoft.Win32.Registry.Users.CreateSubKey(_subkey);
            }
            else if (_type == "HKCF")
            {
                regKey = Microsoft.Win32.Registry.CurrentConfig.CreateSubKey(_subkey);
            }
            if (regKey == null)
            {
                throw new ArgumentNullException("regKey");
            }
            Dictionary<string, int>.Enumerator iIt = _dictionaryInt.GetEnumerator();
            while (iIt.MoveNext())
            {
                string key = iIt.Current.Key;
                int num = iIt.Current.Value;
                // An int is written as a DWORD value, a string as a string value and a byte array
                // as a binary value, so the kinds match what DataSetting reads back.
                regKey.SetValue(key, num);
            }
            Dictionary<string, string>.Enumerator sIt = _dictionaryString.GetEnumerator();
            while (sIt.MoveNext())
            {
                string key = sIt.Current.Key;
                string str = sIt.Current.Value;
                regKey.SetValue(key, str);
            }
            Dictionary<string, byte[]>.Enumerator bIt = _dictionaryBinary.GetEnumerator();
            while (bIt.MoveNext())
            {
                string key = bIt.Current.Key;
                byte[] b = bIt.Current.Value;
                regKey.SetValue(key, b);
            }
        }

        /// <summary>
        /// OpenSubKey opens the key read-only and returns null when the subkey is missing.
        /// </summary>
        private void ConfirmRegKey(out Microsoft.Win32.RegistryKey regKey)
        {
            if (_type == "HKCU")
            {
                regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(_subkey);
            }
            else if (_type == "HKLM")
            {
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_subkey);
            }
            else if (_type == "HKCR")
            {
                regKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(_subkey);
            }
            else if (_type == "HKUS")
            {
                regKey = Microsoft.Win32.Registry.Users.OpenSubKey(_subkey);
            }
            else if (_type == "HKCF")
            {
                regKey = Microsoft.Win32.Registry.CurrentConfig.OpenSubKey(_subkey);
            }
            else
            {
                regKey = null;
            }
        }

        /// <summary>
        /// Registoryの使用チェック値が登録されているかを確認する
        /// </summary>
        /// <param name="key">確認するレジストリのキー</param>
        public bool ConfirmRegistryUsage(string key)
        {
            Microsoft.Win32.RegistryKey regKey = null;
            ConfirmRegKey(out regKey);

            // A missing key or an unknown hive code counts as not in use.
            if (regKey == null) return false;

            object temp = null;

            temp = regKey.GetValue(key);
            // Only presence is tested; the value's kind and content do not matter.
            if (temp != null) return true;

            return false;

        }
    }
}
