/*
 * Serializable exception that carries only a message.
 */
using System;

namespace TalveRel
{
    [Serializable]
    public class InvalidDayException : Exception
    {
        public InvalidDayException(string msg) : base(msg) { }
    }
}
