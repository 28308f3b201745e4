using System;

namespace WELBELOR.HyperV.Common
{
 public  class WelbelorEnum
    {

        /// <summary>
        /// Returns the enum's Description attribute, or the enum name itself when no description is
        /// present.
        /// </summary>
        public static string GetError(ErrCodes enumValue)
        {
         
            string str = enumValue.ToString();
            // GetField returns null for a value that matches no named member, such as a cast
            // integer, and the next line then throws.
            System.Reflection.FieldInfo field = enumValue.GetType().GetField(str);
            object[] objs = field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
            if (objs == null || objs.Length == 0) return str;
            System.ComponentModel.DescriptionAttribute da = (System.ComponentModel.DescriptionAttribute)objs[0];
            return da.Description;
        }


        /// <summary>
        /// A non-empty desc replaces the attribute text; with no description the fallback is a
        /// fixed "unknown error" message rather than the enum name.
        /// </summary>
        public static Tuple<int,string> GetErrorCode(ErrCodes enumValue, string desc = "")
        {

            if (!string.IsNullOrEmpty(desc))
                return new Tuple<int, string>((int)enumValue, desc);

            string str = enumValue.ToString();
            System.Reflection.FieldInfo field = enumValue.GetType().GetField(str);
            object[] objs = field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
            if (objs == null || objs.Length == 0) return new Tuple<int, string>((int)enumValue, "未知错误");
            System.ComponentModel.DescriptionAttribute da = (System.ComponentModel.DescriptionAttribute)objs[0];
            return new Tuple<int, string>((int)enumValue, da.Description);
        }



    }
}
