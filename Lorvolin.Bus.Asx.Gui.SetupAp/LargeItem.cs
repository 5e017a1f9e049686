/*
 * Holds the ordered page-control types for one top-level category and creates live instances from
 * them on demand. CreateMiddleItemInstances builds the instances, DeleteMiddleItemInstances
 * disposes them and empties the list, and GetMaximumSize looks up a size among the live instances
 * by tab name. The instance list starts empty, so a lookup finds something only between a create
 * call and a delete call.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 大分類クラス
    /// </summary>
    public class LargeItem
    {
        /// <summary>
        /// 中分類制御クラスの型リスト
        /// </summary>
        private List<Type> _middleControlTypes;

        /// <summary>
        /// 中分類制御クラスのインスタンスリスト
        /// </summary>
        private List<MiddleItemBase> _middleControlInstances;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="middleItemTypes">中分類制御クラスの型配列</param>
        public LargeItem(Type[] middleItemTypes)
        {
            this._middleControlTypes = new List<Type>();
            // The array is copied into a new list, so later changes to the caller's array do not
            // alter this category's types.
            this._middleControlTypes.AddRange(middleItemTypes);
            this._middleControlInstances = new List<MiddleItemBase>();
        }

        /// <summary>
        /// 中分類制御クラスの型リスト
        /// </summary>
        public List<Type> MiddleControlTypes
        {
            get { return this._middleControlTypes; }
        }
        /// <summary>
        /// 中分類制御クラスのインスタンスリスト
        /// </summary>
        public List<MiddleItemBase> MiddleControlInstances
        {
            // Returns the live list itself, so anything a caller adds or removes here is seen by
            // GetMaximumSize and DeleteMiddleItemInstances.
            get { return this._middleControlInstances; }
        }

        /// <summary>
        /// 中分類制御インスタンスを生成する
        /// </summary>
        public void CreateMiddleItemInstances()
        {
            // One instance is built per stored type, in list order, through its parameterless
            // constructor; calling this again without a delete appends a second set.
            foreach (Type t in this._middleControlTypes)
            {
                ConstructorInfo ci = t.GetConstructor(Type.EmptyTypes);
                MiddleItemBase controlInstance = (MiddleItemBase)ci.Invoke(null);
                if (!controlInstance.Equals(null))
                {
                    this._middleControlInstances.Add(controlInstance);
                }
            }
        }

        /// <summary>
        /// 中分類制御インスタンスを破棄する
        /// </summary>
        public void DeleteMiddleItemInstances()
        {
            foreach (MiddleItemBase item in this._middleControlInstances)
            {
                item.Dispose();
            }
            // Clearing after disposing lets a later CreateMiddleItemInstances start from an empty
            // list.
            this._middleControlInstances.Clear();
        }

        /// <summary>
        /// 指定タブの最大サイズを取得する。
        /// </summary>
        /// <param name="tabName">タブ名</param>
        /// <returns>最大サイズ</returns>
        public Size GetMaximumSize(string tabName)
        {
            foreach (MiddleItemBase item in this._middleControlInstances)
            {
                // The first instance whose TabName equals the argument wins, compared ordinally
                // and case-sensitively.
                if (item.TabName.Equals(tabName))
                {
                    return item.Size;
                }
            }

            // When nothing matches, or no instances exist yet, the result is 0 by 0.
            return new Size(0, 0);
        }
    }
}
