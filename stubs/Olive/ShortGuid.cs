// Stand-in for Olive's ShortGuid: a Guid written as 22 URL-safe characters.
using System;

namespace Olive
{
    public readonly struct ShortGuid
    {
        public ShortGuid(Guid guid) => Guid = guid;

        public Guid Guid { get; }

        public static ShortGuid NewGuid() => new(Guid.NewGuid());

        public override string ToString()
            => Convert.ToBase64String(Guid.ToByteArray()).Replace('/', '_').Replace('+', '-').Substring(0, 22);
    }
}
