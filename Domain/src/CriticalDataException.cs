/*
 * Exception type that carries only a message string.
 */
using System;

namespace Domain
{
    public class CriticalDataException : Exception
    {
        public CriticalDataException(string error) : base(error)
        {
        }
    }
}
