/*
 * Styles the SubjectLikeCard and LoadingSubjectLikeCard modules: card backgrounds, title and
 * subtitle text, the progress row and its colored segments, and the placeholder blocks of the
 * loading card. Each class pairs one selector string with the property values in its CssBody
 * attribute. Most Matches methods climb the view's parent chain, looking for the ancestors the
 * selector names from nearest to farthest, and return false as soon as one is missing. Apply then
 * writes the values onto view.Css and returns Task.CompletedTask. The SubjectLikeCard Title
 * selector is split over two rules that set different properties, and each dark style comes as a
 * pair: one keyed on a dark-mode CSS class ancestor, one on a Page ancestor in the dark pseudo
 * state.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Left-aligns a card's Title; it shares its selector with the next rule, which sets the font,
    /// and both Matches bodies are identical, so a title matched by one is matched by the other.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/HandBookModal.scss:28", @"SubjectLikeCard #Titles TextView#Title")]
    [CssBody(@"text-align: left;")]
    class SubjectLikeCardTitlesTextViewTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The type and Id test runs first, so views that are not the Title TextView leave
            // before any parent walk.
            if (!(view is TextView) || view.Id != "Title") return false;
            // The search goes upward from the title: first a Titles ancestor, then a
            // SubjectLikeCard above that ancestor, so a Titles container outside any card does not
            // match.
            view = CssEngine.FindParentById(view, "Titles");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.SubjectLikeCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Matches has already required a TextView, so this cast holds for matched views; on
            // any other view it throws InvalidCastException.
            var view = ((TextView)untypedView);
            view.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets the Title's font size and face, taken from the CssBody; its matching chain repeats the
    /// rule above.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/HandBookModal.scss:29", @"SubjectLikeCard #Titles TextView#Title")]
    [CssBody(@"font-size: 16px; font-family: ""Poppins-SemiBold.otf#Poppins"";")]
    class SubjectLikeCardTitlesTextViewTitle_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is TextView) || view.Id != "Title") return false;
            view = CssEngine.FindParentById(view, "Titles");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.SubjectLikeCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((TextView)untypedView);
            // The 16px of the CssBody becomes the float 16f, and the font name keeps the
            // file#family form of the CssBody string.
            view.Css.Font.Size = 16f;
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets the subtitle's size, face and the 5 top margin given in the CssBody.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/HandBookModal.scss:30", @"SubjectLikeCard #Titles #Subtitle")]
    [CssBody(@"margin-top: 5px; font-size: 11px; font-family: ""Poppins-Light.otf#Poppins"";")]
    class SubjectLikeCardTitlesSubtitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the ancestor chain is tested here (Titles, then a SubjectLikeCard above it);
            // the view's own Id and type are not checked.
            view = CssEngine.FindParentById(view, "Titles");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.SubjectLikeCard>(view);
            if (view == null) return false;
            return true;
        }

        /// <summary>
        /// Apply works on the untyped View because Font and Margin are Css members every view has,
        /// so no cast is needed.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.Font.Size = 11f;
            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            view.Css.Margin.Top = 5;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Shapes the ProgressRow strip: 7 high, corner radius 2, container width and the margins of
    /// the CssBody.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/HandBookModal.scss:2", @"SubjectLikeCard #Titles #ProgressRow")]
    [CssBody(@"height: 7px; border-radius: 2px; width: calc(""Container""); margin: 10px 80px 0px 0px;")]
    class SubjectLikeCardTitlesProgressRowCssRule : CssRule
    {
        /// <summary>
        /// As with the subtitle rule, Matches requires only a Titles ancestor inside a
        /// SubjectLikeCard.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Titles");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.SubjectLikeCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 7;
            // Length.AutoStrategy.Container is the C# counterpart of calc("Container") in the
            // CssBody.
            view.Css.Width = Length.AutoStrategy.Container;
            // The four numbers are the CssBody shorthand 10px 80px 0px 0px in its top, right,
            // bottom, left order: 10 above and 80 on the right, nothing below or on the left.
            view.Css.Margin(null, null, null, 10, 80, 0, 0);
            view.Css.BorderRadius = 2;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives each Canvas in the progress row the Container height strategy, matching
    /// calc("Container") in the CssBody.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/HandBookModal.scss:33", @"SubjectLikeCard #Titles #ProgressRow Canvas")]
    [CssBody(@"height: calc(""Container"");")]
    class SubjectLikeCardTitlesProgressRowCanvasCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Three ancestors are needed, each searched from the one before: ProgressRow, then
            // Titles above it, then a SubjectLikeCard above that; the view's own type is not
            // tested.
            view = CssEngine.FindParentById(view, "ProgressRow");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Titles");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.SubjectLikeCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Apply expects a Zebble.Canvas and throws InvalidCastException for any other view.
            var view = ((Zebble.Canvas)untypedView);
            view.Css.Height = Length.AutoStrategy.Container;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Colors the Known segment of the progress row.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/HandBookModal.scss:2", @"SubjectLikeCard #Titles #ProgressRow Canvas#Known")]
    [CssBody(@"background: #32BDD2;")]
    class SubjectLikeCardTitlesProgressRowCanvasKnownCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Unlike the general Canvas rule, the view must itself be a Canvas with Id Known
            // before the ProgressRow, Titles and SubjectLikeCard ancestors are sought.
            if (!(view is Canvas) || view.Id != "Known") return false;
            view = CssEngine.FindParentById(view, "ProgressRow");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Titles");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.SubjectLikeCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((Zebble.Canvas)untypedView);
            view.Css.BackgroundColor = "#32BDD2";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Colors the ToLearn segment; the checks are those of the Known rule with Id ToLearn.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/HandBookModal.scss:40", @"SubjectLikeCard #Titles #ProgressRow Canvas#ToLearn")]
    [CssBody(@"background: #AE24F6;")]
    class SubjectLikeCardTitlesProgressRowCanvasToLearnCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is Canvas) || view.Id != "ToLearn") return false;
            view = CssEngine.FindParentById(view, "ProgressRow");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Titles");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.SubjectLikeCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((Zebble.Canvas)untypedView);
            view.Css.BackgroundColor = "#AE24F6";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Colors the Uncover segment; the checks are those of the Known rule with Id Uncover.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/HandBookModal.scss:2", @"SubjectLikeCard #Titles #ProgressRow Canvas#Uncover")]
    [CssBody(@"background: #D9DDED;")]
    class SubjectLikeCardTitlesProgressRowCanvasUncoverCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is Canvas) || view.Id != "Uncover") return false;
            view = CssEngine.FindParentById(view, "ProgressRow");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Titles");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.SubjectLikeCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((Zebble.Canvas)untypedView);
            view.Css.BackgroundColor = "#D9DDED";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives the loading placeholder card its light background, radius 3, no border and a 5 bottom
    /// margin.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/HandBookModal.scss:44", @"LoadingSubjectLikeCard")]
    [CssBody(@"border: none; background: #fff; border-radius: 3px; margin-bottom: 5px;")]
    class LoadingSubjectLikeCardCssRule : CssRule
    {
        /// <summary>
        /// Every view is accepted here, so the only type restriction is the cast in Apply.
        /// </summary>
        public override bool Matches(View view)
        {
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Throws InvalidCastException when the view is not a LoadingSubjectLikeCard.
            var view = ((global::UI.Modules.LoadingSubjectLikeCard)untypedView);
            view.Css.Margin.Bottom = 5;
            // Border 0 carries the border: none of the CssBody.
            view.Css.Border = 0;
            view.Css.BackgroundColor = "#fff";
            view.Css.BorderRadius = 3f;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Draws the placeholder image block with an 8 margin, radius 2 and a gray fill.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/HandBookModal.scss:45", @"LoadingSubjectLikeCard #ImageView")]
    [CssBody(@"margin: 8px; border-radius: 2px; background-color: #EFF2F8;")]
    class LoadingSubjectLikeCardImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Matches needs only a LoadingSubjectLikeCard ancestor; the ImageView Id named in the
            // selector is not tested.
            view = CssEngine.FindParentByType<global::UI.Modules.LoadingSubjectLikeCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Margin(8) mirrors the one-value shorthand margin: 8px of the CssBody.
            view.Css.Margin(8);
            view.Css.BorderRadius = 2;
            view.Css.BackgroundColor = "#EFF2F8";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sizes the placeholder LikeIcon at 40 by 40 and centers it vertically in its parent.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/HandBookModal.scss:46", @"LoadingSubjectLikeCard #LikeIcon")]
    [CssBody(@"margin-left: 2px; margin-right: 15px; height: 40px; width: 40px; margin-top: calc(""view.Parent.Height,view.Height,(ph,vh)=>(ph-vh)/2"");")]
    class LoadingSubjectLikeCardLikeIconCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only a LoadingSubjectLikeCard ancestor is required; the LikeIcon Id is not tested.
            view = CssEngine.FindParentByType<global::UI.Modules.LoadingSubjectLikeCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 40;
            view.Css.Width = 40;
            view.Css.Margin.Left = 2;
            view.Css.Margin.Right = 15;
            // The top margin is (ph - vh) / 2 from the parent's and the icon's heights: a 60-high
            // parent and a 40-high icon give (60 - 40) / 2 = 10. view.Parent is read here; a
            // matched view has one, since Matches found a LoadingSubjectLikeCard above it.
            view.Css.Margin.Top = new Zebble.Length.BindingLengthRequest(view.Parent.Height, view.Height, (ph,vh) => (ph-vh)/2);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Moves the loading card's Titles block down with a 7 top padding.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/HandBookModal.scss:47", @"LoadingSubjectLikeCard #Titles")]
    [CssBody(@"padding-top: 7px;")]
    class LoadingSubjectLikeCardTitlesCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Any view under a LoadingSubjectLikeCard passes; the Titles Id is not tested.
            view = CssEngine.FindParentByType<global::UI.Modules.LoadingSubjectLikeCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Padding.Top = 7;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Draws a gray 104 by 17 bar where the loading card's title text sits.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"LoadingSubjectLikeCard #Titles TextView#Title")]
    [CssBody(@"height: 17px; width: 104px; background-color: #EFF2F8;")]
    class LoadingSubjectLikeCardTitlesTextViewTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same chain as the SubjectLikeCard title rules (Title TextView, Titles, card), but
            // the outer type is LoadingSubjectLikeCard.
            if (!(view is TextView) || view.Id != "Title") return false;
            view = CssEngine.FindParentById(view, "Titles");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.LoadingSubjectLikeCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((TextView)untypedView);
            view.Css.Height = 17;
            view.Css.Width = 104;
            view.Css.BackgroundColor = "#EFF2F8";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Draws a smaller gray bar, 78 by 12, 5 below the title bar, in place of the subtitle.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/HandBookModal.scss:54", @"LoadingSubjectLikeCard #Titles TextView#Subtitle")]
    [CssBody(@"height: 12px; width: 78px; margin-top: 5px; background-color: #EFF2F8;")]
    class LoadingSubjectLikeCardTitlesTextViewSubtitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Requires a TextView with Id Subtitle, then the Titles and LoadingSubjectLikeCard
            // ancestors.
            if (!(view is TextView) || view.Id != "Subtitle") return false;
            view = CssEngine.FindParentById(view, "Titles");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.LoadingSubjectLikeCard>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((TextView)untypedView);
            view.Css.Height = 12;
            view.Css.Width = 78;
            view.Css.Margin.Top = 5;
            view.Css.BackgroundColor = "#EFF2F8";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Darkens the SubjectLikeCard background when an ancestor carries the dark-mode class.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/HandBookModal.scss:55", @".dark-mode SubjectLikeCard")]
    [CssBody(@"background-color: #333333;")]
    class DarkModeSubjectLikeCardCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the dark-mode ancestor is tested; the SubjectLikeCard type in the selector
            // rests on the cast in Apply, which throws InvalidCastException for other views.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((global::UI.Modules.SubjectLikeCard)untypedView);
            view.Css.BackgroundColor = "#333333";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives the same dark card background when an ancestor Page is in the dark pseudo state.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/HandBookModal.scss:55", @"Page:dark SubjectLikeCard")]
    [CssBody(@"background-color: #333333;")]
    class PageDarkSubjectLikeCardCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The walk starts at the parent, so the view itself is never taken as the dark Page.
            view = view.parent;

            while (true)
            {
                if (view == null) return false;
                // A Page without dark in its state does not end the walk, which keeps climbing; a
                // null parent at the top of the tree returns false. As a whole-word test, a state
                // of "dark" stops here, while one holding only "darker" does not.
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((global::UI.Modules.SubjectLikeCard)untypedView);
            view.Css.BackgroundColor = "#333333";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets a darker Uncover color under dark mode; in this selector the subject is a
    /// SubjectLikeCard with Id Uncover.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"#Titles #ProgressRow Canvas .dark-mode SubjectLikeCard#Uncover")]
    [CssBody(@"background: #4E4F54;")]
    class TitlesProgressRowCanvasDarkModeSubjectLikeCardUncoverCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // After the type and Id test, ancestors follow the selector from right to left: a
            // dark-mode element, a Canvas above it, ProgressRow above that and Titles outermost,
            // each search starting where the previous one stopped.
            if (!(view is global::UI.Modules.SubjectLikeCard) || view.Id != "Uncover") return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            view = CssEngine.FindParentByType<Canvas>(view);
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "ProgressRow");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Titles");
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((global::UI.Modules.SubjectLikeCard)untypedView);
            view.Css.BackgroundColor = "#4E4F54";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page:dark counterpart of the rule above, with the same color.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"#Titles #ProgressRow Canvas Page:dark SubjectLikeCard#Uncover")]
    [CssBody(@"background: #4E4F54;")]
    class TitlesProgressRowCanvasPageDarkSubjectLikeCardUncoverCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is global::UI.Modules.SubjectLikeCard) || view.Id != "Uncover") return false;
            // The dark Page walk takes the place of the dark-mode class search; the Canvas,
            // ProgressRow and Titles must then all sit above that Page.
            view = view.parent;

            while (true)
            {
                if (view == null) return false;
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            view = CssEngine.FindParentByType<Canvas>(view);
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "ProgressRow");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Titles");
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((global::UI.Modules.SubjectLikeCard)untypedView);
            view.Css.BackgroundColor = "#4E4F54";
            return Task.CompletedTask;
        }
    }
}

namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Makes a card's Title text white under a dark-mode ancestor.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Settings.scss:47", @".dark-mode SubjectLikeCard TextView#Title")]
    [CssBody(@"color: #fff;")]
    class DarkModeSubjectLikeCardTextViewTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The title must be a TextView with Id Title; the card is sought next, and the
            // dark-mode class search starts from the card, not from the title.
            if (!(view is TextView) || view.Id != "Title") return false;
            view = CssEngine.FindParentByType<global::UI.Modules.SubjectLikeCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((TextView)untypedView);
            view.Css.TextColor = "#fff";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page:dark counterpart: white title text when an ancestor Page is dark.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Settings.scss:47", @"Page:dark SubjectLikeCard TextView#Title")]
    [CssBody(@"color: #fff;")]
    class PageDarkSubjectLikeCardTextViewTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is TextView) || view.Id != "Title") return false;
            view = CssEngine.FindParentByType<global::UI.Modules.SubjectLikeCard>(view);
            if (view == null) return false;
            // The Page walk begins at the card's parent, so only ancestors of the card can be the
            // dark Page.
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
            var view = ((TextView)untypedView);
            view.Css.TextColor = "#fff";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Lightens subtitle text under a dark-mode ancestor.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Settings.scss:50", @".dark-mode SubjectLikeCard #Subtitle")]
    [CssBody(@"color: #BBC1DA;")]
    class DarkModeSubjectLikeCardSubtitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the card and the dark-mode class above it are checked; the Subtitle Id and the
            // view type are not.
            view = CssEngine.FindParentByType<global::UI.Modules.SubjectLikeCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            return true;
        }

        /// <summary>
        /// TextColor is set through the untyped View's Css, so no cast is made.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.TextColor = "#BBC1DA";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page:dark counterpart of the subtitle color.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Settings.scss:50", @"Page:dark SubjectLikeCard #Subtitle")]
    [CssBody(@"color: #BBC1DA;")]
    class PageDarkSubjectLikeCardSubtitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The card must be found first; the dark Page search then climbs from the card's
            // parent.
            view = CssEngine.FindParentByType<global::UI.Modules.SubjectLikeCard>(view);
            if (view == null) return false;
            view = view.parent;

            while (true)
            {
                if (view == null) return false;
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.TextColor = "#BBC1DA";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Darkens the loading card background under a dark-mode ancestor.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Settings.scss:52", @".dark-mode LoadingSubjectLikeCard")]
    [CssBody(@"background-color: #232323;")]
    class DarkModeLoadingSubjectLikeCardCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the class ancestor is tested; the cast in Apply throws InvalidCastException if
            // the view is not a LoadingSubjectLikeCard.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((global::UI.Modules.LoadingSubjectLikeCard)untypedView);
            view.Css.BackgroundColor = "#232323";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page:dark counterpart for the loading card.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Settings.scss:52", @"Page:dark LoadingSubjectLikeCard")]
    [CssBody(@"background-color: #232323;")]
    class PageDarkLoadingSubjectLikeCardCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same parent walk as the other Page:dark rules: the view itself is skipped, and a
            // null parent ends the search with false.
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
            var view = ((global::UI.Modules.LoadingSubjectLikeCard)untypedView);
            view.Css.BackgroundColor = "#232323";
            return Task.CompletedTask;
        }
    }
}
