/*
 * Cached chooser page with a title, a row holding Movie and TV Show buttons, and a banner image,
 * all built in code inside Middle and ContentFrame containers. Each button moves forward to
 * VideoSearch and passes the matching VideoTypes value as the "Mode" navigation parameter, which
 * VideoSearch reads every time it is shown.
 */
namespace UI.Pages
{
    using Shared;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Domain;
    using UI.Templates;
    using Zebble;
    using Zebble.Device;
    using Zebble.IO;
    using Zebble.Services;
    
    [CacheView]
    [EscapeGCop("Auto-generated")]
    public class WatchPrep : Default
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Title = string.Empty;
            var middle1 = new Middle();
            var contentFrame1 = new ContentFrame();
            var textView1 = new Zebble.TextView
            {
                CssClass = "title",
                Text = "\nWhat are you about\nto watch?"
            };
            var row1 = new Row();
            var center1 = new Center();
            var primaryButton1 = new Zebble.PrimaryButton
            {
                CssClass = "moviebutton",
                Text = "Movie"
            }.On(x => x.Tapped, OnMovieTapped);
            var center2 = new Center();
            var primaryButton2 = new Zebble.PrimaryButton
            {
                CssClass = "tvshowbutton",
                Text = "TV Show"
            }.On(x => x.Tapped, OnTVShowTapped);
            var imageView1 = new Zebble.ImageView
            {
                CssClass = "icon",
                Path = "Images\\Watch-Banner.png"
            };
            // Children are added to the inner containers first, and each container is then added
            // to its parent, ending with Body.
            await center1.Add(primaryButton1);
            await center2.Add(primaryButton2);
            await row1.AddRange((IEnumerable<Zebble.View>)new Zebble.View[] {
                    center1,
                    center2
                    });
            await contentFrame1.AddRange((IEnumerable<Zebble.View>)new Zebble.View[] {
                    textView1,
                    row1,
                    imageView1
                    });
            await middle1.Add(contentFrame1);
            await Body.Add(middle1);
        }
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            // Adds a shadow to each descendant of type Button that exists once the base
            // initialization has finished.
            this.AllDescendents().OfType<Button>().Do(x => x.WithShadow());
        }
        public Task OnMovieTapped() => Nav.Forward<VideoSearch>(new { Mode = VideoTypes.Movie });
        public Task OnTVShowTapped() => Nav.Forward<VideoSearch>(new { Mode = VideoTypes.TVShow });
    }
}
