/*
 * Style rule that makes a ProgressCircle inside a DailyProgress take its width and height from its
 * container.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Zebble;
    using global::UI.Modules;
    
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Discover/SubjectCard.scss:11", "DailyProgress ProgressCircle")]
    [global::Zebble.Services.CssBodyAttribute("width: calc(\"Container\"); height: calc(\"Container\");")]
    internal class DailyProgressProgressCircleCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(View view)
        {
            // Only the DailyProgress ancestor is checked, not the type of the view itself.
            view = Zebble.Services.CssEngine.FindParentByType<DailyProgress>(view);
            if (view == null)
            {
                return false;
            }
            return true;
        }
        
        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            // Because Matches never checks the view's own type, a view under a DailyProgress that
            // is not a ProgressCircle would throw InvalidCastException at this cast.
            ProgressCircle view = ((ProgressCircle)(untypedView));
            // Container is the strategy that stands for calc("Container") in the declared body,
            // for both height and width.
            view.Css.Height = Zebble.Length.AutoStrategy.Container;
            view.Css.Width = Zebble.Length.AutoStrategy.Container;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
