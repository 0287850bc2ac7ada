// A stand-in for the company's Process Organizer server (not the real server): marks a handler method.
using System;

namespace ProcessOrganizerServer
{
    /// <summary>
    /// Marks a public method of Operations as the handler of an operation, named as the method unless a name is given
    /// (one method may serve several names: two API methods that do the same thing). Its parameters are the
    /// operation's Arguments in order, converted to the parameter types (missing ones get their defaults); its return
    /// value is the Result. Anonymous operations are answered without checking the user name and password.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class OperationAttribute : Attribute
    {
        public OperationAttribute()
        {
        }

        public OperationAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public bool Anonymous { get; set; }
    }

    /// <summary>Thrown by a handler to answer an Error text.</summary>
    public sealed class OperationException : Exception
    {
        public OperationException(string message) : base(message)
        {
        }
    }
}
