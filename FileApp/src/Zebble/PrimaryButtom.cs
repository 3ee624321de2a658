/*
 * A text button that can wrap itself in a Center container, and a grey variant of it.
 */
using System;

namespace Zebble
{
    public class PrimaryButton : Button
    {
        public PrimaryButton(string text = null)
        {
            Text = text;
        }
        public global::Center InCenter()
        {
            var center = new global::Center();
            // Add is started with RunInParallel instead of being awaited, so InCenter can return
            // synchronously.
            center.Add(this).RunInParallel();
            return center;
        }
    }

    public class SecondaryButton : PrimaryButton
    {
        public SecondaryButton() : base()
        {
            BackgroundColor = new Color("#686868");
        }
    }
}
