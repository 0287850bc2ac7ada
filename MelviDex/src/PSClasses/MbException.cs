using System;
using System.Runtime.Serialization;

namespace MelviDex.PSClasses
{
    /// <summary>An error of the program's own rules, such as a tab asked to save what it cannot.</summary>
    [Serializable]
    public class MbException : Exception
    {
        public MbException()
        {
        }

        public MbException(string message) : base(message)
        {
        }

        public MbException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected MbException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
