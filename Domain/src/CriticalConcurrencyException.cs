/*
 * Exception type that carries only a message string.
 */
using System;

namespace Domain
{
    public class CriticalConcurrencyException : Exception
    {
        public CriticalConcurrencyException(string error) : base(error)
        {
        }
    }
}
