/*
 * Text view with AutoFlash switched off in its constructor.
 */
using Zebble;

namespace UI.Modules
{
    public class Box : TextView
	{
        public Box() => AutoFlash = false;
    }
}
