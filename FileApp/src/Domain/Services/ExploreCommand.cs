/*
 * Looks up the word named before the first pipe in the arguments, shows a prompt asking whether it
 * is known or to learn, and reports that choice to the word's web content through a JavaScript
 * call.
 */
using System;
using System.Threading.Tasks;
using UI.Pages;
using Zebble;

#pragma warning disable CS0162 // Unreachable code detected

namespace Domain.Services
{
    class ExploreCommand : Command
    {
        public override async Task Run()
        {
            // Only the text before the first '|' is used; arguments without a pipe are used whole.
            var word = Words.FindByText(Args.Split('|')[0]);
            if (word == null) return; 

            var result = await UI.Pages.PeekViewLearn.ShowAndWait(word);
            var allWordForms = word.AllForms.ToString(",").WithWrappers("'", "'");

            // WordContent may be null, and then no call is made.
            if (result == UserWordChoice.ToLearn) WordContent?.EvaluateJavaScriptFunction("confirmShouldLearn", allWordForms);
            if (result == UserWordChoice.Knew) WordContent?.EvaluateJavaScriptFunction("confirmKnown", allWordForms);
        }
    }
}
