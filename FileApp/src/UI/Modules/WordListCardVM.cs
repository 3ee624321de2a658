/*
 * Per-card state that WordListCard reads on every apply; ShowProgress starts true and the card may
 * turn it off.
 */
namespace UI.Modules;

using Domain;

class WordListCardVM
{
    public bool IsSelected { get; set; }
    public bool StyleAsSubject { get; set; }
    public bool IsFake { get; set; }
    public WordList WordList { get; set; }
    public Func<Task> OnTapped { get; set; }
    public bool ShowProgress { get; set; } = true;
}
