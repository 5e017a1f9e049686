using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Lorvolin.Bus.Asx.FW.Exceptions
{
    /// <summary>
    /// DBから取得したデータが不正だった際に使用する例外
    /// </summary>
    [Serializable]
    public class IllegalDBDataException : Exception
    {
        /// <summary>
        /// パラメータなしのコンストラクタ
        /// </summary>
        public IllegalDBDataException() : base() { }
        /// <summary>
        /// エラーの内容を指定するコンストラクタ
        /// </summary>
        /// <param name="message">エラーの内容</param>
        public IllegalDBDataException(string message) : base(message) { }
        /// <summary>
        /// エラーの内容と、内部例外の情報を指定するコンストラクタ
        /// </summary>
        /// <param name="message">エラーの内容</param>
        /// <param name="innerException">内部例外</param>
        public IllegalDBDataException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// シリアライゼーションのコンストラクタ
        /// </summary>
        /// <param name="info">シリアル化情報</param>
        /// <param name="context">ストリーミングコンテキスト</param>
        protected IllegalDBDataException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
