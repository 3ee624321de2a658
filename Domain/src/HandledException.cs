/*
 * Exception whose message may be left out, in which case it is null.
 */
using System;

namespace Domain
{
    public class HandledException : Exception
    {
        public HandledException(string error = null) : base(error)
        {
        }
    }
}
