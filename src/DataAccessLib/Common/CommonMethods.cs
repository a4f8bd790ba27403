/*
 * Extension helpers that use reflection to set every writable string property of an object to an
 * empty string, plus a factory for a default VahedM with ID 0 and a fixed name.
 */
using DataAccessLib;
using DataAccessLib.Common;
using DataAccessLib.Models;

using System.Management;
using System.Windows;

namespace DataAccessLib.Common
{
    public static class CommonMethods
    {
        public static void SetDefaultValues(this object obj)
        {
            foreach (System.Reflection.PropertyInfo item in obj.GetType().GetProperties())
            {
                // Only writable string properties change, so null strings become empty while
                // properties of other types and read-only ones keep their values.
                if (item.CanWrite && item.PropertyType == typeof(string))
                {
                    item.SetValue(obj, string.Empty, null);
                }
            }
        }

        public static void InitializeEntityDefaultValues(this object obj)
        {
            SetDefaultValues(obj);
        }

        public static VahedM GetDefaultVahed()
        {
            return new VahedM()
            {
                ID = 0,
                Name = "ریال"
            };
        }

    }


}
