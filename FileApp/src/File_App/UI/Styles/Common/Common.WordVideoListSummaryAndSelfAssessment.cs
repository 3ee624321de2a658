/*
 * Styles several pages (a word video list summary, a self-assessment screen, its result, a
 * best-word screen and a goal-setting reminder), with one CssRule class for each rule block of
 * Styles\Common.css named in its CssSelector attribute. Each class has a Matches method that walks
 * up from the view to confirm that the ancestors the selector requires exist. Its Apply method
 * writes the declared values onto that view's Css object and returns an already completed task.
 * The classes share no state and touch only the view passed to them. Two selectors occur twice
 * with different bodies, so their two classes each add their own properties.
 */
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// The CssSelector attribute pairs the source stylesheet with the full selector, and CssBody
    /// keeps the raw declarations; Apply below is the typed form of that body, so a change to the
    /// body text alone does not alter what is applied.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "WordVideoListSummary .icon")]
    [CssBody(@"width: 100px; height: 150px; margin-bottom: 20px; background-position: center; border-radius: 10px;")]
    class WordVideoListSummaryIconCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Only the ancestor part of the selector is checked here; the rightmost ".icon" part is
        /// not tested in this method.
        /// </summary>
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                // The parameter is reused as a cursor, so after this line it holds the found page
                // rather than the view being styled.
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view);
                // A null result means no WordVideoListSummary page sits above the view, so the
                // rule does not apply.
                if (view == null) return false;
            } // End of descendant selector check.
            // Reaching here means every required ancestor was found.
            return true;
        }
        /// <summary>
        /// Apply runs synchronously; the completed task only satisfies the asynchronous signature.
        /// </summary>
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Height = 150;
            view.Css.Width = 100;
            view.Css.Margin.Bottom = 20;
            // CSS "background-position: center" maps to the Middle alignment of the background
            // image.
            view.Css.BackgroundImageAlignment = Alignment.Middle;
            view.Css.Border.Radius = 10f;
            // No asynchronous work happens, so an already completed task is returned instead of
            // allocating a new one.
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector ".icon".

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "WordVideoListSummary #TextContainer")]
    [CssBody(@"width: 100%; height: 30px; margin-top: 26px;")]
    class WordVideoListSummaryTextContainerCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Same ancestor check as the icon rule: only the WordVideoListSummary page is required
        /// above the view, and the "#TextContainer" part is not tested here.
        /// </summary>
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Height = 30;
            // A percentage width is relative to the parent, so 100% fills the width of whatever
            // holds the text container.
            view.Css.Width = 100.Percent();
            view.Css.Margin.Top = 26;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "#TextContainer".

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "WordVideoListSummary #TextContainer TextView")]
    [CssBody(@"width: 50%; font-size: 18px;")]
    class WordVideoListSummaryTextContainerTextViewCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The selector has two ancestor levels, checked right to left: first the nearest
        /// "TextContainer", then the page above that container.
        /// </summary>
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                // Looks up an ancestor with the id "TextContainer"; a TextView outside that
                // container fails here even when it is on the right page.
                view = global::Zebble.Services.CssEngine.FindParentById(view, "TextContainer");
                if (view == null) return false;
                // The search starts from the found container, not from the original view, so the
                // page must enclose the container and not just the view.
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        /// <summary>
        /// The parameter is named untypedView because the rule targets the TextView type and needs
        /// its typed form.
        /// </summary>
        public override global::System.Threading.Tasks.Task Apply(View untypedView)
        {
            // Relies on the matched view being a TextView; for any other type "as" yields null and
            // the next line would throw.
            var view = untypedView as TextView;
            // Two TextViews at 50% each fill the container's width together, e.g. two labels side
            // by side.
            view.Css.Width = 50.Percent();
            view.Css.Font.Size = 18f;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "TextView".

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "WordVideoListSummary #TextContainer .green-text")]
    [CssBody(@"color: #00d49c; text-align: left;")]
    class WordVideoListSummaryTextContainerGreenTextCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Uses the same two-level check as the TextView rule: the "TextContainer" ancestor first,
        /// then the WordVideoListSummary page above it.
        /// </summary>
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentById(view, "TextContainer");
                if (view == null) return false;
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        /// <summary>
        /// Green text is left-aligned and red text right-aligned, which puts them at opposite ends
        /// of the container.
        /// </summary>
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.TextColor = "#00d49c";
            // The green value #00d49c is also used by the known bar and the known box wrapper
            // below, so changing it here alone breaks that match.
            view.Css.TextAlignment = Alignment.Left;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector ".green-text".

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "WordVideoListSummary #TextContainer .red-text")]
    [CssBody(@"color: #ff005c; text-align: right;")]
    class WordVideoListSummaryTextContainerRedTextCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Same ancestor chain as the green-text rule; only the class on the view itself differs,
        /// and that class is not tested here.
        /// </summary>
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentById(view, "TextContainer");
                if (view == null) return false;
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            // The red value #ff005c recurs in the unknown bar, the start button and the unknown
            // box wrapper.
            view.Css.TextColor = "#ff005c";
            view.Css.TextAlignment = Alignment.Right;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector ".red-text".

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "WordVideoListSummary #Graph")]
    [CssBody(@"height: 30px; margin-bottom: 35px;")]
    class WordVideoListSummaryGraphCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The "#Graph" part is not tested here; only the WordVideoListSummary ancestor is
        /// required.
        /// </summary>
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        /// <summary>
        /// The graph height of 30 equals the bar height set in the ".bar" rule below.
        /// </summary>
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Height = 30;
            view.Css.Margin.Bottom = 35;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "#Graph".

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "WordVideoListSummary #Graph .bar")]
    [CssBody(@"width: 20%; height: 30px;")]
    class WordVideoListSummaryGraphBarCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Bars must sit inside an ancestor with the id "Graph", which in turn must sit inside the
        /// page; the search is right to left, as in the text container rules.
        /// </summary>
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentById(view, "Graph");
                if (view == null) return false;
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        /// <summary>
        /// Only size is set here; the colour of each bar comes from the id-specific rules that
        /// follow.
        /// </summary>
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Height = 30;
            // At 20% each, five bars would fill the graph's width, and three bars fill 60% of it.
            view.Css.Width = 20.Percent();
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector ".bar".

    /// <summary>
    /// The CssSelector here has three levels, but Matches checks only the two ancestors, Graph and
    /// the page; the bar's own id is not tested.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "WordVideoListSummary #Graph #KnownBar")]
    [CssBody(@"background: #00d49c;")]
    class WordVideoListSummaryGraphKnownBarCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentById(view, "Graph");
                if (view == null) return false;
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            // The known bar takes the same green as the green text and the known box wrapper.
            view.Css.BackgroundColor = "#00d49c";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "#KnownBar".

    /// <summary>
    /// Uses the same ancestor check as the known bar; only the colour written by Apply differs.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "WordVideoListSummary #Graph #UncoverBar")]
    [CssBody(@"background: #505050;")]
    class WordVideoListSummaryGraphUncoverBarCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentById(view, "Graph");
                if (view == null) return false;
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            // #505050 is shared with the ".uncoverBtn" rule, pairing the uncover bar with its
            // button.
            view.Css.BackgroundColor = "#505050";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "#UncoverBar".

    /// <summary>
    /// Same Graph-then-page check as the other two bar rules.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "WordVideoListSummary #Graph #UnknownBar")]
    [CssBody(@"background: #ff005c;")]
    class WordVideoListSummaryGraphUnknownBarCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentById(view, "Graph");
                if (view == null) return false;
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            // The unknown bar shares #ff005c with the red text and the start button.
            view.Css.BackgroundColor = "#ff005c";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "#UnknownBar".

    /// <summary>
    /// This type selector is scoped to the WordVideoListSummary page, so the goal-setting
    /// reminder's PrimaryButton rule at the end does not conflict with it.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "WordVideoListSummary PrimaryButton")]
    [CssBody(@"width: 100%; border-radius: 5px;")]
    class WordVideoListSummaryPrimaryButtonCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        /// <summary>
        /// The typed cast below needs the matched view to be a PrimaryButton.
        /// </summary>
        public override global::System.Threading.Tasks.Task Apply(View untypedView)
        {
            // If the view is not a PrimaryButton, "as" returns null and the next line would throw.
            var view = untypedView as PrimaryButton;
            view.Css.Width = 100.Percent();
            view.Css.Border.Radius = 5f;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "PrimaryButton".

    /// <summary>
    /// The ".startBtn" class is not tested in Matches; only the page ancestor is required.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "WordVideoListSummary .startBtn")]
    [CssBody(@"background: #ff005c;")]
    class WordVideoListSummaryStartBtnCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            // Only the background colour is set; width and radius come from the PrimaryButton rule
            // when the view is a PrimaryButton.
            view.Css.BackgroundColor = "#ff005c";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector ".startBtn".

    /// <summary>
    /// Same page-only ancestor check as the start button rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "WordVideoListSummary .uncoverBtn")]
    [CssBody(@"background: #505050;")]
    class WordVideoListSummaryUncoverBtnCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            // The uncover button shares #505050 with the uncover bar in the graph.
            view.Css.BackgroundColor = "#505050";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector ".uncoverBtn".

    /// <summary>
    /// The SelfAssessment rules check only that the SelfAssessment page is an ancestor.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "SelfAssessment #UnknownBox")]
    [CssBody(@"height: 120px; text-align: left; vertical-align: top; font-size: 18px; padding-left: 15px; padding-top: 15px; color: white;")]
    class SelfAssessmentUnknownBoxCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                // Checks for the SelfAssessment page type instead of WordVideoListSummary; every
                // other step is the same.
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelfAssessment>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Height = 120;
            view.Css.Font.Size = 18f;
            view.Css.Padding.Left = 15;
            view.Css.Padding.Top = 15;
            // "text-align: left" and "vertical-align: top" are both expressed by the single
            // TopLeft value.
            view.Css.TextAlignment = Alignment.TopLeft;
            view.Css.TextAlignment = Alignment.TopLeft;
            // White text is also set by a second "#KnownBox" rule further down; both rules write
            // the same value.
            view.Css.TextColor = Colors.White;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "#UnknownBox".

    /// <summary>
    /// Same body as "#UnknownBox", so the two boxes look the same unless other rules tell them
    /// apart.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "SelfAssessment #KnownBox")]
    [CssBody(@"height: 120px; text-align: left; vertical-align: top; font-size: 18px; padding-left: 15px; padding-top: 15px; color: white;")]
    class SelfAssessmentKnownBoxCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelfAssessment>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Height = 120;
            view.Css.Font.Size = 18f;
            view.Css.Padding.Left = 15;
            view.Css.Padding.Top = 15;
            // TopLeft covers both the horizontal left and the vertical top declarations of the
            // body.
            view.Css.TextAlignment = Alignment.TopLeft;
            view.Css.TextAlignment = Alignment.TopLeft;
            view.Css.TextColor = Colors.White;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "#KnownBox".

    /// <summary>
    /// This is the first of two rules for "#KnownBoxWrapper"; this one sets layout, and the second
    /// sets colour and image.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "SelfAssessment #KnownBoxWrapper")]
    [CssBody(@"background-position: right; margin: 15px; border-radius: 8px;")]
    class SelfAssessmentKnownBoxWrapperCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelfAssessment>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            // "margin: 15px" with a single value gives all four sides 15.
            view.Css.Margin(15f);
            // The image sits on the right edge; the image path itself is set by the second
            // "#KnownBoxWrapper" rule.
            view.Css.BackgroundImageAlignment = Alignment.Right;
            view.Css.Border.Radius = 8f;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "#KnownBoxWrapper".

    /// <summary>
    /// Layout half of the unknown wrapper styling, matching the known wrapper's values.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "SelfAssessment #UnknownBoxWrapper")]
    [CssBody(@"background-position: right; margin: 15px; border-radius: 8px;")]
    class SelfAssessmentUnknownBoxWrapperCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelfAssessment>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            // A margin of 15 on every side, the same as the known wrapper.
            view.Css.Margin(15f);
            view.Css.BackgroundImageAlignment = Alignment.Right;
            view.Css.Border.Radius = 8f;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "#UnknownBoxWrapper".

    /// <summary>
    /// Second rule for "#KnownBoxWrapper"; the _1 suffix keeps its class name distinct from the
    /// first rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "SelfAssessment #KnownBoxWrapper")]
    [CssBody(@"background-color: #00d49c; background-image: url(images/already-knew.png);")]
    class SelfAssessmentKnownBoxWrapper_1CssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelfAssessment>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            // Sets only colour and image, so none of the layout values from the first wrapper rule
            // are overwritten.
            view.Css.BackgroundColor = "#00d49c";
            // The image is placed by the right alignment set in the first wrapper rule.
            view.Css.BackgroundImagePath = "images/already-knew.png";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "#KnownBoxWrapper".

    /// <summary>
    /// Second rule for "#UnknownBoxWrapper", carrying its colour and image.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "SelfAssessment #UnknownBoxWrapper")]
    [CssBody(@"background-color: #ff005c; background-image: url(images/should-learn.png);")]
    class SelfAssessmentUnknownBoxWrapper_1CssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelfAssessment>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            // The red value matches the unknown bar and the red text of the summary page.
            view.Css.BackgroundColor = "#ff005c";
            view.Css.BackgroundImagePath = "images/should-learn.png";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "#UnknownBoxWrapper".

    /// <summary>
    /// A second rule for "#KnownBox" that repeats the white text colour already set by the first
    /// one.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "SelfAssessment #KnownBox")]
    [CssBody(@"color: white;")]
    class SelfAssessmentKnownBox_1CssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelfAssessment>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            // Writing the same value again leaves the result unchanged, whichever of the two rules
            // runs last.
            view.Css.TextColor = Colors.White;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "#KnownBox".

    /// <summary>
    /// Scoped to the SelfAssessment page; the AssessmentCard type is not tested in Matches.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "SelfAssessment AssessmentCard")]
    [CssBody(@"position: absolute; height: 90px; width: 180px; font-size: 20px; border: 1px solid #909090; border-radius: 12px; text-align: center;")]
    class SelfAssessmentAssessmentCardCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelfAssessment>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View untypedView)
        {
            // The card type comes from the UI.Modules namespace; a non-AssessmentCard view yields
            // null and the next line would throw.
            var view = untypedView as global::UI.Modules.AssessmentCard;
            view.Css.Height = 90;
            view.Css.Width = 180;
            view.Css.Font.Size = 20f;
            // "position: absolute" becomes the Absolute flag, so the card's placement is set apart
            // from normal flow.
            view.Css.Absolute = true;
            // Assigning a new Border sets the width of 1 and the colour #909090 together.
            view.Css.Border = new Border(1f, "#909090");
            // The radius is set after the new Border is assigned so that it lands on that object
            // and is not replaced.
            view.Css.Border.Radius = 12f;
            view.Css.TextAlignment = Alignment.Middle;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "AssessmentCard".

    /// <summary>
    /// Scoped to the SelfAssessmentResult page; the id is not tested here.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "SelfAssessmentResult #EstimationTextView")]
    [CssBody(@"font-size: 32px;")]
    class SelfAssessmentResultEstimationTextViewCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                // A view found only under other pages fails this check.
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelfAssessmentResult>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Font.Size = 32f;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "#EstimationTextView".

    /// <summary>
    /// A type selector, so within the result page it covers VideoPlayer views.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "SelfAssessmentResult VideoPlayer")]
    [CssBody(@"height: 200px; margin: 20px 0;")]
    class SelfAssessmentResultVideoPlayerCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelfAssessmentResult>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View untypedView)
        {
            // The full Zebble.VideoPlayer type is used for the cast; another type gives null and
            // the next line would throw.
            var view = untypedView as global::Zebble.VideoPlayer;
            view.Css.Height = 200;
            // The local named NulL holds null so it can fill the first position of the Margin
            // call.
            float? NulL = null; float? top = 20f;
            // In CSS, "margin: 20px 0" means 20 for top and bottom and 0 for left and right; the
            // call passes null, 0 and 20 in that order.
            view.Css.Margin(NulL, 0f, top);
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "VideoPlayer".

    /// <summary>
    /// Three levels, checked from the view outward: a Zebble.Container ancestor, then the
    /// SelfAssessmentBestWord page above it.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "SelfAssessmentBestWord Container .subtitle")]
    [CssBody(@"font-size: 24px; margin-top: 10px;")]
    class SelfAssessmentBestWordContainerSubtitleCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                // "Container" in the selector is a type name, so this finds the nearest
                // Zebble.Container ancestor rather than an id or class.
                view = global::Zebble.Services.CssEngine.FindParentByType<Zebble.Container>(view);
                if (view == null) return false;
                // Searching from the container makes sure the page encloses the container and not
                // just the view.
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelfAssessmentBestWord>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Font.Size = 24f;
            view.Css.Margin.Top = 10;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector ".subtitle".

    /// <summary>
    /// Uses the same Container-then-page chain as the subtitle rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "SelfAssessmentBestWord Container SpannableTextView")]
    [CssBody(@"font-size: 18px;")]
    class SelfAssessmentBestWordContainerSpannableTextViewCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                // The nearest Container ancestor is found first; a view with no Container above it
                // fails even on this page.
                view = global::Zebble.Services.CssEngine.FindParentByType<Zebble.Container>(view);
                if (view == null) return false;
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelfAssessmentBestWord>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View untypedView)
        {
            (untypedView as SpannableTextView).Css.Font.Size = 18f;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "SpannableTextView".

    /// <summary>
    /// The "#Rank" id is not tested here; only the Container and page ancestors are required.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "SelfAssessmentBestWord Container #Rank")]
    [CssBody(@"margin-top: 20px; color: #888;")]
    class SelfAssessmentBestWordContainerRankCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentByType<Zebble.Container>(view);
                if (view == null) return false;
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelfAssessmentBestWord>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Margin.Top = 20;
            // The three-digit "#888" is passed as written, the short form of a grey.
            view.Css.TextColor = "#888";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "#Rank".

    /// <summary>
    /// Same styling as the VideoPlayer rule on SelfAssessmentResult, but it needs the Container and
    /// SelfAssessmentBestWord ancestors.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "SelfAssessmentBestWord Container VideoPlayer")]
    [CssBody(@"height: 200px; margin: 20px 0;")]
    class SelfAssessmentBestWordContainerVideoPlayerCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                view = global::Zebble.Services.CssEngine.FindParentByType<Zebble.Container>(view);
                if (view == null) return false;
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SelfAssessmentBestWord>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = untypedView as global::Zebble.VideoPlayer;
            view.Css.Height = 200;
            // As on the result page, null fills the first argument and 0 and 20 carry the "20px 0"
            // shorthand.
            float? NulL = null; float? top = 20f;
            view.Css.Margin(NulL, 0f, top);
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "VideoPlayer".

    /// <summary>
    /// A PrimaryButton on the GoalSettingReminder page gets a grey background at 40% width, unlike
    /// the summary page's full-width buttons.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "GoalSettingReminder PrimaryButton")]
    [CssBody(@"background: #bbb; width: 40%;")]
    class GoalSettingReminderPrimaryButtonCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Check for descendant selector...
            {
                // Only the GoalSettingReminder page is required as an ancestor, so these values
                // never reach buttons on the summary page.
                view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.GoalSettingReminder>(view);
                if (view == null) return false;
            } // End of descendant selector check.
            return true;
        }
        public override global::System.Threading.Tasks.Task Apply(View untypedView)
        {
            // Needs a PrimaryButton; for other view types "as" returns null and the next line
            // would throw.
            var view = untypedView as PrimaryButton;
            view.Css.Width = 40.Percent();
            view.Css.BackgroundColor = "#bbb";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    } // End of CSS rule for selector "PrimaryButton".
}
