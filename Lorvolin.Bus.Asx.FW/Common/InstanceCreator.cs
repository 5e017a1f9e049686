/*
 * Loads an assembly from a file path and creates an object of the named class through reflection.
 * The constructor is chosen by an exact match on the given parameter types. The short overload
 * passes an empty type list, so that class needs a public parameterless constructor.
 */
using System;
using System.IO;
using System.Reflection;

namespace Lorvolin.Bus.Asx.FW.Common
{
	/// <summary>
	/// アセンブリのパスとクラス名からインスタンスを生成するクラス。
	/// </summary>
	public static class InstanceCreator
	{
		/// <summary>
		/// 引数なしのコンストラクタでインスタンスを生成する。
		/// </summary>
		/// <param name="assemblyPath">アセンブリのパス</param>
		/// <param name="className">クラスの完全名</param>
		/// <returns>生成したインスタンス</returns>
		public static object FromName(string assemblyPath, string className)
		{
			return FromName(assemblyPath, className, Type.EmptyTypes, new object[0]);
		}

		/// <summary>
		/// 引数の型に合うコンストラクタでインスタンスを生成する。
		/// </summary>
		/// <param name="assemblyPath">アセンブリのパス</param>
		/// <param name="className">クラスの完全名</param>
		/// <param name="types">コンストラクタ引数の型</param>
		/// <param name="args">コンストラクタ引数</param>
		/// <returns>生成したインスタンス</returns>
		public static object FromName(string assemblyPath, string className, Type[] types, object[] args)
		{
			// Backslashes become the platform separator, so Windows-style paths from configuration
			// also resolve elsewhere.
			Assembly assembly = Assembly.LoadFrom(assemblyPath.Replace('\\', Path.DirectorySeparatorChar));
			// The true argument makes a missing class throw TypeLoadException instead of returning
			// null.
			Type type = assembly.GetType(className, true);
			ConstructorInfo constructor = type.GetConstructor(types);
			if (constructor == null)
			{
				throw new MissingMethodException(className, ".ctor");
			}
			return constructor.Invoke(args);
		}
	}
}
