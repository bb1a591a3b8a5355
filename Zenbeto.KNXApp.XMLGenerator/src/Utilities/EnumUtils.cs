using System;

namespace Zenbeto.KNXApp.XMLGenerator.Utilities
{
    public static class EnumUtils
    {
        /// <summary>
        /// The enum value named by the text (a control's Tag); an unknown name throws.
        /// </summary>
        public static T Parse<T>(string value) where T : struct
        {
            return (T)Enum.Parse(typeof(T), value);
        }
    }
}
