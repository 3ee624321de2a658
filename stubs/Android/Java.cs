// Stand-in for the Java.Lang types of .NET for Android's Java bindings.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public Object() { }

        public Object(IntPtr handle, JniHandleOwnership transfer) { }

        /// <summary>
        /// Dispose does nothing here, unlike Java.Lang.Object, which releases its Java peer.
        /// </summary>
        public void Dispose() { }
    }

    public sealed class Boolean : Object
    {
        public static readonly Boolean True = new(true);

        internal readonly bool Value;

        Boolean(bool value) => Value = value;

        public override string ToString() => Value ? "true" : "false";
    }

    public class Throwable : System.Exception
    {
        public Throwable() { }

        public Throwable(string message, System.Exception inner = null) : base(message, inner) { }
    }

    public class IllegalArgumentException : Throwable
    {
        public IllegalArgumentException() { }

        public IllegalArgumentException(string message) : base(message) { }
    }
}
