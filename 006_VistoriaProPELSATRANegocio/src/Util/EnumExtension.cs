/*
 * Returns the text of a DescriptionAttribute on the enum member and falls back to the member name.
 * A combined flags value such as "A, B" matches no member, so its ToString text comes back
 * unchanged.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace VistoriaPro.PELSATRA.Negocio.Util
{
    public static class EnumExtension
    {
        public static string ToDescription(this Enum en)  
        {  
            var type = en.GetType();  
     
            var memInfo = type.GetMember(en.ToString());  
     
            if (memInfo != null && memInfo.Length > 0)  
            {  
                var attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);  
     
                if (attrs != null && attrs.Length > 0)  
                    return ((DescriptionAttribute)attrs[0]).Description;  
            }  
            return en.ToString();  
        }  
    }
}
