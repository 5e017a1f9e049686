/*
 * Converts between strings and IPAddress for the TypeConverter infrastructure: strings parse to
 * IPAddress, with an empty string giving null, and IPAddress values format back to strings, with
 * null and IPAddress.None giving an empty string. Other source and destination types are left to
 * the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Net;


namespace Lorvolin.Bus.Asx.FW.SocketLib
{
    /// <summary>
    /// IPAddress型のタイプコンバータクラスです。
    /// 文字列化したIPアドレスからIPAddress型へのタイプコンバート、
    /// 及び、IPAddress型から文字列化したIPアドレスへのタイプコンバートをサポートしています。
    /// </summary>
    internal class IPAddressConverter 
        : TypeConverter
    {
        /// <summary>
        /// 指定された型からデータを変換することが出来るかを確認します。
        /// </summary>
        /// <param name="context">書式指定コンテキスト情報</param>
        /// <param name="sourceType">変換する型</param>
        /// <returns>変換できる場合はtrue</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Only string is added as a source type; the base class decides for every other type.
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// 指定された文字列からIPAddress型を生成します。
        /// </summary>
        /// <param name="context">書式指定コンテキスト情報</param>
        /// <param name="culture">特定のカルチャ情報</param>
        /// <param name="value">変換する文字列</param>
        /// <returns>IPAddress型</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if ( value is string )
            {
                // 空文字の場合はnullが返る
                if ((value as string).Length == 0)
                {
                    return null;
                }

                IPAddress ret;
                if ( IPAddress.TryParse( (string) value, out ret ) )
                {
                    return ret;
                }
                else
                {
                    throw new ArgumentException("指定された内容はIPアドレスではありません。", "value");
                }
            }
                        
            // A non-string value goes to the base class, which throws NotSupportedException for
            // types it cannot convert.
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// 指定された値をIPAddress型から文字列型へ変換します。
        /// </summary>
        /// <param name="context">書式指定コンテキスト情報</param>
        /// <param name="culture">特定のカルチャ情報</param>
        /// <param name="value">文字列に変換する値</param>
        /// <param name="destinationType">変換後の型</param>
        /// <returns>文字列型</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // None(サーバーやクライアントが起動していない状態も含む)の場合は、
                // 空文字を返す必要があるため、Noneに対する処理を追加する
                if (value != null && !IPAddress.None.Equals(value))
                {
                    return value.ToString();
                }
                return "";
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
