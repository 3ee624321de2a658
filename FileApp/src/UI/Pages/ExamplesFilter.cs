/*
 * A modal that lets the user choose which kinds of examples to see, and saves the choice on the
 * current user. When the page initialises, it splits the user's stored comma-separated
 * ExampleTypes into SelectedItems. Rendering later builds one option per source item and
 * pre-selects the stored ones, so SelectedItems must be filled before OnRendered runs. Toggling
 * options edits SelectedItems. Go joins the list back into ExampleTypes, closes the popup and
 * reloads navigation.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Zebble;

namespace UI.Pages
{
    public class ExamplesFilter : BaseModal
    {
        public TextView Intro;
        public OptionsList FilterOptionsList;

        /// <summary>
        /// Shared by every step: loaded on initialising, read while rendering, edited by the option
        /// handler and written back on submit.
        /// </summary>
        readonly List<string> SelectedItems = new List<string>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            Intro = new TextView { Id = nameof(Intro), Text = "What types of examples do you want to see and learn from?" };
            FilterOptionsList = new OptionsList
            {
                Id = nameof(FilterOptionsList),
                Direction = RepeatDirection.Vertical,
                MultiSelect = true
            }
            .On(x => x.SelectedItemChanged, OnFilterOptionsListSelected)
            .Set(x => x.Style.Margin(top: 30, bottom: 0));

            var goCenter = new Center();
            await goCenter.Add(new PrimaryButton { Text = "Go" }.On(x => x.Tapped, OnSubmit));

            await Content.AddRange(new View[]{
                Intro,
                FilterOptionsList
           });


            await BottomButtons.Add(goCenter);
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            Title.Set("Examples");

            await NowAndOnPageRevisiting(() =>
            {
                SelectedItems.Clear();
                // RemoveEmptyEntries drops blank parts, so "Video,,Music" yields ["Video",
                // "Music"], and an empty string yields no selections.
                var status = User.Current.ExampleTypes.OrEmpty().Split(new[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
                SelectedItems.AddRange(status);
            });
        }

        public override async Task OnRendered()
        {
            await base.OnRendered();

            // Clearing first keeps a repeated render from appending a second set of options.
            await FilterOptionsList.List.ClearChildren();

            var index = 0;
            foreach (var item in GetSource())
            {
                var option = await FilterOptionsList.List.Add(new OptionsDataSource.DataItem(item));
                if (SelectedItems.Contains(item))
                    option.SelectOption();

                // Each option is placed at its index times its own height, so with 40-high rows
                // they land at 0, 40, 80 and 120; this lines up only when all options share one
                // height.
                if (index == 0) option.Y(0);
                else option.Y(option.ActualHeight * index);

                index++;
            }
        }

        static IEnumerable<string> GetSource()
        {
            var source = new List<string> { "Video", "Music", "Quote", "News" };
            // Junior users are not offered News. A stored News entry still stays in SelectedItems
            // and is written back on submit.
            if (User.Current.AgeType == "Junior")
            {
                source.Remove("News");
            }
            return source;
        }

        async Task OnSubmit()
        {
            // Joining with "," mirrors the split used on load, so ["Video", "Music"] is saved as
            // "Video,Music".
            User.Current.ExampleTypes = SelectedItems.ToString(",");
            await Pronouncer.Stop();
            await Nav.HidePopUp();
            await Nav.Reload();
        }

        async Task OnFilterOptionsListSelected(OptionsList.Option option)
        {
            // A deselect removes the text, and a select adds it only if absent, so SelectedItems
            // never holds duplicates.
            if (!option.IsSelected)
                SelectedItems.Remove(option.Text);
            else if (!SelectedItems.Contains(option.Text))
                SelectedItems.Add(option.Text);
        }
    }
}
