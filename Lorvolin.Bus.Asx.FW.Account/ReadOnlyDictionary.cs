/*
 * Holds one value per string key, filled from parallel key and value arrays at construction. Reads
 * are never blocked. Writes throw DictionaryAccessViolationException while ReadOnly is true, and
 * setting it back to false allows writes again.
 */
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.FW.Account
{
    /// <summary>
    /// 列名をキーとする値の辞書。キーは生成時に決まり、ReadOnlyの間は値の書き込みを拒否します。
    /// </summary>
    public class ReadOnlyDictionary<T>
    {
        private Dictionary<string, T> _items = new Dictionary<string, T>();
        private bool _readOnly;

        #region Constructor
        /// <summary>
        /// 値を既定値としてキーを登録します。
        /// </summary>
        public ReadOnlyDictionary(string[] keys)
            : this(keys, new T[keys.Length])
        {
        }

        /// <summary>
        /// キーと、同じ順の値を登録します。
        /// </summary>
        public ReadOnlyDictionary(string[] keys, T[] values)
        {
            // Keys and values are paired by index, so values must be at least as long as keys. A
            // duplicate or null key makes Add throw.
            for (int loop = 0; loop < keys.Length; loop++)
            {
                _items.Add(keys[loop], values[loop]);
            }
        }
        #endregion

        public T this[string key]
        {
            // An unknown key throws KeyNotFoundException.
            get { return _items[key]; }
            set
            {
                if (_readOnly)
                {
                    throw new DictionaryAccessViolationException(key);
                }
                _items[key] = value;
            }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; }
        }
    }
}
