/*
 * Subject selection page for the people selection view model; it adds nothing.
 */
using VM.Pages;

namespace UI.Pages
{
    class PeopleSelection : SubjectSelectionBase<VM.Pages.PeopleSelection>
    {
    }
}
