/*
 * Renders one free deal as a tappable, shadowed row showing the offer, name, summary and icon.
 * Every field is bound to a single Bindable, so setting For refreshes them all. A tap opens the
 * deal page unless a free deal is already running.
 */
namespace UI.Modules
{
    using System;
    using System.Threading.Tasks;
    using Domain;
    using UI.Pages;
    using Zebble;

    [EscapeGCop("Auto-generated")]
    public class FreeDealView : Row
    {
        private readonly Bindable<FreeDeal> Deal = new Bindable<FreeDeal>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.ClipChildren = false;
            this.CssClass = "free-deal";
            Tapped.Handle(HandleTapped);
            TextView __textView1 = new TextView() { CssClass = "offer" }.Bind("Text", Deal, x => x.Offer);
            Stack __stack1 = new Stack();
            TextView __textView2 = new TextView() { CssClass = "name" }.Bind("Text", Deal, x => x.Name);
            TextView __textView3 = new TextView() { CssClass = "summary", Wrap = false }.Bind("Text", Deal, x => x.Summary);
            ImageView __imageView1 = new ImageView().Bind("Path", Deal, x => x.GetIconUrl());
            await __stack1.AddRange(__textView2, __textView3);
            await this.AddRange(__textView1, __stack1, __imageView1);
        }

        /// <summary>
        /// Write-only. Assigning it pushes the deal into the bindable that every bound child reads.
        /// </summary>
        internal FreeDeal For
        {
            set { Deal.Value = value; }
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            this.WithShadow(5);
        }

        Task HandleTapped()
        {
            // An expiry later than today in UTC means a free deal is still active, so the user
            // gets an alert and no navigation happens. An expiry of today or earlier lets the tap
            // through to the deal page.
            if (FreeDeal.GetExpiry() > LocalTime.UtcToday)
                return Alert.Show("Already active",
                    "You already have an active free deal. You can get a new deal after your current Free Pro ends.");

            // The current deal is handed to the page as its Deal navigation parameter.
            return Nav.Forward<DealView>(new { Deal = Deal.Value });
        }
    }
}
