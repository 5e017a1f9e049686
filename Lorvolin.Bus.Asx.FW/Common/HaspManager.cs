/*
 * Decides whether the software may run by checking a hardware key through the native hasp function
 * and by reading a trial or product marker kept in the current user's registry. A single lazily
 * created instance holds the cipher key read once in the constructor, and every registry value
 * this class writes is encoded with it through TdesConverter. IsHaspOK polls the device.
 * CheckProductType combines two encoded reads of the same registry value with a separate demo-use
 * marker key to classify the installation. WriteProductKey and WriteDateKey store the values that
 * CheckProductType later reads back.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Threading;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public class HaspManager
    {
        /// <summary>
        /// デモ使用時のキー作成
        /// </summary>
        private const string DEMO_USE_PASS = "SOFTWARE\\fssk\\diskmng\\.4";
        private const string DEMO_USE_NAME = "num";

        /// <summary>
        /// 製品判別キー情報
        /// </summary>
        public enum ProductType
        {
            /// <summary>
            /// DemoErr shares DemoOver's underlying value, so the two compare equal and switch or
            /// equality checks cannot tell them apart.
            /// </summary>
            DemoFirst = 0,
            DemoSecond,
            DemoOver,
            Product,
            Other,
            Exception,
            // 試用期間オーバー（設定ソフトが使う別名）
            DemoErr = DemoOver
        }
        
        /// <summary>
        /// The single value under this path holds either the encoded product marker or an encoded
        /// start date. WriteRegistryKey opens this path but never creates it.
        /// </summary>
        private const string PRODUCT_TYPE_PASS = "SOFTWARE\\Lorvolin\\ASM100";
        private const string PRODUCT_TYPE_NAME = "ASM100S";
        /// <summary>
        /// In the first read of CheckProductType this string serves both as the decode key and as
        /// the plaintext expected back.
        /// </summary>
        private const string DEMO_VALUE = "sample";
        private const string PRODUCT_VALUE = "product";

        /// <summary>
        /// The string stored here becomes _setupKey. SETUP_DEFAULT_KEY is used when it is missing
        /// or empty.
        /// </summary>
        private const string SETUP_PASS = "Identities";
        private const string SETUP_NAME = "Default User ID";
        private const string SETUP_DEFAULT_KEY = "as65";


        /// <summary>
        /// Compared against whole elapsed days, so a start date that is 89 days and some hours old
        /// is still within the trial.
        /// </summary>
        private const int SAMPLE_DAYS = 90;

        #region ロック

        private static object _syncRoot = new object();

        #endregion

        #region 値

        private static HaspManager _haspManager;

        /// <summary>
        /// Fixed after construction and shared by every Encode call and by the second decode in
        /// CheckProductType. A different stored identity therefore cannot read back values written
        /// under another key.
        /// </summary>
        private string _setupKey;

        #endregion

        #region ジェネレータ・デストラクタ

        /// <summary>
        /// ジェネレータ
        /// </summary>
        private HaspManager()
        {
            // Any failure, such as a missing Identities key (rKey null) or a non-string value
            // failing the cast, is swallowed, leaving _setupKey null until the fallback below.
            RegistryKey rKey = null;
            try
            {
                rKey = Registry.CurrentUser.OpenSubKey(SETUP_PASS, true);
                _setupKey = (string)rKey.GetValue(SETUP_NAME);
            }
            catch
            {
            }

            if (string.IsNullOrEmpty(_setupKey))
            {
                _setupKey = SETUP_DEFAULT_KEY;
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~HaspManager()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// インスタンス
        /// </summary>
        public static HaspManager Instance
        {
            get
            {
                // The check is repeated inside the lock so that two threads racing past the outer
                // check still create only one instance.
                if (_haspManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_haspManager == null)
                        {
                            _haspManager = new HaspManager();
                        }
                    }
                }

                return _haspManager;
            }
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// HASPの状態チェックを行う
        /// ASX系専用HASP
        /// </summary>
        /// <returns>
        /// true  : 接続OK
        /// false : 接続NG
        /// </returns>
        public bool IsHaspOK()
        {
            // Each known lineup selects a pair of passwords passed unchanged to both native calls.
            // Any other lineup returns false without touching the device.
            bool ret = false;

            int password1, password2;
            ConstantManager.LineupValue lineup = ConstantManager.Lineup;
            switch (lineup)
            {
                case ConstantManager.LineupValue.E1:
                    password1 = 0x78fa;
                    password2 = 0x38ee;
                    break;
                case ConstantManager.LineupValue.E2:
                    password1 = 0x1af8;
                    password2 = 0x3ec0;
                    break;
                case ConstantManager.LineupValue.L1:
                    password1 = 0x1af8;
                    password2 = 0x3ec0;
                    break;
                case ConstantManager.LineupValue.L2:
                    password1 = 0x78fa;
                    password2 = 0x38ee;
                    break;
                case ConstantManager.LineupValue.L3:
                    password1 = 0x54e8;
                    password2 = 0x16af;
                    break;
                case ConstantManager.LineupValue.L4:
                    password1 = 0xef0;
                    password2 = 0x6abe;
                    break;
                default:
                    return ret;
            }            

            int p1, p2, p3, p4;
            // Tries up to three times and stops at the first success. A failure costs one second
            // per attempt, so a missing device blocks the caller for about three seconds.
            for (int count = 0; count < 3; count++)
            {
                p1 = 0;  // status
                p2 = 0;  // session
                p3 = 0;  // memoryinfo
                p4 = 0;  // totalsize

                // Exceptions from the native call, such as the DLL being absent, are swallowed.
                // The out values then stay zero and the attempt counts as failed.
                try
                {
                    // getinfo
                    hasp(1, 0, 0, password1, password2, out p1, out p2, out p3, out p4);
                }
                catch
                {
                    // 特に何もしない
                }

                // The file read is attempted only when the first service reports 1 in p1.
                if (p1 == 1)
                {
                    p1 = 0;  // fid
                    p2 = 0;  // size
                    p3 = 0;  // data
                    p4 = 0;  // status

                    try
                    {
                        // readfile
                        hasp(5, 0, 0, password1, password2, out p1, out p2, out p3, out p4);
                    }
                    catch
                    {
                        // 特に何もしない
                    }

                    // Success requires the third output of service 5 to fall in the inclusive
                    // range 201 to 255. For example, 200 or 256 leaves ret false and the loop
                    // retries.
                    if (p3 >= 201 && p3 <= 255)
                    {
                        ret = true;
                        break;
                    }
                }

                // Also runs after the third failed attempt, before returning false.
                Thread.Sleep(1000);
            }

            return ret;
        }


        /// <summary>
        /// 導入機種ハードキーの製品判別型の判定を行います
        /// </summary>
        /// <returns>
        ///  DemoFirst : 初めてのデモ
        ///  DemoSecond : 2回目以降のデモ
        ///  DemoOver : デモ期間終了後
        ///  Product : 製品
        ///  Other : レジストリ情報なし
        ///  Exception : レジストリに予期せぬ値
        /// </returns>
        public ProductType CheckProductType()
        {
            // Starts at Other, which is returned unchanged when neither registry read succeeds.
            ProductType productType = ProductType.Other;
            string resultString = string.Empty;
            try
            {
                // サンプル使用
                //ハードウエアにデモ使用になっているか確認し、なっていたら動作させない
                if (ReadRegistryKey(PRODUCT_TYPE_PASS, PRODUCT_TYPE_NAME, DEMO_VALUE, ref resultString))
                {
                    // 初めてのデモか何回も行っているかを判定
                    if (resultString == DEMO_VALUE)
                    {
                        // 1回目以降は何もしない
                        if (CheckDemoUseKey())
                        {
                            return ProductType.Other;
                        }
                        
                        productType = ProductType.DemoFirst;
                    }
                }

                // 製品キーまたはサンプル使用開始日付の確認
                if (ReadRegistryKey(PRODUCT_TYPE_PASS, PRODUCT_TYPE_NAME, _setupKey, ref resultString))
                {
                    //使用日付を判定
                    if (resultString == PRODUCT_VALUE)
                    {
                        productType = ProductType.Product;
                    }
                    else
                    {
                        DateTime encodedDateTime;
                        // The date was written by WriteDateKey with DateTime.ToString under the
                        // current culture and is parsed here under the current culture as well.
                        // Text that is neither the product marker nor a date leaves productType
                        // unchanged.
                        if (DateTime.TryParse(resultString, out encodedDateTime))
                        {
                            // DemoOver is the default once a date parses. A start date in the
                            // future, or one not earlier than now, stays DemoOver.
                            productType = ProductType.DemoOver;

                            if (DateTime.Now > encodedDateTime)
                            {
                                TimeSpan span = DateTime.Now - encodedDateTime;
                                // Example: a date written 30 days ago gives span.Days 30, which
                                // yields DemoSecond. A date written 90 days ago gives 90, which
                                // fails the less-than test and stays DemoOver.
                                if (span.Days >= 0
                                    && span.Days < SAMPLE_DAYS)
                                {
                                    productType = ProductType.DemoSecond;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Reached only for exceptions outside the helper methods, because each helper
                // catches its own failures.
                productType = ProductType.Exception;
            }

            return productType;
        }

        /// <summary>
        /// HASPサンプル製品キーを登録する
        /// </summary>
        /// <returns>
        /// 成功 : true
        /// 失敗 : false
        /// </returns>
        public bool WriteProductKey()
        {
            // Overwrites any stored start date, so later calls to CheckProductType return Product.
            return WriteRegistryKey(PRODUCT_TYPE_PASS, PRODUCT_TYPE_NAME, PRODUCT_VALUE);
        }

        /// <summary>
        /// 現在時刻をHASPサンプル製品キーを登録する
        /// </summary>
        /// <returns>
        /// 成功 : true
        /// 失敗 : false
        /// </returns>
        public bool WriteDateKey()
        {
            // Stores the current local time as the trial start. Calling it again restarts the
            // SAMPLE_DAYS window from now.
            return WriteRegistryKey(PRODUCT_TYPE_PASS, PRODUCT_TYPE_NAME, DateTime.Now.ToString());
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// キー情報を登録する
        /// </summary>
        /// <param name="pass">登録先パス</param>
        /// <param name="name">登録キー名</param>
        /// <param name="value">登録値</param>
        /// <returns>
        /// 成功 : true
        /// 失敗 : false
        /// </returns>

        private bool WriteRegistryKey(string pass, string name, string value)
        {
            // Returns false when the subkey does not already exist, since it is opened rather than
            // created, and also on any exception. The key is closed in every case.
            bool ret = false;

            RegistryKey rKey = null;
            try
            {
                // レジストリキーを開く
                rKey = Registry.CurrentUser.OpenSubKey(pass, true);

                // 書き込む
                if (rKey != null)
                {
                    // Encoding always uses _setupKey, whatever key the reader later passes to
                    // decode.
                    rKey.SetValue(name, TdesConverter.Encode(_setupKey, value), RegistryValueKind.String);
                    ret = true;
                }
            }
            catch
            {
                ret = false;
            }
            finally
            {
                //閉じる
                if (rKey != null)
                {
                    rKey.Close();
                }
            }

            return ret;
        }

        /// <summary>
        /// キー情報を読み込む
        /// </summary>
        /// <param name="pass">読込先パス</param>
        /// <param name="name">読込むキーの名称</param>
        /// <param name="key">暗号キー</param>
        /// <param name="resultString">取得文字列</param>
        /// <returns>
        /// 成功 : true
        /// 失敗 : false
        /// </returns>
        private bool ReadRegistryKey(string pass, string name, string key, ref string resultString)
        {
            // Leaves resultString untouched and returns false when the subkey or value is missing
            // or empty, or when decoding throws.
            bool ret = false;

            RegistryKey rKey = null;
            try
            {
                // レジストリキーを開く
                rKey = Registry.CurrentUser.OpenSubKey(pass, true);

                // 取出す
                if (rKey != null)
                {
                    string encodedString = (string)rKey.GetValue(name);
                    // An empty or absent value counts as not found rather than decoding to an
                    // empty string.
                    if (!string.IsNullOrEmpty(encodedString))
                    {
                        resultString = TdesConverter.Decode(key, encodedString);
                        ret = true;
                    }
                }
            }
            catch
            {
                ret = false;
            }
            finally
            {
                // 閉じる
                if (rKey != null)
                {
                    rKey.Close();
                }
            }

            return ret;
        }

        /// <summary>
        /// デモ使用のキーが存在するか確認する
        /// </summary>
        /// <returns>
        /// DemoKey有り : true
        /// DemoKey無し : false
        /// </returns>
        private bool CheckDemoUseKey()
        {
            // Returns true only when the marker subkey already existed. When creating it, the
            // method returns false so the caller treats this as the first demo run.
            bool ret = false;
            RegistryKey rKey = null;

            try
            {
                // レジストリキーを開く
                rKey = Registry.CurrentUser.OpenSubKey(DEMO_USE_PASS, true);

                if (rKey != null)
                {
                    ret = true;
                }
                else
                {
                    // Creates the subkey and writes an encoded value into it. Only the subkey's
                    // existence is checked later, so the value itself is never read by this class.
                    ret = false;

                    // 書き込む
                    rKey = Registry.CurrentUser.CreateSubKey(DEMO_USE_PASS);
                    if (rKey != null)
                    {
                        rKey.SetValue(DEMO_USE_NAME, TdesConverter.Encode(_setupKey, "4"), RegistryValueKind.String);
                    }
                }
            }
            catch
            {
                ret = false;
            }
            finally
            {
                // 閉じる
                if (rKey != null)
                {
                    rKey.Close();
                }
            }

            return ret;
        }


        #endregion

        #region メソッド

        /// <summary>
        /// HASPアクセス用のメソッドを宣言します
        /// haspms32.dllのexportされている、hasp関数を使用します
        /// 参照ファイル haspms32.dll
        /// </summary>
        /// <param name="service">サービス</param>
        /// <param name="seed">seed value</param>
        /// <param name="lptnum">ポート番号</param>
        /// <param name="pass1">暗証コード1</param>
        /// <param name="pass2">暗証コード2</param>
        /// <param name="p1">パラメータ</param>
        /// <param name="p2">パラメータ</param>
        /// <param name="p3">パラメータ</param>
        /// <param name="p4">パラメータ</param>
        /// <returns>参照関数によって異なります</returns>
        [DllImport("haspms32.dll", EntryPoint = "hasp")]
        private static extern int hasp(
            int service, 
            int seed, 
            int lptnum, 
            int pass1, 
            int pass2, 
            out int p1, 
            out int p2, 
            out int p3, 
            out int p4);

        #endregion
    }
}
