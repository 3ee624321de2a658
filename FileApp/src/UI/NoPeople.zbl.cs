/*
 * Renders the prompt shown when a user has no friends or people listed. It is a single row with a
 * wrapped, translated intro text on the left and a tappable turquoise "Add friends" button on the
 * right. Tapping the button calls the `TapAddFriend` method of the `FriendsAndPeopleComponent`
 * view model held in `Model`. The views are built from the innermost outwards, and each finished
 * piece is added to its parent in turn.
 */
using System;
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;
using VM.Pages;

namespace UI
{
    [Zebble.CacheView, global::Olive.EscapeGCop("Auto-generated"), global::Zebble.Services.Css.SourceCode("Views/Home/FriendsAndPeopleComponent.zbl")]
    internal class NoPeople : Spacer, global::Zebble.ITemplate<global::VM.Pages.FriendsAndPeopleComponent>
    {
        /// <summary>
        /// Resolved through `ViewModel.The` when the view is created. The tap handler below reads
        /// this field only when a tap happens, so it uses whatever instance the field holds at that
        /// moment.
        /// </summary>
        public global::VM.Pages.FriendsAndPeopleComponent Model = global::Zebble.Mvvm.ViewModel.The<global::VM.Pages.FriendsAndPeopleComponent>();

        protected override async global::System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Row __row1 = new Row();
            // The intro text is translated, allowed to wrap onto several lines and uses the
            // extra-small text size, so it can shrink beside the button.
            Light intro = new Light() { Xs = true };
            intro.Text = "Learning on SolveRio is more fun with friends. Try adding your friends to your Friends League.";
            intro.Translate = true;
            intro.Wrap = new global::System.Nullable<bool>(true);
            // The text colour is bound to `FaintText4`, and a bottom padding of 7.5 keeps the text
            // clear of the row's lower edge.
            Light __light1 = global::System.ZebbleExtensions.Set<Light>(global::Zebble.ViewExtensions.Bind<Light>(intro, "TextColor", () => { return global::Domain.SolveRioColors.FaintText4; }), x => { global::Zebble.ViewPropertySetterExtensions.Bottom(x.Style.Padding, 7.5f); });
            // The left margin of 15 separates the button from the intro text within the row.
            Spacer __spacer1 = global::System.ZebbleExtensions.Set<Spacer>(new Spacer(), x => { global::Zebble.ViewPropertySetterExtensions.Left(x.Style.Margin, 15f); });
            // This stack is the button itself: a tap runs `Model.TapAddFriend()`, its corners are
            // rounded by 7.5, and only the first of the seven padding arguments (3.75) is given,
            // with the rest left null.
            global::Zebble.Stack __stack1 = global::System.ZebbleExtensions.Set<global::Zebble.Stack>(global::System.ZebbleExtensions.Set<global::Zebble.Stack>(global::System.ZebbleExtensions.Set<global::Zebble.Stack>(global::Zebble.ViewExtensions.On<global::Zebble.Stack, global::Zebble.TouchEventArgs>(new global::Zebble.Stack(), v => { return v.Tapped; }, () => { return Model.TapAddFriend(); }, "/Users/builder/clone/App.UI/.zebble-generated.cs", 3234), x => { x.Style.BackgroundColor = global::Domain.SolveRioColors.Turquoise; }), x => { x.Style.BorderRadius = (global::Zebble.BorderRadius)(7.5f); }), x => { global::Zebble.StylesheetPropertyExtensions.Padding(x.Style, new global::System.Nullable<float>(3.75f), default(global::System.Nullable<float>), default(global::System.Nullable<float>), default(global::System.Nullable<float>), default(global::System.Nullable<float>), default(global::System.Nullable<float>), default(global::System.Nullable<float>)); });
            Center __center1 = new Center();
            Bold addFriendText = new Bold(null);
            ((global::Zebble.TextControl)addFriendText).Text = "Add friends";
            addFriendText.Translate = true;
            addFriendText.Xs = true;
            // The label is as wide as its text and a fixed 30 high, so the surrounding `Center`
            // lines it up inside the turquoise stack.
            Bold addFriendLabel = global::System.ZebbleExtensions.Set<Bold>(global::System.ZebbleExtensions.Set<Bold>(global::Zebble.ViewExtensions.Bind<Bold>(addFriendText, "TextColor", () => { return global::Domain.SolveRioColors.White; }), x => { global::Zebble.StylesheetPropertyExtensions.Width(x.Style, (global::Zebble.Length.LengthRequest)global::Zebble.Length.AutoStrategy.Content); }), x => { global::Zebble.StylesheetPropertyExtensions.Height(x.Style, 30); });
            // Assembly runs inside-out: label into center, center into stack, stack into spacer.
            await ((global::Zebble.View)__center1).Add<Bold>(addFriendLabel, false);
            await ((global::Zebble.View)__stack1).Add<Center>(__center1, false);
            await ((global::Zebble.View)__spacer1).Add<global::Zebble.Stack>(__stack1, false);
            // The intro goes first and the spacer holding the button second, so the button sits
            // after the text in the row.
            await ((global::Zebble.View)__row1).AddRange<global::Zebble.View>(new global::Zebble.View[] { __light1, __spacer1 });
            await ((global::Zebble.View)this).Add<Row>(__row1, false);
        }
    }
}
