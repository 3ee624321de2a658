/*
 * Lays out text as a flow of word views, wrapping when a word would pass the content width, then
 * optionally centres each line and the whole block before adding all views in one batch. Each word
 * is styled by whether it is a form of Word or by the user's knowledge of it, and only words the
 * user has some knowledge of open a learning popup on tap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using UI.Pages;
using Zebble;

public class AnnotatedTextView : Canvas
{
    public string Text { get; set; }
    public Zebble.Alignment Alignment { get; set; }

    List<TextView> Words = new List<TextView>();
    /// <summary>
    /// Must be set before rendering, because Render reads its AllForms for every word.
    /// </summary>
    public Word Word;
    float paddingLeft;
    float x, y;
    float totalWidth;
    float maxY;

    /// <summary>
    /// Each pass resets the layout cursor: x goes to the left padding, and y and maxY go to the top
    /// padding.
    /// </summary>
    public override async Task OnPreRender()
    {
        await base.OnPreRender();
        paddingLeft = Padding.Left.CurrentValue;
        x = paddingLeft;
        maxY = y = Padding.Top.CurrentValue;
        totalWidth = ActualWidth - Padding.Horizontal();

        // Splitting on single spaces keeps empty entries, so empty Text yields one empty word
        // view.
        foreach (var word in Text.OrEmpty().Remove("\r").Split(' '))
        {
            var child = Render(word);

            Append(child);
        }
        if (Alignment.ToHorizontalAlignment() == Zebble.HorizontalAlignment.Center) CenterAlign();
        if (Alignment.ToVerticalAlignment() == VerticalAlignment.Middle) MiddleAlign();

        // Every position is fixed before any view is added, because both alignments need all lines
        // complete.
        await UIWorkBatch.Run(async () =>
        {
            foreach (var word in Words) await Add(word);
        });
    }

    TextView Render(string word)
    {
        var child = new TextView { Wrap = false, Text = word }
           .Width(Length.AutoStartegy.Content)
           .Margin(top: 3, horizontal: 3);

        {
            if (Word.AllForms.Contains(word, caseSensitive: false))
            {
                child.TextColor(SolverioColors.Highlight);
            }
            else
            {
                var knowledge = User.Current.KnowledgeOf(word);
                // Words that are not found or unknown stay plain and get no tap handler.
                if (knowledge == WordKnowledge.NotFound) return child;
                if (knowledge == WordKnowledge.Unknown) return child;

                child.Tapped.Handle(WordTapped);

                if (knowledge == WordKnowledge.ToLearn)
                    child.Border(width: 2, color: SolverioColors.Highlight);
                else if (knowledge == WordKnowledge.Uncertain)
                    child.Border(width: 2, color: "#333");
            }
        }
        return child;
    }

    Task WordTapped(TouchEventArgs args)
    {
        var word = Domain.Words.FindByAnyForm((args.View as TextView).Text);
        if (word is null) return Task.CompletedTask;
        return PeekViewLearn.ShowAndWait(word, true);
    }

    void Append(TextView child)
    {
        float xMargin = child.Margin.Horizontal();
        var leftMargin = child.Margin.Left.CurrentValue;
        var totalChildWidth = child.ActualWidth + xMargin;
        // For example, with totalWidth 100, x 80 and a 24-wide word with 6 of margin, 110 > 100,
        // so the word moves to the left padding at y = maxY, below the tallest word so far.
        if (x + totalChildWidth > totalWidth) { x = paddingLeft; y = maxY; }
        child.X(x + leftMargin).Y(y);
        maxY = Math.Max(child.ActualBottom + child.Margin.Bottom(), maxY);

        x = child.ActualRight + child.Margin.Right.CurrentValue;
        Words.Add(child);
    }

    void CenterAlign()
    {
        var lines = Words.GroupBy(x => x.Y.CurrentValue).ToArray();
        foreach (var line in lines)
        {
            // Words on one line share a Y, and push is half the space left after the last word.
            // With totalWidth 200 and a last right edge of 160, the whole line shifts by 20.
            var push = (totalWidth - line.Last().ActualRight) / 2f;
            foreach (var item in line)
            {
                var fromPush = item.X.CurrentValue + push;
                Device.Log.Message(item.Text + " x" + item.X.CurrentValue + " -> " + fromPush);
                item.X(fromPush);
                Device.Log.Message("Now " + item.Text + " x" + item.ActualX);
            }
        }
    }

    void MiddleAlign()
    {
        var availableHeight = ActualHeight - Padding.Vertical();
        var pushDown = (availableHeight - maxY) / 2f;
        Words.Do(x => x.Y(x.Y.CurrentValue + pushDown));
    }
}
