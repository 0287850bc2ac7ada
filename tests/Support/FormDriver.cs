/*
 * Reads a named instance field of any visibility from an object, searching its own class first and
 * then each base class in turn, so tests can reach controls that the screens keep private.
 */
using System.Reflection;

namespace RenneTro.ProcessOrganizer.Tests.Support
{
    /// <summary>Reaches a screen's controls and command-bar items by their field names.</summary>
    public static class FormDriver
    {
        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new System.MissingFieldException(owner.GetType().Name, name);
        }
    }
}
