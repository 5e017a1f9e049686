/*
 * Exception raised when a socket setting is changed while a receive is waiting; it carries the
 * name of that setting. The message is built from the name, and AccessViolationPropertyName
 * returns it. The name survives serialization because GetObjectData stores it under a fixed key
 * that the protected deserialization constructor reads back.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.FW.SocketLib
{
    /// <summary>
    /// ソケット設定Accessクラス
    /// </summary>
    [Serializable()]
    public class SocketSettingAccessViolateException : System.Exception, ISerializable
    {
        // 変数宣言
        string _accessViolationPropertyName;

        // メソッド

        #region コンストラクタ

        /// <summary>
        /// SocketSettingAccessViolateExceptionクラスのデフォルトコンストラクタ
        /// </summary>
        public SocketSettingAccessViolateException()
            : base()
        {
        }
        /// <summary>
        /// SocketSettingAccessViolateExceptionクラスのコンストラクタ
        /// </summary>
        /// <param name="accessViolationPropertyName">
        /// Access違反となったプロパティ名
        /// </param>
        public SocketSettingAccessViolateException(
            string accessViolationPropertyName)
            : base(String.Format("受信待機中に設定（{0}）の変更が行なわれました。",
            accessViolationPropertyName))
        {
            _accessViolationPropertyName = accessViolationPropertyName;
        }
        /// <summary>
        /// SocketSettingAccessViolateExceptionクラスのコンストラクタ
        /// </summary>
        /// <param name="accessViolationPropertyName">
        /// Access違反となったプロパティ名
        /// </param>
        /// <param name="innerException">
        /// 最初に例外を発生させた Exception オブジェクト。
        /// 内部例外が指定されていない場合は null。
        /// </param>
        public SocketSettingAccessViolateException(
            string accessViolationPropertyName,
            Exception innerException)
            : base(String.Format("受信待機中に設定（{0}）の変更が行なわれました。",
            accessViolationPropertyName), innerException)
        {
            _accessViolationPropertyName = accessViolationPropertyName;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// Access違反となったプロパティ名
        /// </summary>
        public string AccessViolationPropertyName
        {
            get
            {
                // Null for exceptions built with the parameterless constructor, which never sets
                // the name.
                return _accessViolationPropertyName;
            }
        }
        #endregion

        /// <summary>
        /// SocketSettingAccessViolateExceptionクラスのシリアライズ
        /// </summary>
        /// <param name="info">内容を取得するオブジェクト</param>
        /// <param name="context">ストリームに関するコンテキスト</param>
        // システムが例外をシリアル化することを可能にするためのメソッド
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(
                SerializationInfo info, StreamingContext context)
        {
            // A null info is ignored instead of raising an exception.
            if (info != null)
            {
                // This key string must match the one read in the deserialization constructor, or
                // round-tripping loses the name.
                info.AddValue("AccessViolationPropertyName",
                    _accessViolationPropertyName);
                // The base call adds the standard exception data, such as the message and the
                // inner exception.
                base.GetObjectData(info, context);
            }
        }

        /// <summary>
        /// SocketSettingAccessViolateExceptionクラスのシリアライズ
        /// </summary>
        /// <param name="info">内容を取得するオブジェクト</param>
        /// <param name="context">ストリームに関するコンテキスト</param>
        protected SocketSettingAccessViolateException(SerializationInfo info, StreamingContext context) : base (info,context) {
            // GetString throws SerializationException if the serialized data lacks this key.
            _accessViolationPropertyName = info.GetString("AccessViolationPropertyName");
        }

    }
}
