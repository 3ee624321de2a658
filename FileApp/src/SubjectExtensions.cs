/*
 * Routes a chosen subject to the page that suits it, and decides whether billing restricts it.
 * Launch records an analytics event and loads details, then sends Pro-only subjects to purchase
 * for users without Pro. It then takes the first matching route: discovery, list editing or
 * favourite picking for empty pseudo subjects, names, person chats, word lists, and otherwise
 * discovery for the subject.
 */
using Domain;
using System;
using System.Linq;
using System.Threading.Tasks;
using VM.Pages;

static class SubjectExtensions
{
    static readonly AnalyticsScope PersonalizationScope = new("Personalization");

    public static async Task Launch(this Subject subject)
    {
        Analytics.Record(PersonalizationScope, "SeeGroup", new { subject.Name });

        await subject.LoadDetails();

        if (subject.NeedsPro() && !(UserSession.HasPro.Invoke()))
        {
            await Feature.For(subject).Buy();
            return;
        }

        if (subject?.IsAll() ?? true)
            await VM.Pages.Discover.Launch();

        else if (subject.IsPseudo && subject.ParentCategory != null && subject.GetWords().None() && subject.CustomWordListId != "0")
        {
            // Reached by pseudo subjects with a parent, no words, and a custom list id other than
            // "0". Custom categories need Pro and otherwise only call Feature.CustomLists.Peek.
            if (subject.ParentCategory.Type == CategoryType.Custom)
            {
                if (!UserSession.HasPro.Invoke())
                {
                    await Feature.CustomLists.Peek();
                    return;
                }
                await MyWordList.Launch(new CustomWordList(), addWordsMode: false);
            }
            else await PickFavoritesPage.Launch(subject.ParentCategory.Type);
        }
        else if (subject.IsIn(CategoryType.Names))
        {
            // Names without people only show a toast; otherwise the favourites picker opens with
            // the subject's people ids.
            if (subject.Details.People.None())
                Zebble.Mvvm.DialogsViewModel.Current.Toast("Coming soon");
            else
            {
                var ids = await subject.GetPeopleIds();
                await PickFavoritesPage.Launch(CategoryType.WordsFromAllGroups, ids);
            }
        }
        else if (subject.IsPerson())
        {
            if (subject.IsLexi)
                await WordChatPage.Launch();
            else
                await FantasyChatPage.Launch(subject);
        }
        else if (subject.GetWords().Any(UserSession.Knowledge.IsUncertain) || subject.CustomWordListId == "0" && subject.GetWords().None())
        {
            // Taken when any word is uncertain, or for the "0" custom list with no words; the
            // subject is marked seen first.
            UserSession.Current.Saw(subject);
            if (!subject.IsPseudo)
                await WordsList.LaunchBySubject(subject);
            else
                await WordsList.LaunchByCustomList(CustomWordListsOperator.GetWordList(subject));
        }
        else await Discover.Launch(subject);
    }

    public static bool IsRestricted(this Subject subject)
    {
        if (subject.IsPseudo || subject.IsPublic) return false;

        // Category ids outside RestrictedSection fall back to Frequent, so unknown categories are
        // gated like that section.
        var category = Enum.IsDefined(typeof(RestrictedSection), subject.CategoryId) ? (RestrictedSection)subject.CategoryId : RestrictedSection.Frequent;
        return !Zebble.Billing.BillingContext.Current.HasAccess(category);
    }
}
