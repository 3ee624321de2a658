/*
 * Passes through the parent's choices but swaps the correct answer for the definition's replaced
 * word. Matching ignores case, so a choice of "cat" matches the answer "Cat".
 */
using System.Collections.Generic;
using UI.Modules;

namespace UI.Views;

using Domain;
using Zebble;

public class SaidWhatUIQuestionView : MultichoiceQuestionView
{
    protected override IEnumerable<string> GetChoices()
    {
        var result = new List<string>();
        foreach (var question in base.GetChoices())
        {
            if (question.ToLower() == Answer.Text.ToLower())
                result.Add(Question.Value.Definition.GetReplacedWord());
            else
                result.Add(question);
        }
        return result;
    }
}
