/*
 * Lets the user choose which favourite subjects with review words require a challenge, and keeps a
 * special "all" chip in step with the others. Each tap flips a subject at once, then a background
 * action syncs the "all" chip, marks the popup as changed and refreshes HasSelected. Closing
 * returns whether anything was toggled.
 */
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class RequiredSubjectsPopUp : PopUpScreen<RequiredSubjectsPopUp>
    {
        public CollectionViewModel<Item> Items => Subjects.Get(x => x);
        public Bindable<bool> HasSelected => Items.Get(x => x.Any(s => s.Source.Value.IsChallengeRequired));

        readonly BindableCollection<Subject> Subjects = new BindableCollection<Subject>();
        readonly Bindable<bool> Changed = new Bindable<bool>();

        public static Task<bool> Launch()
        {
            return ShowPopUpWithResult(x =>
            {
                // Subjects without review words are left out. Changed is reset on each launch, so
                // the result only reflects this session.
                x.Subjects.Replace(UserSession.Current.Subjects.AllFavourites().Where(a => a.ReviewWordsCount != 0));
                x.Changed.Set(value: false);
            });
        }

        /// <summary>
        /// Toggling the "all" chip copies its new state to every subject. Toggling any other
        /// subject recomputes the "all" chip, and the list refreshes only if that chip's state
        /// actually changed.
        /// </summary>
        void ToggleSelected(Subject subject)
        {
            subject.IsChallengeRequired = !subject.IsChallengeRequired;
            Thread.Pool.RunActionOnNewThread(() =>
            {
                var all = Items.Select(x => x.Source.Value);
                if (subject.IsAll())
                {
                    all.Do(x => x.IsChallengeRequired = subject.IsChallengeRequired);
                    Subjects.Refresh();
                }
                else
                {
                    // Single requires exactly one subject for which IsAll is true. With A and B
                    // both selected the chip becomes true; clearing either turns it false again.
                    var allChip = all.Single(x => x.IsAll());
                    var old = allChip.IsChallengeRequired;
                    allChip.IsChallengeRequired = all.Except(allChip).All(x => x.IsChallengeRequired);

                    if (allChip.IsChallengeRequired != old) Subjects.Refresh();
                }

                Changed.Set(value: true);
                HasSelected.Refresh();
            });
        }

        public async Task TapApply()
        {
            // Apply refuses to close while no subject is selected. Close skips this check.
            if (HasSelected == false)
            {
                Dialogs.Alert("Please select at least one subject.");
                return;
            }

            await TapClose();
        }

        /// <summary>
        /// Reports whether any toggle happened since launch, so callers can tell whether to reload.
        /// </summary>
        public Task TapClose() => HidePopUpWithResult(Changed);

        public class Item : ViewModel<Subject>
        {
            static RequiredSubjectsPopUp Parent => The<RequiredSubjectsPopUp>();

            public Bindable<string> Text => Source.Get(x => (string)$"{x} ({x.ReviewWordsCount})");
            public Bindable<bool> Selected => Source.Get(x => x.IsChallengeRequired);

            /// <summary>
            /// Refreshing Source after the toggle rebinds this item's Selected and Text to the
            /// flipped value.
            /// </summary>
            public void Tap()
            {
                Parent.ToggleSelected(Source);
                Source.Refresh();
            }
        }
    }
}
