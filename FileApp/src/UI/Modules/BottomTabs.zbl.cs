/*
 * Renders a bottom navigation bar of five tabs. Each tab binds its selected state to a flag on the
 * shared BottomTabs view model and sends its tap to a matching view-model method. The Practice tab
 * also binds a badge to the review count. The nested Tab builds an icon, a label and a hidden
 * badge, and its setter-only properties turn bound values into visual changes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using Olive;
using Zebble.Mvvm;
using Zebble.Device;
using System.Dynamic;
using Olive.Entities;
using Zebble.Services;
using Domain;
using VM.Components;

namespace UI.Modules
{
    [CacheView]
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Components/Nav/BottomTabs.zbl")]
    class BottomTabs : Stack, ITemplate<VM.Components.BottomTabs>
    {
        public VM.Components.BottomTabs Model = ViewModel.The<VM.Components.BottomTabs>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // The background is bound to the palette colour rather than set once.
            this.Bind("BackgroundColor", () => SolveRioColors.Frame4);
            // The tab row gets a bottom margin equal to the screen's bottom safe-area inset, which
            // keeps the tabs clear of that area.
            await AddRange(new View[] { new HRule(),
                new Row
                {
                    new Tab { Icon = "brain", Text = "Discover" }.Bind("IsSelected", () => Model.IsDiscoverSelectSelected).On(v => v.Tapped, () => Model.TapDiscoverSelect()),
                    new Tab { Icon = "book", Text = "Learn" }.Bind("IsSelected", () => Model.IsLearnSelected).On(v => v.Tapped, () => Model.TapLearn()),
                    new Tab { Icon = "copy", Text = "Practice" }.Bind("Badge", () => Model.PracticeReviewCount).Bind("IsSelected", () => Model.IsPracticeSelected).On(v => v.Tapped, () => Model.TapPractice()),
                    new Tab { Icon = "friends", Text = "Lessons" }.Bind("IsSelected", () => Model.IsScenarionsMapSelected).On(v => v.Tapped, () => Model.TapScenarionsMap()),
                    new Tab { Icon = "user", Text = "Progress" }.Bind("IsSelected", () => Model.IsMyAccountSelected).On(v => v.Tapped, () => Model.TapMyAccount()),
                }.Set(x => x.Style.Margin.Bottom = Device.Screen.SafeAreaInsets.Bottom) });
        }

        [EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Components/Nav/BottomTabs.zbl")]
        public class Tab : Stack
        {
            public Icon IconView = new Icon();
            public Regular LabelView = new Regular();
            /// <summary>
            /// The badge starts out Ignored and only becomes visible when the Badge setter receives
            /// a non-zero value.
            /// </summary>
            public Badge BadgeView = new Badge();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                AutoFlash = false;
                Style.Height(64);
                await AddRange(new View[] {
                    new Middle
                    {
                        new Center { IconView.Set(x => { x.Id = "IconView"; x.Sm = true; }) },
                        LabelView.Set(x => { x.Id = "LabelView"; x.Translate = true; x.TextAlignment = Alignment.Middle; x.Xxs = true; }).Bind("TextColor", () => SolveRioColors.Text).Set(x => x.Style.Margin.Top = 7.5)
                    },
                    new Floating { BadgeView.Set(x => { x.Id = "BadgeView"; x.Ignored = true; }) }.Set(x => x.TopRight = true) });
            }

            /// <summary>
            /// Icon holds the base icon name. It is the only property with a getter because
            /// IsSelected reads it to build the focused name, so it must be set before IsSelected;
            /// the object initializers above set it before the binding is attached.
            /// </summary>
            public string Icon { get; set; }
            /// <summary>
            /// Before rendering, the assignment is deferred until Rendered fires and then repeated,
            /// which takes the rendered branch. After rendering, a value of 3 shows "3", and a
            /// value of 0 hides the badge.
            /// </summary>
            public int Badge { set { if (IsRendered()) BadgeView.Text(value.ToString()).Ignored(value == 0); else Rendered.Handle(()=> Badge = value); } }
            public string Text { set => LabelView.Text(value); }
            /// <summary>
            /// With Icon "book", selecting the tab shows "book-focus" and deselecting it shows
            /// "book"; the label is enabled only while the tab is selected.
            /// </summary>
            public bool IsSelected { set { IconView.Of(Icon.WithSuffix("-focus".OnlyWhen(value))); LabelView.Enabled = value; } }
        }
    }
}
