/*
 * Checks whether a type has a public or non-public instance method with exactly the given name,
 * case-sensitive; static methods are not searched.
 */
using System;
using System.Reflection;

namespace CommonUse
{
    public class Helper_Type
    {
        public static bool ContainsMethod(Type type, String methodName)
        {
            return Array.Exists(type.GetMethods( BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic), 
                m => m.Name == methodName);
        }
    }
}
