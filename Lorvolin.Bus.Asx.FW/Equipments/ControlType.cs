/*
 * Holds an assembly file name and a class name read from one element of the equipment definitions,
 * and creates an instance of that class on demand. The constructor casts its argument to
 * XmlElement, so it throws InvalidCastException for any other IXPathNavigable, and absent
 * attributes become empty strings. NewControl looks for the assembly in this library's folder and
 * turns a null result from InstanceCreator into ArgumentException.
 */
using System;
using System.Xml;

using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using System.Xml.XPath;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// コントロールタイプクラス。
    /// </summary>
    public class ControlType
    {
        #region インスタンス変数

        /// <summary>
        /// コントロールに対応したアセンブリ名。
        /// </summary>
        private string _assembly;
        /// <summary>
        /// コントロールに対応したクラス名。
        /// </summary>
        private string _class;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="pathNavigate">機材情報ファイルから取得したコントロールタイプのパス情報</param>
        public ControlType(IXPathNavigable pathNavigate)
        {
            XmlElement element = (XmlElement)pathNavigate;

            //機材情報からアセンブリとクラス名を取得し保持しておく
            _assembly = element.GetAttribute("assembly");
            _class = element.GetAttribute("class");
        }
        #endregion

        #region 外部メソッド

        /// <summary>
        /// 各機材に対応したコントロールを生成する。
        /// </summary>
        /// <returns></returns>
        public Object NewControl()
        {
            //各機材に対応したインターフェイスのインスタンス生成
            Object control = InstanceCreator.FromName(ConstantManager.GetAssemblyPath() + "\\" + _assembly, _class);

            //指定されたクラスのインスタンスが生成できたかチェックする
            if (control != null)
            {
                return control;
            }
            else
            {
                throw new ArgumentException("クラス名:" + _class + "の生成に失敗");
            }
        }
        #endregion
    }
}
