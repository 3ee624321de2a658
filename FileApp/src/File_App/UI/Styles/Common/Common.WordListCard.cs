/*
 * Style rules for word-list cards and subject-like cards, each class pairing a Matches test with
 * an Apply step that writes fixed values into a view's Css. Most Matches methods walk upward from
 * the view to find the right ancestors: a type, an id, a CSS class, or a pseudo-state such as
 * active, fake, subject-card, word-range or a dark Page. For compound selectors, each search
 * starts from the ancestor the previous one found. Apply then sets margins, padding, fonts, sizes,
 * colours and borders that mirror the CssBody attribute on the same class. No rule holds state,
 * and every Apply finishes synchronously by returning a completed task.
 */
using System.Threading.Tasks;
using Olive;
using UI.Modules;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Gives the CardTitle of a WordListCard in the word-range state a 5 px bottom margin.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", "WordListCard:word-range #CardTitle")]
    [CssBody(@"margin-bottom: 5px;")]
    internal class WordListCardWordRangeCardTitleCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The search starts at the parent, so the view itself is never taken as the card. A
            // view with no WordListCard ancestor in that state reaches a null parent and returns
            // false. Only the ancestor is tested in this method; the view's own id is not
            // compared.
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                // Both conditions must hold on the same ancestor. A WordListCard without
                // word-range is skipped and the walk keeps going up, so an outer card in that
                // state still matches.
                if (view is WordListCard && view.PseudoCssState.ContainsWholeWord("word-range", true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            // Only the bottom side changes; the other margins keep whatever earlier rules wrote.
            view.Css.Margin.Bottom = 5;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Removes the padding of a WordListCard in the subject-card state.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:47", "WordListCard:subject-card")]
    [CssBody(@"padding: 0;")]
    internal class WordListCardSubjectCardCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Unlike the descendant rules, this test runs on the view itself: it must be a
            // WordListCard and carry subject-card in its pseudo-state.
            if (!(view is WordListCard) || !(view.PseudoCssState.ContainsWholeWord("subject-card", true))) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The cast throws InvalidCastException for any other view type, which the check in
            // Matches rules out here.
            var view = ((WordListCard)untypedView);
            // Only the first argument is given, mirroring the single-value shorthand padding: 0 in
            // the CssBody.
            view.Css.Padding(0, null, null, null, null, null, null);

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Stretches an ImageView inside a subject-card WordListCard to full width, centres it and
    /// squares its corners.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", "WordListCard:subject-card ImageView")]
    [CssBody(@"text-align: center; width: 100%; border-radius: 0;")]
    internal class WordListCardSubjectCardImageViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Same upward walk as the word-range rule: the view must sit somewhere below a
            // subject-card WordListCard, not be that card.
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is WordListCard && view.PseudoCssState.ContainsWholeWord("subject-card", true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((ImageView)untypedView);
            // 100.Percent() sizes the image from its container's width rather than a fixed number
            // of pixels.
            view.Css.Width = 100.Percent();
            view.Css.TextAlignment = Alignment.Center;
            view.Css.BorderRadius = 0f;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Pushes the CardTitle 4 px down in subject-card cards. The general CardTitle rule also writes
    /// Margin.Top (10), so the value that remains is whichever Apply runs last.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:52", "WordListCard:subject-card #CardTitle")]
    [CssBody(@"margin-top: 4px;")]
    internal class WordListCardSubjectCardCardTitleCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is WordListCard && view.PseudoCssState.ContainsWholeWord("subject-card", true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin.Top = 4;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Adds a 3 px top margin to the ProgressRow in subject-card cards. The general ProgressRow
    /// rule writes the same side with 9 through its Margin call.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:2", "WordListCard:subject-card #ProgressRow")]
    [CssBody(@"margin-top: 3px;")]
    internal class WordListCardSubjectCardProgressRowCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is WordListCard && view.PseudoCssState.ContainsWholeWord("subject-card", true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin.Top = 3;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Title styling for any view with a WordListCard ancestor: 13 px Poppins Medium, centred, with
    /// 10 px above.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:5", "WordListCard #CardTitle")]
    [CssBody(@"margin-top: 10px; font-size: 13px; text-align: center; font-family: ""Poppins-Medium.otf#Poppins"";")]
    internal class WordListCardCardTitleCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // A WordListCard ancestor is the only requirement checked here. The view's id is not
            // compared in this method.
            view = CssEngine.FindParentByType<WordListCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Size = 13f;
            // The font name keeps the file#family form used in the CssBody.
            view.Css.Font.Name = "Poppins-Medium.otf#Poppins";
            view.Css.Margin.Top = 10;
            view.Css.TextAlignment = Alignment.Center;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Small 8 px centred label style with a 1 px top margin, for views under a WordListCard.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:6", "WordListCard #RecommendedLabel")]
    [CssBody(@"font-size: 8px; text-align: center; font-family: ""Poppins-Medium.otf#Poppins""; margin-top: 1px;")]
    internal class WordListCardRecommendedLabelCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Same single-ancestor test as the title rule; the RecommendedLabel id is not compared
            // here.
            view = CssEngine.FindParentByType<WordListCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Size = 8f;
            view.Css.Font.Name = "Poppins-Medium.otf#Poppins";
            view.Css.Margin.Top = 1;
            view.Css.TextAlignment = Alignment.Center;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Shapes the ProgressRow as an 8 px tall bar with 2 px rounded corners, as wide as its
    /// container.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:2", "WordListCard #ProgressRow")]
    [CssBody(@"height: 8px; border-radius: 2px; width: calc(""Container""); margin: 9px 7px 0px 7px;")]
    internal class WordListCardProgressRowCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<WordListCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 8;
            // AutoStrategy.Container stands for calc("Container") in the CssBody: the width
            // follows the container instead of a fixed length.
            view.Css.Width = (Length.LengthRequest)Length.AutoStrategy.Container;
            // The last four arguments hold the shorthand values 9, 7, 0, 7 in the CssBody's order.
            // In CSS order that is top 9, right 7, bottom 0, left 7.
            view.Css.Margin(null, null, null, 9, 7, 0, 7);
            view.Css.BorderRadius = 2f;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Makes a Canvas under a card's ProgressRow take its height from the container, the 8 px row
    /// shaped by the rule above.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:9", "WordListCard #ProgressRow Canvas")]
    [CssBody(@"height: calc(""Container"");")]
    internal class WordListCardProgressRowCanvasCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // This is a two-step ancestor search. It first finds a view with id ProgressRow, then
            // a WordListCard above that one, so a ProgressRow outside any card does not match.
            view = CssEngine.FindParentById(view, "ProgressRow");
            if (view == null) return false;
            view = CssEngine.FindParentByType<WordListCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((Canvas)untypedView);
            view.Css.Height = (Length.LengthRequest)Length.AutoStrategy.Container;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Colours the Canvas with id Known inside a card's ProgressRow.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:10", "WordListCard #ProgressRow Canvas#Known")]
    [CssBody(@"background: #32BDD2;")]
    internal class WordListCardProgressRowCanvasKnownCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The view's own type and id are checked before any ancestor search, so other views
            // return false without walking the tree.
            if (!(view is Canvas) || view.Id != "Known") return false;
            view = CssEngine.FindParentById(view, "ProgressRow");
            if (view == null) return false;
            view = CssEngine.FindParentByType<WordListCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((Canvas)untypedView);
            view.Css.BackgroundColor = "#32BDD2";

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Colour of the ToLearn segment, matched through the same chain as Known.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:11", "WordListCard #ProgressRow Canvas#ToLearn")]
    [CssBody(@"background: #AE24F6;")]
    internal class WordListCardProgressRowCanvasToLearnCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The id must be exactly ToLearn and the view must be a Canvas; both fail fast before
            // the parent searches.
            if (!(view is Canvas) || view.Id != "ToLearn") return false;
            view = CssEngine.FindParentById(view, "ProgressRow");
            if (view == null) return false;
            view = CssEngine.FindParentByType<WordListCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((Canvas)untypedView);
            view.Css.BackgroundColor = "#AE24F6";

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Background of the Uncover segment in the default look. The dark-mode and Page:dark rules
    /// below write #4E4F54 to the same property.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:2", "WordListCard #ProgressRow Canvas#Uncover")]
    [CssBody(@"background: #D9DDED;")]
    internal class WordListCardProgressRowCanvasUncoverCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            if (!(view is Canvas) || view.Id != "Uncover") return false;
            view = CssEngine.FindParentById(view, "ProgressRow");
            if (view == null) return false;
            view = CssEngine.FindParentByType<WordListCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((Canvas)untypedView);
            view.Css.BackgroundColor = "#D9DDED";

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Zero padding for a WordListCard in the fake state; the body is the same as the subject-card
    /// rule's.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:14", "WordListCard:fake")]
    [CssBody(@"padding: 0;")]
    internal class WordListCardFakeCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The pseudo-state is read from the card itself, not from an ancestor.
            if (!(view is WordListCard) || !(view.PseudoCssState.ContainsWholeWord("fake", true))) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((WordListCard)untypedView);
            view.Css.Padding(0, null, null, null, null, null, null);

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// A CardTitle in a fake card gets 10 px text instead of the general 13 px. Its top margin of
    /// 10 equals the general rule's, so only the size differs.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:15", "WordListCard:fake #CardTitle")]
    [CssBody(@"font-size: 10px; margin-top: 10px;")]
    internal class WordListCardFakeCardTitleCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is WordListCard && view.PseudoCssState.ContainsWholeWord("fake", true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Size = 10f;
            view.Css.Margin.Top = 10;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Active card: a filled background and a 2 px border in #32BDD2, the same colour as the Known
    /// segment.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:16", "WordListCard:active")]
    [CssBody(@"background: #9DD5DD; border: 2px solid #32BDD2;")]
    internal class WordListCardActiveCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            if (!(view is WordListCard) || !(view.PseudoCssState.ContainsWholeWord("active", true))) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((WordListCard)untypedView);
            view.Css.BackgroundColor = "#9DD5DD";
            // Border(2f, "#32BDD2") carries border: 2px solid #32BDD2 from the CssBody.
            view.Css.Border = new Border(2f, "#32BDD2");

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Dark look for cards, used when some ancestor carries the CSS class dark-mode.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:17", ".dark-mode WordListCard")]
    [CssBody(@"background: #333333; border: 1px solid #191919;")]
    internal class DarkModeWordListCardCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Only the ancestor's class is tested here; Apply then casts the view to WordListCard.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((WordListCard)untypedView);
            view.Css.BackgroundColor = "#333333";
            view.Css.Border = new Border(1f, "#191919");

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same dark look as the dark-mode rule, but triggered by an ancestor Page in the dark
    /// pseudo-state. Both selectors share one CssBody.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:17", "Page:dark WordListCard")]
    [CssBody(@"background: #333333; border: 1px solid #191919;")]
    internal class PageDarkWordListCardCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                // The Page must carry dark itself. Any other ancestor with that state is passed
                // over.
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((WordListCard)untypedView);
            view.Css.BackgroundColor = "#333333";
            view.Css.Border = new Border(1f, "#191919");

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Dark-mode colour for the Uncover segment.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:2", ".dark-mode WordListCard #ProgressRow Canvas#Uncover")]
    [CssBody(@"background: #4E4F54;")]
    internal class DarkModeWordListCardProgressRowCanvasUncoverCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            if (!(view is Canvas) || view.Id != "Uncover") return false;
            view = CssEngine.FindParentById(view, "ProgressRow");
            if (view == null) return false;
            view = CssEngine.FindParentByType<WordListCard>(view);
            if (view == null) return false;
            // The class search starts from the card found above. A dark-mode class placed between
            // the card and the row therefore does not count; it must enclose the card.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((Canvas)untypedView);
            view.Css.BackgroundColor = "#4E4F54";

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page:dark counterpart of the dark-mode Uncover rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:2", "Page:dark WordListCard #ProgressRow Canvas#Uncover")]
    [CssBody(@"background: #4E4F54;")]
    internal class PageDarkWordListCardProgressRowCanvasUncoverCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            if (!(view is Canvas) || view.Id != "Uncover") return false;
            view = CssEngine.FindParentById(view, "ProgressRow");
            if (view == null) return false;
            view = CssEngine.FindParentByType<WordListCard>(view);
            if (view == null) return false;
            // The walk starts above the card, so the Page must enclose it. The chain Page(dark) >
            // WordListCard > ProgressRow > Canvas#Uncover matches. The same card under a Page
            // without dark runs out of parents and returns false.
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((Canvas)untypedView);
            view.Css.BackgroundColor = "#4E4F54";

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Active card in dark mode: a darker fill with the same 2 px #32BDD2 border as the light
    /// active rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:21", ".dark-mode WordListCard:active")]
    [CssBody(@"background: #1B525B; border: 2px solid #32BDD2;")]
    internal class DarkModeWordListCardActiveCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The active state is checked on the view itself before the ancestor class search
            // runs.
            if (!(view is WordListCard) || !(view.PseudoCssState.ContainsWholeWord("active", true))) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((WordListCard)untypedView);
            view.Css.BackgroundColor = "#1B525B";
            view.Css.Border = new Border(2f, "#32BDD2");

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page:dark counterpart of the dark-mode active rule, with the same colours.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:21", "Page:dark WordListCard:active")]
    [CssBody(@"background: #1B525B; border: 2px solid #32BDD2;")]
    internal class PageDarkWordListCardActiveCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Both the card's own state and a dark Page above it must hold; the Page walk begins
            // at the card's parent.
            if (!(view is WordListCard) || !(view.PseudoCssState.ContainsWholeWord("active", true))) return false;
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((WordListCard)untypedView);
            view.Css.BackgroundColor = "#1B525B";
            view.Css.Border = new Border(2f, "#32BDD2");

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Base style for SubjectLikeCard: no border, a white background and 3 px corners.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:22", "SubjectLikeCard")]
    [CssBody(@"border: none; background: #fff; border-radius: 3px;")]
    internal class SubjectLikeCardCssRule : CssRule
    {
        /// <summary>
        /// Matches returns true for any view, since the selector names no ancestor. Apply then
        /// casts whatever view it receives to SubjectLikeCard.
        /// </summary>
        public override bool Matches(Zebble.View view) => true;

        public override Task Apply(View untypedView)
        {
            var view = ((SubjectLikeCard)untypedView);
            // (Border)0 is the conversion used here for border: none.
            view.Css.Border = (Border)0;
            view.Css.BackgroundColor = "#fff";
            view.Css.BorderRadius = 3f;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// 8 px margin and 2 px corners for views below a SubjectLikeCard.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:23", "SubjectLikeCard #ImageView")]
    [CssBody(@"margin: 8px; border-radius: 2px;")]
    internal class SubjectLikeCardImageViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<SubjectLikeCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Only the first argument is set, mirroring the single-value margin: 8px.
            view.Css.Margin(8, null, null, null, null, null, null);
            view.Css.BorderRadius = 2f;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// A fixed 40×40 LikeIcon with side margins and a top margin that centres it vertically in its
    /// parent.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:24", "SubjectLikeCard #LikeIcon")]
    [CssBody(@"margin-left: 2px; margin-right: 15px; height: 40px; width: 40px; margin-top: calc(""view.Parent.Height,view.Height,(ph,vh)=>(ph-vh)/2"");")]
    internal class SubjectLikeCardLikeIconCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Matches only succeeds when the view has a SubjectLikeCard ancestor, so a matched
            // view has a parent for Apply to read.
            view = CssEngine.FindParentByType<SubjectLikeCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 40;
            view.Css.Width = 40;
            view.Css.Margin.Left = 2;
            view.Css.Margin.Right = 15;
            // The binding takes the parent's height and the icon's height and computes (ph - vh) /
            // 2 from them. For example, a 60 px parent and the 40 px icon give a 10 px top margin.
            // A parent shorter than 40 px makes the result negative.
            view.Css.Margin.Top = new Length.BindingLengthRequest(
    view.Parent.Height,
    view.Height, (ph, vh) => (ph - vh) / 2f
);

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Vertical padding for the Titles block: 8 px above and 13 px below.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:2", "SubjectLikeCard #Titles")]
    [CssBody(@"padding-top: 8px; padding-bottom: 13px;")]
    internal class SubjectLikeCardTitlesCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<SubjectLikeCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Padding.Top = 8;
            view.Css.Padding.Bottom = 13;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Left-aligns the Subtitle TextView inside the Titles block of a SubjectLikeCard.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/HandBookModal.scss:28", "SubjectLikeCard #Titles TextView#Subtitle")]
    [CssBody(@"text-align: left;")]
    internal class SubjectLikeCardTitlesTextViewSubtitleCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            if (!(view is TextView) || view.Id != "Subtitle") return false;
            // The Subtitle must be below Titles, and Titles below the card. Each search starts
            // from the ancestor found by the step before.
            view = CssEngine.FindParentById(view, "Titles");
            if (view == null) return false;
            view = CssEngine.FindParentByType<SubjectLikeCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((TextView)untypedView);
            view.Css.TextAlignment = Alignment.Left;

            return Task.CompletedTask;
        }
    }
}
