/*
 * Shows one selectable membership plan as a row: a radio ring, a dot that appears only while the
 * row is active, and a stack of title, highlight, details and billing labels. The constructor
 * picks colours from the dark-mode flag and centres the ring vertically. The markup step adds the
 * children, and setting For stores a product code in ProductId. On initializing, and again
 * whenever ProductId changes, the product is read from the billing context and price text is
 * appended to Details and Billing; labels still empty are then ignored. Activate and DeActivate
 * toggle the dot and IsActive.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Zebble;
using Olive;
using Olive.GenericExtensions;
using Zebble.IO;
using Domain;
using Zebble.Billing;

using UI.Pages;

namespace UI.Modules
{
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Pro/MembershipBuyButton.zbl")]
    partial class MembershipBuyButton : Zebble.Row
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.Container.Id = "Container";
            Selected.Id = "Selected";
            Selected.Absolute = true;
            Selected.Ignored = true;
            Selected.Path = "Images/Icons/brand/Active-Radio-Button.png";
            this.Info.Id = "Info";
            Title.Id = "Title";
            Title.Translate = true;
            ExtraInfo.Id = "ExtraInfo";
            ExtraInfo.Translate = true;
            Details.Id = "Details";
            Details.Translate = true;
            Billing.Id = "Billing";
            Billing.Translate = true;
            Billing.Set(x=>{x.Style.Margin.Top = 10;}).Set(x=>{x.Style.TextAlignment = Alignment.Middle;});
            await this.Info.AddRange(
                Title,
                ExtraInfo,
                Details,
                Billing
            );
            await this.AddRange(
                this.Container,
                Selected,
                this.Info
            );
        }

        /// <summary>
        /// These write-only properties only forward their value into the matching label's text, so
        /// markup can fill the labels by attribute.
        /// </summary>
        public string Name { set => Title.Text(value); }

        public string Detail { set => Details.Text(value); }
        public string BillingInfo { set => Billing.Text(value); }

        public string ImportantDetail { set => ExtraInfo.Text(value); }

        public ImageView Container = new ImageView();
        public ImageView Selected = new ImageView();
        public Stack Info = new Stack();
        public Bold Title = new Bold();
        public Bold ExtraInfo = new Bold();
        public Light Details = new Light();
        public Info Billing = new Info();
        public bool IsPopular { get; set; }
        /// <summary>
        /// Holds the store product code; InitializePrices reads it and reruns whenever it changes.
        /// </summary>
        public readonly Bindable<string> ProductId = new Bindable<string>();
        public bool IsActive { get; set; }

        public string For
        {
            set
            {
                // On iOS, "standard_annual" becomes "standard_annual_ios"; on any other platform,
                // or for any other value, the value is stored unchanged.
                ProductId.Value = "standard_annual_ios".OnlyWhen(Device.OS.Platform == DevicePlatform.iOS && value == "standard_annual").Or(value);
            }
        }

        string Price { get; set; }

        public MembershipBuyButton()
        {
            this
            .Padding(10)
            .Height(Length.AutoStrategy.Content)
            .Background(Session.IsDark ? SolveRioColors.Grey4: Colors.White);

            Info
            .Margin(horizontal: 10)
            .Padding(10, left: 0);

            Title
            .Font(21)
            .Margin(bottom: 5)
            .TextColor(Session.IsDark ? Colors.White : SolveRioColors.Grape)
            .Width(Length.AutoStrategy.Container);

            ExtraInfo
            .Font(16)
            .Margin(bottom: 10)
            .TextColor(Session.IsDark ? Colors.White : SolveRioColors.Grape3)
            .Width(Length.AutoStrategy.Container);

            Details
            .Font(16)
            .TextColor(Session.IsDark ? Colors.White : SolveRioColors.Grape3)
            .Width(Length.AutoStrategy.Container);

            Billing
            .Font(16)
            .TextColor(Session.IsDark ? SolveRioColors.Violet2 : SolveRioColors.GrapeLight)
            .Width(Length.AutoStrategy.Container)
            .Margin(top: 5, bottom: 2);

            Container
            .Path(Session.IsDark ? "Images/Icons/brand/Raw-Radio-Button-Dark.png" : "Images/Icons/brand/Raw-Radio-Button.png")
            .Size(24)
            .Margin(horizontal: 10);
            // Keeps the ring centred vertically as either height changes; a row 80 high with the
            // 24-high ring gives Y = 40 - 12 = 28.
            Container.Y.BindTo(Height, Container.Height, (h, ch) => h / 2 - ch / 2);

            Selected.Size(16).Margin(horizontal: 10);
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            ClipChildren = false;
            await InitializePrices();
            // The handler is attached after the first fill, so only later product changes trigger
            // a recompute.
            ProductId.Changed += async () => await InitializePrices();
        }

        public override void Dispose()
        {
            ProductId.Changed -= async () => await InitializePrices();
            base.Dispose();
        }

        async Task InitializePrices()
        {
            var product = await GetProduct(ProductId);
            var option = Premium.ByCode(ProductId);

            // Monthly passes the store's local price string through SimplePrice. Yearly divides
            // the discounted yearly price by 12: with 120 and "$", the text becomes " $10.00/m (as
            // $120 yearly)". Any other scope adds nothing.
            Details.Text += option.Scope() switch
            {
                "Monthly" => " " + SimplePrice(product.LocalDiscountedPrice) + "/m",
                "Yearly" => " " + product.CurrencySymbol + SimplePrice(product.DiscountedPrice / 12) + "/m (as " + product.CurrencySymbol + SimplePrice(product.DiscountedPrice) + " yearly)",
                _ => ""
            };

            // The monthly variant of this plan is the comparison base for the saving. Without one,
            // Billing is left as it is.
            var variant = Premium.Variant(option, "Monthly");

            if (variant is not null)
            {
                var variantProduct = await GetProduct(variant.Code);

                // Number of monthly payments the plan is compared against.
                var variantCount = option.Scope() switch
                {
                    "Yearly" => 12,
                    "Lifetime" => 60,
                    _ => 0,
                };

                // The figure is 200 minus both percentages. If the discounted price is half the
                // original and half of twelve monthly payments, the label reads "100%  OFF".
                Billing.Text += option.Scope() switch
                {
                    "Monthly" => "",
                    "Yearly" => $"{200 - (product.DiscountedPrice.AsPercentageOf(product.OriginalPrice) + product.DiscountedPrice.AsPercentageOf(variantProduct.DiscountedPrice * variantCount)):N0}%  OFF",
                    _ => ""
                };
            }
        }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            // Labels that no price or markup text filled are ignored so they do not leave blank
            // gaps in the row.
            if (Billing.Text.IsEmpty())
                await Billing.IgnoredAsync(true);

            if (ExtraInfo.Text.IsEmpty())
                await ExtraInfo.IgnoredAsync(true);
        }

        public async Task Activate()
        {
            await Selected.IgnoredAsync(false);
            // Places the 16-sized dot inside the 24-sized ring. Its offset is 16/4 = 4 on each
            // axis, which equals (24 - 16) / 2 and so centres it.
            Selected.Y(Container.ActualY + Selected.ActualHeight/4);
            Selected.X(Container.ActualX + Selected.ActualWidth/4);

            IsActive = true;
        }

        public async Task DeActivate()
        {
            await Selected.IgnoredAsync(true);
            IsActive = false;
        }

        static async Task<Product> GetProduct(string productId)
        {
            // An empty code returns null without querying the billing context.
            if (productId.IsEmpty()) return null;
            return BillingContext.Current.GetProduct(productId);
        }

        /// <summary>
        /// Strings that do not parse as a decimal, such as already formatted prices, are returned
        /// unchanged.
        /// </summary>
        string SimplePrice(string price)
        {
            if (price.Is<decimal>())
                return SimplePrice(price.To<decimal>());

            return price;
        }

        string SimplePrice(decimal price)
        {
            // Large values are shortened recursively: 250000 becomes SimplePrice(250) + "K", which
            // is "250K". 150 gives "150", and 9.5 gives "9.50".
            if (price > 100_000) return SimplePrice(price / 1000) + "K";

            if (price > 100) return price.ToString("N0");

            return price.ToString("N2");
        }
    }
}
