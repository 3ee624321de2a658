/*
 * Exception type carrying a message and an optional inner exception.
 */
using System;

namespace Domain
{
    public class EnvironmentException : Exception
    {
        public EnvironmentException(string error, Exception inner = null) : base(error, inner)
        {
        }
    }
}
