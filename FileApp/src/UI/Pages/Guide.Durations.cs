using System;
using Olive;
using Zebble;

namespace UI.Pages
{
    partial class Guide
    {
        internal static partial class Durations
        {
            /// <summary>The pause between the overlay fading in and the guide text fading in.</summary>
            public static TimeSpan TextPause = 300.Milliseconds();

            /// <summary>Cuts the changeable guide durations to one frame for the UI tests.</summary>
            public static void SetTestMode() => OverlayFadeIn = TextPause = Animation.OneFrame;
        }
    }
}
