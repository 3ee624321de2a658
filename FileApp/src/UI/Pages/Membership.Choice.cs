/*
 * Builds the plan cards for the membership page: a shared Choice base, a vertical layout, two
 * horizontal layouts, a half-width tab and a standalone badge view. A card is filled through its
 * setters. Title comes first, then ProductId, which looks the product up in the current billing
 * context and writes the price texts, then ExtraInfo and IsPopular. Subclasses decide only the
 * layout: each places the shared TitleView, PriceView, Discount and ExtraInfoView inside Content
 * during OnInitializing. IsPopular overrides position the shared badge before the base setter
 * attaches it. IsSelected only recolours the card.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Billing;

namespace UI.Pages
{
    partial class Membership
    {
        public class Choice : Spacer
        {
            bool isSelected;
            /// <summary>
            /// Only the Title setter sets this, and only the exact title "Yearly" makes it true.
            /// ProductId reads it, so a Title assigned after ProductId leaves the per-month line
            /// unwritten.
            /// </summary>
            bool IsAnnual;
            /// <summary>
            /// Null when the billing context has no product for the last ProductId; OldHChoice
            /// checks it before rewriting the price text.
            /// </summary>
            protected Product product;
            /// <summary>
            /// The product's original price, or 0 when no product was found. The page divides by it
            /// to word the yearly badge, and treats 0 as no price.
            /// </summary>
            public decimal OriginalPrice;
            protected readonly Bold TitleView = new Bold().Lg().Translate().TextAlignment(Alignment.Center);
            protected readonly Bold PriceView = new Bold().TextColor(SolveRioColors.Eggplant2.OrIfDark(SolveRioColors.White)).Translate().TextAlignment(Alignment.Center);
            /// <summary>
            /// Public so the page can give a card fixed wording; the ProductId setter writes it
            /// only for an annual card.
            /// </summary>
            public readonly Light Discount = new Light().TextAlignment(Alignment.Justify).Xs().Translate();
            public readonly Bold ExtraInfoView = new Bold().TextColor(SolveRioColors.Text4).Sm().Translate().Wrap().TextAlignment(Alignment.Center);
            /// <summary>
            /// Inner panel with its own background. It is created here but not attached: each
            /// subclass adds it in OnInitializing, and the page equalizes card heights through it.
            /// </summary>
            public Zebble.Stack Content;
            /// <summary>
            /// Starts ignored and detached; only setting IsPopular to true shows it and adds it to
            /// the card.
            /// </summary>
            protected Floating Badge;
            public Regular BadgeText;

            public Choice()
            {
                Content = new Zebble.Stack().BackgroundColor(SolveRioColors.Frame3).BorderRadius(6.5f).Padding(4).Id("Content");

                Badge = new Floating().Width(75).ZIndex(2).Height(25).Ignored(true);
                // Absolute inside the badge. The page may later replace "POPULAR" with a discount
                // text.
                BadgeText = new Regular().TextColor(SolveRioColors.White).BackgroundColor(SolveRioColors.Turquoise).Absolute(true).TextAlignment(Alignment.Center).Xxs().Text("POPULAR").Padding(horizontal: 5);

                Xxs = true;
                // Shade1 is the unselected colour, the same one IsSelected restores on false.
                this.BorderRadius(7.5f).BackgroundColor(SolveRioColors.Shade1).NoAutoFlash();
            }

            public virtual bool IsPopular
            {
                set
                {
                    // False does nothing here: a badge already shown is not hidden. Subclass
                    // overrides still restyle the badge and Content before calling this.
                    if (!value) return;
                    Badge.IgnoredAsync(false);
                    Badge.Add(BadgeText);
                    Add(Badge);
                }
            }
            public virtual string ProductId
            {
                set
                {
                    // GetProduct can return null. The null-conditional below then gives
                    // OriginalPrice 0, and the price text becomes empty.
                    product = BillingContext.Current.GetProduct(value);
                    OriginalPrice = product?.OriginalPrice ?? 0;

                    if (product is null) PriceView.Text = string.Empty;
                    else
                    {
                        PriceView.Text = product.FullPrice();
                        // Runs only if Title was already "Yearly". FullPrice receives a function
                        // that divides the amount by 12, so a yearly 120 is shown after "Or" as 10
                        // per month.
                        if (IsAnnual) Discount.Text = "Or " + product.FullPrice(x => x / 12) + " /mo";
                    }
                }
            }
            public string Title
            {
                set
                {
                    TitleView.Text(value).AdjustFont(8);
                    // Exact match only, so titles such as "Annual Pro" or "Yearly Pro" do not
                    // count as annual.
                    IsAnnual = value is "Yearly";
                }
            }
            /// <summary>
            /// Empty text hides the view so it takes no space; HChoice repeats this check when it
            /// initializes.
            /// </summary>
            public string ExtraInfo { set => ExtraInfoView.Text(value).Ignored(value.IsEmpty()); }

            public bool IsSelected
            {
                get => isSelected;
                set
                {
                    isSelected = value;
                    // Only the outer card is recoloured. Content keeps its Frame3 background, so
                    // the change shows only where Content does not cover the card.
                    this.BackgroundColor(value ? SolveRioColors.Turquoise : SolveRioColors.Shade1);
                }
            }

            /// <summary>
            /// No effect in the base. VChoice overrides it, and the page calls it on every card
            /// before measuring heights.
            /// </summary>
            public virtual void AdjustFonts() { }
            static string Charm(decimal value, int digits = 2)
            {
                decimal CharmIt(decimal val)
                {
                    return val switch
                    {
                        <= 4m => val <= 2m ? val is 1m or 2m ? 5 : 0 : val is 3m or 4m ? 5 : 0,
                        <= 6m => val == 5m ? 5 : val == 6m ? 9 : 0,
                        7m or 8m or 9m => 9,
                        _ => 0,
                    };
                }
                if (value > 100000) return Charm(value / 1000) + "K";

                value = Math.Round(value, digits);
                var wholeDigit = Math.Truncate(value);
                var tenFold = (value - wholeDigit) * 10;
                var tenFoldWholeDigit = Math.Truncate(tenFold);
                var hundredfold = (tenFold - tenFoldWholeDigit) * 10;
                return $"{wholeDigit}.{tenFoldWholeDigit}{CharmIt(hundredfold)}".TrimEnd(".00");
            }
        }

        public class VChoice : Choice
        {
            /// <summary>
            /// Separates the extra-info text from the discount above it.
            /// </summary>
            public VChoice() => ExtraInfoView.Margin(top: 10);

            public override bool IsPopular
            {
                set
                {
                    // Centres the badge on the top edge with rounded lower corners. The 15 top
                    // padding in Content keeps the title clear of it; these lines run even when
                    // value is false.
                    Badge.Width(75).TopCenter();
                    BadgeText.BorderRadius(bottomLeft: 7.5f, bottomRight: 7.5f);

                    Content.Padding(top: 15);
                    base.IsPopular = value;
                }
            }

            public override async Task OnInitializing()
            {
                await base.OnInitializing();

                // Content is attached first and filled afterwards, because the base constructor
                // never adds it.
                await Add(Content);
                TitleView.Margin(top: 15, bottom: 7.5f);
                ExtraInfoView.Margin(bottom: 7.5f);
                // The array order is the visual order from top to bottom: title, price, discount,
                // extra info.
                await Content.AddRange(new View[] { TitleView, PriceView, Discount, ExtraInfoView });
                AdjustFonts();
                // Checked after the setters have run. A card without extra info gets a large gap
                // above its discount, filling the space the missing text would take.
                if (ExtraInfoView.Text.IsEmpty()) await Discount.AddBefore(new VGap().Lg());
            }

            /// <summary>
            /// Runs once during initialization and again from the page before card heights are
            /// equalized.
            /// </summary>
            public override void AdjustFonts()
            {
                ExtraInfoView.AdjustFont(35);
                Discount.AdjustFont(75);
                TitleView.AdjustFont(8);
                PriceView.AdjustFont(15);
            }
        }

        public class HChoice : Choice
        {
            /// <summary>
            /// Horizontal cards are full-width rows with a larger radius and left-aligned text. The
            /// 30 vertical padding sets Content's height.
            /// </summary>
            public HChoice()
            {
                this.BorderRadius(15);
                Content.BorderRadius(15);
                TitleView.Font(size: 18).TextAlignment(Alignment.Left);
                ExtraInfoView.TextAlignment(Alignment.Left).Padding(0);

                Content.Padding(vertical: 30, horizontal: 20);
                this.Margin(vertical: 5);
            }

            public override async Task OnInitializing()
            {
                await base.OnInitializing();
                // Texts are read after the setters, so empty views are dropped before subclasses
                // place them. Content is attached while still empty, and NewHChoice and OldHChoice
                // fill it after this returns.
                await ExtraInfoView.IgnoredAsync(ExtraInfoView.Text.IsEmpty());
                await Discount.IgnoredAsync(Discount.Text.IsEmpty());
                await PriceView.IgnoredAsync(PriceView.Text.IsEmpty());
                await Add(Content);
            }
        }

        public class NewHChoice : HChoice
        {
            Row PriceRow = new Row().Margin(bottom: 7.5f);
            Row DescriptionRow = new Row();

            public override bool IsPopular
            {
                set
                {
                    // Puts the badge at the top-left corner with its outer corners rounded. The
                    // top padding stays at 30 so the title clears it; this also runs when value is
                    // false.
                    Badge.Width(125).TopLeft();
                    BadgeText.BorderRadius(topLeft: 15, bottomRight: 15);

                    Content.Padding(top: 30);
                    base.IsPopular = value;
                }
            }

            public override async Task OnInitializing()
            {
                await base.OnInitializing();

                PriceView.TextAlignment(Alignment.Right);
                Discount.TextAlignment(Alignment.Right);
                // The title takes 60% of the first row, and the right-aligned price fills the
                // rest.
                TitleView.Width(60.Percent());

                // The rows go into Content before their children, so PriceRow sits above
                // DescriptionRow.
                await Content.AddRange(new View[] { PriceRow, DescriptionRow });
                await PriceRow.AddRange(new View[] { TitleView, PriceView });
                await DescriptionRow.AddRange(new View[] { ExtraInfoView, Discount });
                // Without extra info, the discount moves left into the space that text would take,
                // and a top margin makes up for the missing line.
                if (ExtraInfoView.Text.IsEmpty())
                {
                    Discount.TextAlignment(Alignment.Left);
                    PriceRow.Margin(top: 10);
                    await ExtraInfoView.IgnoredAsync(true);
                }
            }
        }

        public class OldHChoice : HChoice
        {
            public override bool IsPopular
            {
                set
                {
                    Badge.Width(125).TopRight();
                    BadgeText.BorderRadius(topRight: 15, bottomLeft: 15);

                    Content.Padding(top: 10, right: 5, bottom: 5);
                    base.IsPopular = value;
                }
            }

            public override string ProductId
            {
                set
                {
                    // The base setter runs first so that product and the default price text exist.
                    // The text is then replaced by a sentence chosen from the title, which must
                    // already be set.
                    base.ProductId = value;
                    if (product == null) return;
                    // These are substring checks run in sequence, so a later match overwrites an
                    // earlier one. "Charitable Monthly" gets the monthly sentence; "Basic" matches
                    // none and keeps the base text.
                    if (TitleView.Text.Contains("Monthly")) PriceView.Text = $"Subscribe now for {product.FullPrice()} a month.";
                    if (TitleView.Text.Contains("Lifetime")) PriceView.Text = $"Single payment of {product.FullPrice()}.";
                    if (TitleView.Text.Contains("Annual")) PriceView.Text = $"Then pay {product.FullPrice()} to keep Pro, billed annually.";
                }
            }

            public override async Task OnInitializing()
            {
                await base.OnInitializing();
                Discount.TextAlignment(Alignment.Left);
                TitleView.Margin(bottom: 5);
                ExtraInfoView.Xs().Margin(bottom: 5);
                PriceView.Xs().TextAlignment(Alignment.Left).Margin(bottom: 5);
                // Old cards stack the title, extra info, price sentence and discount, all small
                // and left-aligned.
                await Content.AddRange(new View[] { TitleView, ExtraInfoView, PriceView, Discount });
            }
        }

        public class TabItem : BigTitle
        {
            /// <summary>
            /// Half width, so the two tabs share one row.
            /// </summary>
            public TabItem() => this.Width(50.Percent()).Padding(vertical: 16, horizontal: 8);

            public bool IsSelected
            {
                set
                {
                    // The selected tab is white on turquoise; the other uses the inverted text
                    // colour on a transparent background.
                    this.TextColor(value ? SolveRioColors.White : SolveRioColors.InvertedText);
                    this.BackgroundColor(value ? SolveRioColors.Turquoise : SolveRioColors.Transparent);
                }
            }
        }

        class PopularBadge : Regular
        {
            public Choice For;

            public PopularBadge() => this.TextColor(SolveRioColors.White).Absolute(true).TextAlignment(Alignment.Center).Xxs().Text("POPULAR").Padding(horizontal: 5)
                                                        .BackgroundColor(SolveRioColors.Turquoise);

            public override async Task OnPreRender()
            {
                await base.OnPreRender();

                // For, For.Parent and Parent must exist by pre-render, because both branches read
                // their positions.
                if (For is VChoice)
                {
                    this.Width(75).BorderRadius(5);
                    // X follows (parent width − own width) / 2, so a 300 parent and a 75 badge
                    // give 112.5. The badge stays centred when either width changes.
                    X.BindTo(Parent.Width, Width, (x, y) => (x - y) / 2);
                    // Y follows the card's Y plus its parent's Y, minus 7, so the badge overlaps
                    // the card's top edge.
                    Y.BindTo(For.Y, For.Parent.Y, (x, y) => x + y - 7f);
                }
                else
                {
                    this.Width(150).X(18).BorderRadius(topLeft: 5, bottomRight: 5);
                    Y.BindTo(For.Y, For.Parent.Y, (x, y) => x + y + 1f);
                    // Makes room inside the horizontal card for the badge placed over its top.
                    For.Content.Padding(top: 30);
                }
            }
        }
    }
}
