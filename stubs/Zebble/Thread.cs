// Stand-in for Zebble's Thread: UI work runs on one dispatcher thread, pool work on the thread pool.
namespace Zebble
{
    public static partial class Thread { }
}
