/*
 * Styles the buttons inside the RangeTypes container of MyProgress. The base rule sets the font,
 * size, spacing, transparent background and #3A1251 text. A button in the "active" pseudo-state
 * swaps these colours, and the button with Id Daily loses its left margin. Every rule needs a
 * RangeTypes ancestor with a MyProgress above it.
 */
using Olive; using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Threading.Tasks; using UI; using Zebble; using Zebble.Services; using static Zebble.__Css;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// MyProgress " #RangeTypes Button"
    /// </summary>
    
    /// <summary>
    /// Target: Menu.scss:140
    /// Original source:
    /// 
    /// Button {
    ///     Font-name: "Poppins-Light.otf#Poppins";
    ///     font-size: 11;
    ///     background: transparent;
    ///     border-radius: 2px;
    ///     margin-left: 5px;
    ///     vertical-align: middle;
    ///     color: #3A1251;
    ///     height: 30px;
    ///     padding: 0;
    ///     
    ///     &:active {
    ///         background: #3A1251;
    ///         color: white;
    ///     }
    /// 
    ///     &#Daily {
    ///         margin-left: 0;
    ///     }
    /// }
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:140", @"MyProgress #RangeTypes Button")]
    [CssBody("font-family: \"Poppins-Light.otf#Poppins\"; font-size: 11px; background: transparent; border-radius: 2px; margin-left: 5px; vertical-align: middle; color: #3A1251; height: 30px; padding: 0;")]
    internal class MyProgressRangeTypesButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The view's own type is not checked; matching rests on the RangeTypes and then the
            // MyProgress ancestor.
            view = CssEngine.FindParentById(view, "RangeTypes");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.MyProgress>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            // The cast requires a Button; any other view type throws InvalidCastException.
            var view = (Zebble.Button)untypedView;
            view.Css.Height = 30;
            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            view.Css.Font.Size = 11;
            // Clears padding on every side, so the label's room comes only from the fixed 30
            // height.
            view.Css.Padding(all: 0);
            view.Css.Margin.Left = 5;
            // With a transparent background only the text shows until the active rule paints
            // #3A1251 behind it.
            view.Css.BackgroundColor = Colors.Transparent;
            // A single number gives a 2px radius to every corner, as the CssBody border-radius
            // shorthand does.
            view.Css.BorderRadius = 2;
            // TextAlignment is set to Middle here.
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.TextColor = (Color)"#3A1251";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// MyProgress " #RangeTypes Button:active"
    /// </summary>
    
    /// <summary>
    /// Target: Menu.scss:140
    /// Original source:
    /// 
    /// Button {
    ///     Font-name: "Poppins-Light.otf#Poppins";
    ///     font-size: 11;
    ///     background: transparent;
    ///     border-radius: 2px;
    ///     margin-left: 5px;
    ///     vertical-align: middle;
    ///     color: #3A1251;
    ///     height: 30px;
    ///     padding: 0;
    ///     
    ///     &:active {
    ///         background: #3A1251;
    ///         color: white;
    ///     }
    /// 
    ///     &#Daily {
    ///         margin-left: 0;
    ///     }
    /// }
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:140", @"MyProgress #RangeTypes Button:active")]
    [CssBody("background: #3A1251; color: #fff;")]
    internal class MyProgressRangeTypesButtonActiveCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Both the type and the "active" state are checked before any ancestor search.
            if (!(view is Zebble.Button)) return false;
            // Whole-word matching means the state must appear as the separate word "active".
            if (!view.PseudoCssState.ContainsWholeWord("active")) return false;
            view = CssEngine.FindParentById(view, "RangeTypes");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.MyProgress>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = (Zebble.Button)untypedView;
            // Uses the base rule's text colour as the background and sets the text to white
            // (#fff), inverting the button's colours.
            view.Css.BackgroundColor = (Color)"#3A1251";
            view.Css.TextColor = (Color)"#fff";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// MyProgress " #RangeTypes Button#Daily"
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"", @"MyProgress #RangeTypes Button#Daily")]
    [CssBody("margin-left: 0;")]
    internal class MyProgressRangeTypesButtonDailyCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Applies only to the Button whose Id is exactly "Daily".
            if (!(view is Zebble.Button)) return false;
            if (view.Id != "Daily") return false;
            view = CssEngine.FindParentById(view, "RangeTypes");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.MyProgress>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = (Zebble.Button)untypedView;
            // Sets the left margin to 0 in place of the 5px the base button rule gives, leaving
            // the other margins as they are.
            view.Css.Margin.Left = 0;
            return Task.CompletedTask;
        }
    }
}
