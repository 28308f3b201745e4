/*
 * Reads the Description attribute of an ErrCodes member by reflection, returning either the text
 * alone or the text paired with the numeric code.
 */
using System;
using System.ComponentModel;

namespace WELBELOR.HyperV.Common
{
    public class WelbelorEnum
    {
        public static string GetError(ErrCodes enumValue)
        {
            string value = enumValue.ToString();
            // ToString gives the member name, which is used to find its field. The value must be a
            // named member: an undefined number has no such field, and GetField returns null.
            object[] objs = enumValue.GetType().GetField(value).GetCustomAttributes(typeof(DescriptionAttribute), false);   //获取描述属性
            if (objs == null || objs.Length == 0)    //当描述属性没有时，直接返回名称
                return value;
            DescriptionAttribute descriptionAttribute = (DescriptionAttribute)objs[0];
            return descriptionAttribute.Description;
        }

        public static Tuple<int, string> GetErrorCode(ErrCodes enumValue, string desc = "")
        {
            // A non-empty desc wins and skips reflection; for example, (Err4005, "x") returns
            // (4005, "x").
            if (!string.IsNullOrEmpty(desc)) return new Tuple<int, string>((int)enumValue, desc);

            string value = enumValue.ToString();
            object[] objs = enumValue.GetType().GetField(value).GetCustomAttributes(typeof(DescriptionAttribute), false);   //获取描述属性
            if (objs == null || objs.Length == 0)    //当描述属性没有时，直接返回名称
                return new Tuple<int, string>((int)enumValue, "未知错误");
            DescriptionAttribute descriptionAttribute = (DescriptionAttribute)objs[0];
            return new Tuple<int, string>((int)enumValue, descriptionAttribute.Description);
        }
    }
}
