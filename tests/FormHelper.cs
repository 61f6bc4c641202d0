/*
 * Reflection helpers that let tests call a form's private handlers and read or write its private
 * fields by name, without showing the form.
 */
using System;
using System.Reflection;

namespace PerfectWorldDF.Tests
{
    /// <summary>
    /// Reaches the form's private handlers and fields, as the Designer's wiring does.
    /// </summary>
    static class FormHelper
    {
        /// <summary>
        /// Public and non-public instance members alike, so the same helpers reach private handlers
        /// and designer fields as well as public members.
        /// </summary>
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static object Call(object target, string method, params object[] args)
        {
            // The lookup is by name only, so an overloaded name would make GetMethod throw
            // AmbiguousMatchException.
            return target.GetType().GetMethod(method, Flags).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Flags).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Flags).SetValue(target, value);
        }
    }
}
