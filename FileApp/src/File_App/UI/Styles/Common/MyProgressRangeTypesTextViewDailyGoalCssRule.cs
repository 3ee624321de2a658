/*
 * Styles the TextView with Id DailyGoal inside RangeTypes in MyProgress as a 110px-wide,
 * right-aligned, 11px label coloured #755985. The dark-mode rules for the same selector set a
 * white colour.
 */
using Olive; using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Threading.Tasks; using UI; using Zebble; using Zebble.Services; using static Zebble.__Css;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// MyProgress " #RangeTypes TextView#DailyGoal"
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:130", @"MyProgress #RangeTypes TextView#DailyGoal")]
    [CssBody("width: 110px; font-size: 11px; font-family: \"Poppins-Light.otf#Poppins\"; color: #755985; padding: 5px 5px; vertical-align: middle; margin-left: 10px; text-align: right;")]
    internal class MyProgressRangeTypesTextViewDailyGoalCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Type and Id are checked first, then RangeTypes and MyProgress are searched for in
            // that order.
            if (!(view is Zebble.TextView)) return false;
            if (view.Id != "DailyGoal") return false;
            view = CssEngine.FindParentById(view, "RangeTypes");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.MyProgress>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = (Zebble.TextView)untypedView;
            view.Css.Width = 110;
            view.Css.Font.Size = 11;
            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            // With both values 5, all four sides get 5 of padding, as in "padding: 5px 5px".
            view.Css.Padding(vertical: 5, horizontal: 5);
            view.Css.Margin.Left = 10;
            view.Css.TextColor = (Color)"#755985";
            // Right alignment puts the text against the right edge of the 110px width.
            view.Css.TextAlignment = Alignment.Right;
            view.Css.TextAlignment = Alignment.Right;
            return Task.CompletedTask;
        }
    }
}
