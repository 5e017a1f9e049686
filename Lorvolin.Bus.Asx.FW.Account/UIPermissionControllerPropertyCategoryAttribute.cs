/*
 * A designer category attribute whose constructor passes the given category name unchanged to
 * CategoryAttribute.
 */
using System.ComponentModel;

namespace Lorvolin.Bus.Asx.FW.Account
{
    /// <summary>
    /// <see cref="UIPermissionController"/> が提供するプロパティのデザイナ上の分類。
    /// </summary>
    public class UIPermissionControllerPropertyCategoryAttribute : CategoryAttribute
    {
        public UIPermissionControllerPropertyCategoryAttribute(string category)
            : base(category)
        {
        }
    }
}
