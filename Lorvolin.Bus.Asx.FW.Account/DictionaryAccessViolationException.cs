/*
 * Exception raised for writes to a read-only dictionary; its overloads add the offending key name
 * or index to the message.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.Account
{
    public class DictionaryAccessViolationException : Exception
    {
        public DictionaryAccessViolationException()
            : base("Dictionaryは読取専用です。")
        {
        }

        public DictionaryAccessViolationException(string keyName)
            : base(string.Format("Dictionaryは読取専用です（Key:{0}）。", keyName))
        {
        }

        public DictionaryAccessViolationException(int index)
            : base(string.Format("Dictionaryは読取専用です（Index:{0}）。", index))
        {
        }
    }
}
