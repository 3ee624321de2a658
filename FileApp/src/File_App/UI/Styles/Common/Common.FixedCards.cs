/*
 * Styles four card views (EmptyCard, CompletedCard, StartCard and ThreeMonthOfferCard) through
 * separate CssRule classes. Each rule has a Matches test, which looks the view's ancestry up
 * through CssEngine, and an Apply step, which writes sizes, margins, fonts, colours or background
 * images into the view's Css. No rule keeps fields or shared state, so each call reads only the
 * view it is given and that view's parent. Centring and full-height layouts use
 * BindingLengthRequest values computed from the parent's size and the view's own size. Apply
 * therefore needs the view to have a parent already.
 */
namespace File_App.UI.Styles.Common
{
    #pragma warning disable
    using System.Threading.Tasks;
    using Zebble;
    using Zebble.Services;
    using Zebble.AndroidOS;
    using SkiaSharp;

    /// <summary>
    /// Lays out the title of an EmptyCard at full width, with 24px text, 20 above and 5 below.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:69", "EmptyCard #Title")]
    [CssBody("width: 100%; font-size: 24px; margin-top: 20px; margin-bottom: 5px;")]
    internal class EmptyCardTitleCssRule : CssRule
    {
        /// <summary>
        /// Accepts the view only when CssEngine finds an EmptyCard for it. A null lookup rejects it
        /// before Apply runs.
        /// </summary>
        public override bool Matches(View view)
        {
            // Reassigning the parameter changes only this local reference. Apply later receives
            // the styled view itself, not the card found here.
            view = CssEngine.FindParentByType<global::UI.Modules.EmptyCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
            // 100.Percent() gives a width relative to the container instead of a fixed pixel
            // count.
            view.Css.Width = 100.Percent();
            view.Css.Font.Size = 24;
            view.Css.Margin.Top = 20;
            view.Css.Margin.Bottom = 5;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Lays out the subtitle. At 70% it is narrower than the 100%-wide title, with 16px text and 10
    /// of margin above and below.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:70", "EmptyCard #Subtitle")]
    [CssBody("width: 70%; margin-top: 10px; margin-bottom: 10px; font-size: 16px;")]
    internal class EmptyCardSubtitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.EmptyCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Width = 70.Percent();
            view.Css.Font.Size = 16;
            view.Css.Margin.Top = 10;
            view.Css.Margin.Bottom = 10;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Centres the content block vertically inside its parent.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:71", "EmptyCard #Content")]
    [CssBody("top: calc(\"view.Parent.Height, view.Height, (x, y) => (x - y) / 2\");")]
    internal class EmptyCardContentCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.EmptyCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
            // Y = (parent height − own height) / 2. For example, a parent of 500 and content of
            // 300 give Y = 100, leaving 100 above and 100 below. Content taller than the parent
            // gets a negative Y.
            view.Css.Y = new Length.BindingLengthRequest(view.Parent.Height, view.Height, (x, y) => (x - y) / 2);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives a CompletedCard 30px padding on every side.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:73", "CompletedCard")]
    [CssBody("padding: 30px;")]
    internal class CompletedCardCssRule : CssRule
    {
        /// <summary>
        /// Accepts every view handed in, so the type check rests entirely on the cast in Apply.
        /// </summary>
        public override bool Matches(View view)
        {
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            // The cast requires the view to be a CompletedCard. Any other view passed here throws
            // InvalidCastException.
            var view = (global::UI.Modules.CompletedCard)untypedView;
            view.Css.Padding(30f);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Centres a CompletedCard's content with the same (parent − own) / 2 formula used for
    /// EmptyCard content.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:2", "CompletedCard #Content")]
    [CssBody("top: calc(\"view.Parent.Height, view.Height, (x, y) => (x - y) / 2\");")]
    internal class CompletedCardContentCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.CompletedCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Y = new Length.BindingLengthRequest(view.Parent.Height, view.Height, (x, y) => (x - y) / 2);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Applies the same 30px padding as CompletedCardCssRule, under a separate selector
    /// declaration.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:79", "CompletedCard")]
    [CssBody("padding: 30px;")]
    internal class CompletedCard_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = (global::UI.Modules.CompletedCard)untypedView;
            view.Css.Padding(30f);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Repeats the vertical centring of CompletedCard content under a separate selector
    /// declaration.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:79", "CompletedCard #Content")]
    [CssBody("top: calc(\"view.Parent.Height, view.Height, (x, y) => (x - y) / 2\");")]
    internal class CompletedCardContent_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.CompletedCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Y = new Length.BindingLengthRequest(view.Parent.Height, view.Height, (x, y) => (x - y) / 2);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Fixes images inside a CompletedCard at 137 × 137.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:2", "CompletedCard ImageView")]
    [CssBody("width: 137px; height: 137px;")]
    internal class CompletedCardImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.CompletedCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            // Matches checks only for the enclosing card, not the view type. This cast expects
            // only ImageView views to reach Apply.
            var view = (ImageView) untypedView;
            view.Css.Height = 137;
            view.Css.Width = 137;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets the CompletedCard title to 19px text, with 20 above and 5 below.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:81", "CompletedCard #Title")]
    [CssBody("font-size: 19px; margin-top: 20px; margin-bottom: 5px;")]
    internal class CompletedCardTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.CompletedCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Font.Size = 19;
            view.Css.Margin.Top = 20;
            view.Css.Margin.Bottom = 5;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Adds 20 of top margin to a Button inside a CompletedCard.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:2", "CompletedCard Button")]
    [CssBody("margin-top: 20px;")]
    internal class CompletedCardButton_2CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.CompletedCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            // Like the ImageView rule, the cast relies on only Button views arriving here.
            var view = (Button) untypedView;
            view.Css.Margin.Top = 20;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Strips the card's own frame: padding 0, a transparent background and no border. Where this
    /// runs after the 30px padding rules, its zero padding replaces theirs.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:83", "CompletedCard")]
    [CssBody("background: transparent; padding: 0; border: 0;")]
    internal class CompletedCard_2CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = (global::UI.Modules.CompletedCard)untypedView;
            // Padding(0f) sets all four sides at once.
            view.Css.Padding(0f);
            view.Css.BackgroundColor = Colors.Transparent;
            view.Css.Border = 0;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Makes the #Background panel a white surface with no margin, sized from its container. Its
    /// selector has an empty source location.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", "CompletedCard #Background")]
    [CssBody("background-color: white; margin: 0; width: calc(\"Container\"); height: calc(\"Container\");")]
    internal class CompletedCardBackgroundCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.CompletedCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
            // AutoStrategy.Container takes the size from the container instead of a fixed number,
            // matching calc("Container") in CssBody.
            view.Css.Height = Length.AutoStrategy.Container;
            view.Css.Width = Length.AutoStrategy.Container;
            view.Css.Margin(0f);
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets margins on content that sits inside the #Background panel of a CompletedCard.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:87", "CompletedCard #Background #Content")]
    [CssBody("margin: 10px 30px;")]
    internal class CompletedCardBackgroundContentCssRule : CssRule
    {
        /// <summary>
        /// The lookups run in order. First Background is found above the view, then CompletedCard
        /// is found above that Background. Together they require the chain card → Background →
        /// view, and a null at either step rejects the view.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Background");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.CompletedCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
            // The two-value CSS shorthand "10px 30px" means vertical then horizontal, so this sets
            // 10 above and below and 30 left and right.
            view.Css.Margin(horizontal: 30f, vertical: 10f);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Shows the flag image at 230 × 230, centred horizontally in the Background panel.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:88", "CompletedCard #Background ImageView")]
    [CssBody("width: 230px; height: 230px; background-size: contain; margin-left: calc(\"view.Parent.Width, x => (x - 230) * 0.5\"); background: url(\"/Images/DailyChallengesCompletedFlag.png\") center;")]
    internal class CompletedCardBackgroundImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Background");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.CompletedCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = (ImageView) untypedView;
            // Stretch.Default stands for background-size: contain here, so the image keeps its
            // proportions inside the 230px box.
            view.Css.BackgroundImageStretch = Stretch.Default;
            view.Css.Height = 230;
            view.Css.Width = 230;
            // Left margin = (parent width − 230) × 0.5, using the fixed image width rather than
            // the view's own width. For example, a parent 330 wide gives 50, so the image spans 50
            // to 280.
            view.Css.Margin.Left = new Length.BindingLengthRequest(view.Parent.Width, x => (x - 230) * 0.5);
            // Sets the image path with Alignment.Middle, matching "center" in the CSS background.
            view.Background(null, "/Images/DailyChallengesCompletedFlag.png", Alignment.Middle);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets the title inside a CompletedCard's Background to 22px, with margins of 20 above and 15
    /// below and a fixed text colour.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", "CompletedCard #Background #Title")]
    [CssBody("font-size: 22px; margin-top: 20px; margin-bottom: 15px; color: #3A1251;")]
    internal class CompletedCardBackgroundTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Background");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.CompletedCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Font.Size = 22;
            view.Css.Margin.Top = 20;
            view.Css.Margin.Bottom = 15;
            view.Css.TextColor = "#3A1251";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Makes a StartCard's #Background as tall as its parent and as wide as its container.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:47", "StartCard #Background")]
    [CssBody("height: calc(\"view.Parent.Height,x=>x\"); width: calc(\"Container\");")]
    internal class StartCardBackgroundCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.StartCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
            // The identity lambda x => x copies the parent's height unchanged. A parent 640 tall
            // gives a Background 640 tall.
            view.Css.Height = new Length.BindingLengthRequest(view.Parent.Height, x=>x);
            view.Css.Width = Length.AutoStrategy.Container;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Positions a StartCard's content at the left edge, centred vertically, with 40 of side
    /// margin.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", "StartCard #Content")]
    [CssBody("top: calc(\"view.Parent.Height, view.Height, (x, y) => (x - y) / 2\"); left: 0; height: 100%; width: 100%; margin-left: 40px; margin-right: 40px;")]
    internal class StartCardContentCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.StartCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Height = 100.Percent();
            view.Css.Width = 100.Percent();
            view.Css.Margin.Left = 40;
            view.Css.Margin.Right = 40;
            // Y = (parent height − own height) / 2. A parent of 600 with content of 400 gives Y =
            // 100. Height is also set to 100%, so when the content is exactly the parent's height,
            // Y works out to 0.
            view.Css.Y = new Length.BindingLengthRequest(view.Parent.Height, view.Height, (x, y) => (x - y) / 2);
            // X = 0 stands for "left: 0" in CssBody, pinning the left edge before the 40px margin
            // applies.
            view.Css.X = 0;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Fills the view from its container with a centred background image, 50 of padding on every
    /// side and 15 above.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:52", "StartCard ImageView")]
    [CssBody("background: url(\"/Images/WordsToReview.png\") center; width: calc(\"Container\"); height: calc(\"Container\"); margin-top: 15px; padding: 50px;")]
    internal class StartCardImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.StartCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = (ImageView) untypedView;
            view.Css.Height = Length.AutoStrategy.Container;
            view.Css.Width = Length.AutoStrategy.Container;
            view.Css.Padding(50f);
            view.Css.Margin.Top = 15;
            view.Background(null, "/Images/WordsToReview.png", Alignment.Middle);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Draws the start button: 55 tall, 78% wide, rounded with radius 25, 40 above and below, and
    /// centred horizontally by its left margin.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:2", "StartCard #StartBtn")]
    [CssBody("height: 55px; border-radius: 25px; margin-top: 40px; margin-bottom: 40px; background-color: #32BDD2; width: 78%; margin-left: calc(\"view.Parent.Width,view.Width,(pw,vw)=>((pw-vw)/2)\");")]
    internal class StartCardStartBtnCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.StartCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Height = 55;
            view.Css.Width = 78.Percent();
            view.Css.Margin.Top = 40;
            view.Css.Margin.Bottom = 40;
            // Left margin = (parent width − own width) / 2. With a parent of 400, the 78% width is
            // 312, so the margin is (400 − 312) / 2 = 44.
            view.Css.Margin.Left = new Length.BindingLengthRequest(view.Parent.Width, view.Width, (pw, vw) => (pw - vw) / 2);
            view.Css.BorderRadius = 25f;
            view.Css.BackgroundColor = "#32BDD2";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Styles text inside the StartBtn as white 16px semibold and centres it vertically in the
    /// button.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:4", "StartCard #StartBtn TextView")]
    [CssBody("color: white; font-size: 16px; font-family: \"Poppins-SemiBold.otf#Poppins\"; margin-top: calc(\"view.Parent.Height,view.Height,(ph,vh)=>(ph-vh)/2\");")]
    internal class StartCardStartBtnTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Requires StartBtn above the view and then a StartCard above that button. A null at
            // either step rejects the view.
            view = CssEngine.FindParentById(view, "StartBtn");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.StartCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = (TextView) untypedView;
            view.Css.Font.Size = 16;
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            // Top margin = (button height − text height) / 2. Inside the 55-tall button, text 19
            // tall gets (55 − 19) / 2 = 18.
            view.Css.Margin.Top = new Length.BindingLengthRequest(view.Parent.Height, view.Height, (ph, vh) => (ph - vh) / 2);
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Styles the StartCard title: 24px semibold text in a fixed colour, 78% wide and 40 from the
    /// top.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:5", "StartCard #Title")]
    [CssBody("font-size: 24px; font-family: \"Poppins-SemiBold.otf#Poppins\"; margin-top: 40px; color: #3A1251; width: 78%; margin-left: calc(\"view.Parent.Width,view.Width,(pw,vw)=>(pw-vw)/2\");")]
    internal class StartCardTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.StartCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Width = 78.Percent();
            view.Css.Font.Size = 24;
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Margin.Top = 40;
            // Uses the same (parent − own) / 2 formula as the start button. With the same parent,
            // title and button share one left edge, since both are 78% wide.
            view.Css.Margin.Left = new Length.BindingLengthRequest(view.Parent.Width, view.Width, (pw, vw) => (pw - vw) / 2);
            view.Css.TextColor = "#3A1251";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Places a 20 × 20 close button 10 from the top, with its right edge 20 inside the parent's
    /// right edge.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:6", "ThreeMonthOfferCard #CloseBtn")]
    [CssBody("margin-left: calc(\"view.Parent.Width,view.Width,(pw,vw)=>((pw-vw-20))\"); margin-top: 10px; width: 20px; height: 20px;")]
    internal class ThreeMonthOfferCardCloseBtnCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.ThreeMonthOfferCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Height = 20;
            view.Css.Width = 20;
            // Left margin = parent width − own width − 20. A parent of 360 gives 360 − 20 − 20 =
            // 320, so the button spans 320 to 340, leaving 20 on the right. The extra parentheses
            // in CssBody do not change the value.
            view.Css.Margin.Left = new Length.BindingLengthRequest(view.Parent.Width, view.Width,(pw,vw)=>pw-vw-20);
            view.Css.Margin.Top = 10;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives a ThreeMonthOfferCard's #Background the parent's full height and the container's
    /// width, as the StartCard rule does.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:8", "ThreeMonthOfferCard #Background")]
    [CssBody("height: calc(\"view.Parent.Height,x=>x\"); width: calc(\"Container\");")]
    internal class ThreeMonthOfferCardBackgroundCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.ThreeMonthOfferCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
            // x => x passes the parent's height through unchanged.
            view.Css.Height = new Length.BindingLengthRequest(view.Parent.Height, x=>x);
            view.Css.Width = Length.AutoStrategy.Container;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Positions a ThreeMonthOfferCard's content with the same left pin, full size, 40px side
    /// margins and vertical centring used for StartCard content.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:9", "ThreeMonthOfferCard #Content")]
    [CssBody("top: calc(\"view.Parent.Height, view.Height, (x, y) => (x - y) / 2\"); left: 0; height: 100%; width: 100%; margin-left: 40px; margin-right: 40px;")]
    internal class ThreeMonthOfferCardContentCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.ThreeMonthOfferCard>(view);
            if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Height = 100.Percent();
            view.Css.Width = 100.Percent();
            view.Css.Margin.Left = 40;
            view.Css.Margin.Right = 40;
            // Y = (parent height − own height) / 2. A parent of 700 with content of 500 gives Y =
            // 100.
            view.Css.Y = new Length.BindingLengthRequest(view.Parent.Height, view.Height, (x, y) => (x - y) / 2);
            view.Css.X = 0;
            return Task.CompletedTask;
        }
    }

}
