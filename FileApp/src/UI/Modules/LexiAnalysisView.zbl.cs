/*
 * Builds a padded card with a "Where to use?" title over expandable analysis text for one word,
 * followed by a separator line. The constructor stores the word and the text, and
 * InitializeFromMarkup reads both later to fill the ExpandableContent, so both must be set before
 * initialization runs.
 */
namespace UI.Modules
{
    using Domain;
    using Olive;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Zebble;
    
    
    [global::Olive.EscapeGCop("Auto-generated")]
    [global::Zebble.Services.Css.SourceCodeAttribute(@"Views/Learn/Challenge/Learning/Components/LexiAnalysisView.zbl")]
    internal partial class LexiAnalysisView : global::Zebble.Stack
    {
        private readonly global::Domain.Word Word;
        
        private readonly string Analysis;
        
        protected override async global::System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // Clipping is turned off so child content can draw outside this stack's bounds.
            this.ClipChildren = false;
            global::Zebble.Stack __stack1 = (new global::Zebble.Stack()).Set(x =>
            {
                x.Style.Padding(default(System.Nullable<float>), 25, 10);
            }
            ).Set(x =>
            {
                x.Style.Margin.Top = 10;
            }
            );
            global::UI.Modules.CardTitle __cardTitle1 = new global::UI.Modules.CardTitle() {
                    Translate = true,
                    Text = "Where to use?"};
            global::ExpandableContent __expandableContent1 = new global::ExpandableContent() {
                    Word = Word,
                    Text = Analysis};
            global::UI.Modules.SeparatorLine __separatorLine1 = new global::UI.Modules.SeparatorLine();
            // The title and content go into the inner padded stack first. That stack and the
            // separator are then added to this view, which fixes their top-to-bottom order.
            await __stack1.AddRange(__cardTitle1, __expandableContent1);
            await this.AddRange(__stack1, __separatorLine1);
        }
        
        public LexiAnalysisView(Word word, string anaysis)
        {
            Word = word;
            Analysis = anaysis;
        }
    }
}
