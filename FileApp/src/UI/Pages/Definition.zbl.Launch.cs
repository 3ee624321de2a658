/*
 * Static entry points that open the definition popup for a word. Peek, Learn and the mode-based
 * Launch each pick a DefinitionVisitPurpose and all lead to Launch(word, purpose). That method
 * reads Nav's non-public PopUps list through reflection so a word already on screen is not opened
 * twice, buffers the word's news, and shows the popup. WordStack holds the open pages' words in
 * order so Exit can return to the previous one.
 */
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using UI.Services;
using System.Linq;
using System.Collections.Concurrent;
using System.Reflection;

namespace UI.Pages
{
partial class Definition
{
    Word Word;
    public DefinitionVisitPurpose Purpose;
    private static readonly Stack<DefinitionPageInfo> WordStack = new();

    public static Task Peek(Word word)
        => Launch(word, DefinitionVisitPurpose.DefinitionPageFamiliarityPreview);
    public static Task Learn(Word word)
            => Launch(word, DefinitionVisitPurpose.ShowWordFromHome);
    public static WordViewMode Mode;
    /// <summary>
    /// Runs the page's static set-up ahead of its first opening.
    /// </summary>
    public static void WarmUp() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Definition).TypeHandle);
    public static Task Launch(Word word, WordViewMode mode)
    {
        Mode = mode;
        // Words missing from the user's knowledge open with purpose Learn, all others with Learnt.
        return Launch(word, UserSession.Current.Knowledge.Lacks(word) ? DefinitionVisitPurpose.Learn : DefinitionVisitPurpose.Learnt);
    }
    public static Task Launch(Word word, DefinitionVisitPurpose purpose)
    {
        // PopUps is not public on Nav, so it is read by reflection.
        var popUps = (ConcurrentList<PopUp>)typeof(Nav).GetProperty("PopUps", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        var opened = popUps.Select(v => v.GetView()).OfType<Definition>().Select(x => x.Word).Contains(word);
        if (opened) return Task.CompletedTask; // Don't open it twice. 

        word.Data().BufferNews();
        // The property names Word and purpose are the keys that OnInitializing reads back through
        // Nav.Param.
        return Nav.ShowPopUp<Definition>(new { Word = word, purpose }); ;
    }
    public class DefinitionPageInfo 
    {
        public Word Word { get; set; }
        public override string ToString() => $"{Word}";
    }
}
}
