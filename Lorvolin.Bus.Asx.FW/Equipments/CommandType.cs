/*
 * Describes a command implementation by an assembly file name and a class name read from an XML
 * element, and builds ICommand instances from them on demand. Each factory method resolves the
 * assembly under ConstantManager.GetAssemblyPath() and hands the path and class name to
 * InstanceCreator.FromName. Any result that is not an ICommand, null included, fails the as-cast
 * and raises an ArgumentException naming the class.
 */
using System;
using System.Xml.XPath;

using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
	/// <summary>
	/// コマンドのタイプ情報
	/// </summary>
	public class CommandType
	{
		/// <summary>
		/// アセンブリ名
		/// </summary>
		private string _assembly;

		/// <summary>
		/// クラス名
		/// </summary>
		private string _class;

		/// <summary>
		/// XML要素からこのタイプの情報を作る
		/// </summary>
		/// <param name="pathNavigate">XPathNavigable</param>
		public CommandType(IXPathNavigable pathNavigate)
		{
			if (pathNavigate == null)
			{
				throw new ArgumentNullException("pathNavigate");
			}

			// The argument must be an XmlElement; any other IXPathNavigable throws
			// InvalidCastException here. A missing attribute yields an empty string from
			// GetAttribute.
			System.Xml.XmlElement element = (System.Xml.XmlElement)pathNavigate;
			_assembly = element.GetAttribute("assembly");
			_class = element.GetAttribute("class");
		}

		/// <summary>
		/// ICommand型のインスタンスを生成する
		/// </summary>
		/// <param name="equipment">コマンド型が参照する機器</param>
		/// <returns>
		/// CommandTypeが表すICommandインスタンス
		/// </returns>
		public ICommand NewCommand(IEquipment equipment)
		{
			string path = ConstantManager.GetAssemblyPath() + "\\" + _assembly;
			// Requests construction with one IEquipment-typed parameter, passing the given
			// equipment as its argument.
			object instance = InstanceCreator.FromName(
				path, _class, new Type[] { typeof(IEquipment) }, new object[] { equipment });
			ICommand command = instance as ICommand;
			if (command != null)
			{
				return command;
			}
			else
			{
				throw new System.ArgumentException("型:" + _class + "はICommandを継承していない");
			}
		}

		/// <summary>
		/// ICommand型のインスタンスを生成する
		/// </summary>
		/// <returns>
		/// CommandTypeが表すICommandインスタンス
		/// </returns>
		public ICommand NewTypeCommand()
		{
			string path = ConstantManager.GetAssemblyPath() + "\\" + _assembly;
			// No constructor types or arguments are passed here; this builds the instance the same
			// way as the parameterless NewCommand below.
			object instance = InstanceCreator.FromName(
				path, _class);
			ICommand command = instance as ICommand;
			if (command != null)
			{
				return command;
			}
			else
			{
				throw new System.ArgumentException("型:" + _class + "はICommandを継承していない");
			}
		}

		/// <summary>
		/// ICommand型のインスタンスを生成する
		/// </summary>
		/// <returns>
		/// CommandTypeが表すICommandインスタンス
		/// </returns>
		public ICommand NewCommand()
		{
			string path = ConstantManager.GetAssemblyPath() + "\\" + _assembly;
			object instance = InstanceCreator.FromName(
				path, _class);
			ICommand command = instance as ICommand;
			if (command != null)
			{
				return command;
			}
			else
			{
				throw new System.ArgumentException("型:" + _class + "はICommandを継承していない");
			}
		}
	}
}
