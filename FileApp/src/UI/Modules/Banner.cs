/*
 * Builds a banner as a vertical stack: a row with an icon, a wrapping title and a dismiss image,
 * then a wrapping body text and a primary action button. Title, Body, Action and Dismissable are
 * read once during InitializeFromMarkup, so subclass overrides shape the banner, but later changes
 * are not shown. Both buttons lead to OnDismissTapped, which removes the banner and then awaits
 * OnDismissed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Olive;
using Zebble;

namespace UI.Modules
{
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Components/Banner.zbl")]
    class Banner : Zebble.Stack
    {
    

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
        
            // Turns off clipping so children may draw outside the banner's bounds.
            ClipChildren = false;

            var titleRow = new Row();
        
            var icon = new ImageView();

            TitleText.Id("TitleText");
            TitleText.Wrap = true;
            TitleText.Text = Title;

           

            DismissButton.Id("DismissButton");
            DismissButton.Ignored = !Dismissable;
           

            DismissButton.On(x => x.Touched, OnDismissTapped);

            BodyText.Id("BodyText");
            BodyText.Wrap = true;
            BodyText.Text = Body;

            ActionButton.Id("ActionButton");
            ActionButton.Text = Action;
            // The action button is left out of the layout when Action is empty.
            ActionButton.Ignored = NoAction;

            ActionButton.On(x => x.Touched, OnActionTapped);
         

            await titleRow.AddRange(icon, TitleText, DismissButton);
            await AddRange(titleRow, BodyText, ActionButton);
        }

       
        public virtual string Title { get; set; }
        public virtual string Body { get; set; }
        public virtual string Action { get; set; }
       
        public virtual Func<Task> OnDismissed { get; set; }
      

        public Zebble.TextView TitleText = new TextView();
        public Zebble.ImageView DismissButton = new ImageView();
        public Zebble.TextView BodyText = new TextView();
        public Zebble.PrimaryButton ActionButton = new PrimaryButton();
       
        public virtual bool Dismissable { get; set; } = true;
     
        bool NoAction => Action.IsEmpty();

        /// <summary>
        /// Removal happens before the callback, so OnDismissed runs with the banner already gone
        /// from its parent.
        /// </summary>
        protected virtual async Task OnDismissTapped()
        {
            await this.RemoveSelf();

            if (OnDismissed != null)
                await OnDismissed();
        }

        /// <summary>
        /// By default the action button only dismisses; subclasses override this to do their own
        /// work.
        /// </summary>
        protected virtual Task OnActionTapped() => OnDismissTapped();
    }
}
