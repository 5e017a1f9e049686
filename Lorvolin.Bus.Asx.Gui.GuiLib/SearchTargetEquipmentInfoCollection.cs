/*
 * Holds SearchTargetEquipmentInfo items in an ordered collection that can copy itself through
 * ICloneable.
 */
using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// The collection of SearchTargetEquipmentInfo
    /// </summary>
    public class SearchTargetEquipmentInfoCollection : Collection<Logic.Equipments.SearchTargetEquipmentInfo>, ICloneable 
    {

        #region ICloneable メンバー


        /// <summary>
        /// Copy
        /// </summary>
        /// <returns>copy result</returns>
        public object Clone()
        {
            // Clone adds each item of this collection to a new collection in the same order, so
            // later adds or removals on the copy leave this collection unchanged.
            SearchTargetEquipmentInfoCollection clone = new SearchTargetEquipmentInfoCollection();
            foreach (Logic.Equipments.SearchTargetEquipmentInfo info in this)
            {
                clone.Add(info);
            }
            return clone;
        }

        #endregion

    }
}
