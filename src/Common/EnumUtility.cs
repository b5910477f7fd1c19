/*
 * Reads an enum member's Description attribute by reflection. GetDescription turns the value into
 * its member name and looks up that field. It then hands the field to GetEnumDescription, which
 * returns the declared text.
 */
using System;
using System.Linq;
using System.Reflection;

namespace DrawingManagementCommon.Common
{
    /// <summary>
    /// 列挙体 汎用クラス
    /// </summary>
    public class EnumUtility
    {
        /// <summary>
        /// 列挙体のDescription属性の値を取得する
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetDescription(Enum type)
        {
            // 列挙体のType情報を取得
            return EnumUtility.GetEnumDescription(type.GetType().GetField(type.ToString()));
        }

        /// <summary>
        /// 属性(属性値)取得
        /// </summary>
        /// <param name="fi"></param>
        /// <returns></returns>
        public static string GetEnumDescription(FieldInfo fi)
        {
            // Passing false for inherit is enough here, because attributes on enum fields are read
            // directly.
            var aryDesc = (System.ComponentModel.DescriptionAttribute[])fi.GetCustomAttributes(
                typeof(System.ComponentModel.DescriptionAttribute), false
            );

            // Yields null when the member declares no DescriptionAttribute.
            var name = aryDesc.Select(e => e.Description).FirstOrDefault();
            return name;
        }
    }
}
