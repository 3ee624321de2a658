/*
 * Shows one free deal, taken from the navigation parameter "Deal", and lets the user claim Pro
 * access through it. The views are built first and bound to the Deal bindable, so they show that
 * deal's offer, icon, name and terms once it is set. OnInitializing then adds the deal's own
 * content and links Start to the deal's Launch. Done checks the link typed into any text input on
 * the page, asks the user to confirm, records the agreement and moves on to practice.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using Zebble.Plugin;

namespace UI.Pages
{
    using Domain;

    [EscapeGCop("Auto-generated")]
    public class DealView : UI.Templates.Default
    {
        public Zebble.ImageView Icon;
        public Zebble.Stack Container;
        public Zebble.Stack ContentContainer;
        public Zebble.TextView Title;
        public Zebble.TextView Detail;
        public Zebble.PrimaryButton StartButton;
        public Zebble.PrimaryButton DoneButton;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            var __row1 = new Row();
            var __textView1 = new Zebble.TextView
            {
                CssClass = "huge-title"
            };
            // The big heading shows Deal.Offer through the bindable, so it updates whenever Deal
            // is set.
            __textView1.Bind("Text", Deal, (x) => x.Offer);
            Icon = new Zebble.ImageView
            {
                Id = "Icon"
            }.Bind("Path", Deal, (x) => x.GetIconUrl());
            Container = new Zebble.Stack
            {
                Id = "Container"
            };
            var __row2 = new Row();
            Title = new Zebble.TextView
            {
                Id = "Title",
                CssClass = "title"
            }.Bind("Text", Deal, (x) => x.Name);
            StartButton = new Zebble.PrimaryButton
            {
                Id = "StartButton",
                Text = "Start"
            };
            Detail = new Zebble.TextView
            {
                Id = "Detail"
            }.Bind("Text", Deal, (x) => x.GetFullTerms());
            ContentContainer = new Zebble.Stack
            {
                Id = "ContentContainer"
            };
            var __center1 = new Center();
            DoneButton = new Zebble.PrimaryButton
            {
                Id = "DoneButton",
                Text = "Done"
            }.On(x => x.Tapped, () => OnDoneButtonTapped());
            await __row2.AddRange(new View[] { Title, StartButton });
            await __center1.Add(DoneButton);
            await __row1.AddRange(new View[] { __textView1, Icon });
            await Container.AddRange(new View[] { __row2, Detail, ContentContainer, __center1 });
            await Body.AddRange(new View[] { __row1, Container });
        }

        /// <summary>
        /// Filled once in OnInitializing from the navigation parameter; every binding above reads
        /// from it.
        /// </summary>
        readonly Bindable<Domain.FreeDeal> Deal = new Bindable<Domain.FreeDeal>();

        public override async Task OnInitializing()
        {
            Deal.Set(Nav.Param<Domain.FreeDeal>("Deal"));
            await base.OnInitializing();

            // ContentContainer and StartButton are used right after base.OnInitializing returns,
            // so they must already exist by then.
            await ContentContainer.Add(Deal.Value.GetContent());

            StartButton.Tapped.Handle(Deal.Value.Launch);

            // The shadow is added only once the page is shown, not while it is being built.
            await WhenShown(() => Container.WithShadow(5, "#a3c5c9"));
        }

        protected override bool ShowDailyProgress() => false;

        async Task OnDoneButtonTapped()
        {
            await Waiting.Show();

            // A TextInput is looked for anywhere under the page, including the deal content added
            // in OnInitializing.
            var input = FindDescendent<TextInput>();
            // With no input there is no link to check, so the spinner is hidden and the page goes
            // back without creating anything.
            if (input is null)
            {
                await Waiting.Hide();
                await Nav.Back();
                return;
            }

            // A null text becomes empty before trimming, so Verify always receives a string.
            var url = input.Text.OrEmpty().Trim();

            var valid = await Deal.Value.Verify(url);

            // The spinner is hidden before either outcome, so an invalid link does not leave it
            // showing.
            await Waiting.Hide();

            // If the link fails verification, the user stays on this page and no agreement is
            // created.
            if (!valid) return;

            // The dialog returns the bool paired with the tapped button, so "Cancel" gives false
            // and stops here.
            if (!await Alert.Show<bool>("Good faith",
  @"Your Pro will be immediately activated.

Our team will then check your link later. If you cheat, you'll lose access forever. Such as:

* Delete the post after activation
* Use a fake social media account
* Claim someone else's post", new[] { new KeyValuePair<string, bool>("Cancel", false), new KeyValuePair<string, bool>("I'm good, continue", true) })) return;

            // The agreement stores both the deal and the trimmed link that was checked.
            await FreeProAgreement.Create(Deal.Value, url);

            await UIContext.ClearCache();

            // DaysFree is inserted as a number, so a value of 30 reads "valid for 30 days".
            await Alert.Show("Welcome to Pro", $"Your Free Pro access is now activated. It will remain valid for {Deal.Value.DaysFree} days.\n\nEnjoy!");

            await Practice.Launch();
        }
    }
}
