/*
 * Subject selection page for the profession selection view model; it adds nothing.
 */
using VM.Pages;

namespace UI.Pages
{
    class ProfessionSelection : SubjectSelectionBase<VM.Pages.ProfessionSelection>
    {
    }
}
