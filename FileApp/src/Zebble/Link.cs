// Link, CancelLink and PushSiblings, moved here from PrimaryButtom.cs, whose PrimaryButton and
// SecondaryButton duplicate those of Buttons.cs and stay out of the build.
using System;

namespace Zebble
{
    public class Link : TextView
    {
        public Link()
        {
            // Default auto width, so the link sizes by the standard strategy rather than
            // stretching.
            Width.Set(Length.AutoStartegy.Default);
        }

        public override async System.Threading.Tasks.Task OnPreRender()
        {
            await base.OnPreRender();
            // The border colour follows TextColor at render time, so set the colour before the
            // link renders.
            this.Border(color: TextColor, left: 1).TextAlignment(Alignment.Center);
        }

        internal Center InCenter()
        {
            var center = new Center();
            center.Add(this).RunInParallel();
            return center;
        }
    }

    public class CancelLink : TextView
    {
        static Color LightGray = "#c8c8c8";
        static Color DarkGray = "#686868";

        public CancelLink()
        {
            TextColor = UI.UIContext.IsDark() ? LightGray : DarkGray;
            Opacity = 0.7f;
            this.Margin(null, null, 15);
        }
    }

    public class PushSiblings : Canvas
    {
        public PushSiblings()
        {
            // Height follows the content.
            Height.Set(Length.AutoStartegy.Content);
        }
    }
}
