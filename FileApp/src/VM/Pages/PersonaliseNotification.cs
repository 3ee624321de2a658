using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// Home's card inviting a user who likes no vocabulary subject yet to personalise the app.
    /// </summary>
    class PersonaliseNotification : ViewModel
    {
        public static bool IsValid() => Personalization.GetLikedVocabularySubjects().None();

        public Task TapPersonalise() => MyInterests.Launch();
    }
}
