/*
 * Lets the user choose which custom lists hold one word sense, then saves only the changes. Launch
 * sets the word and sense id before InitializeItems, because each Item reads SenseId.Value to set
 * its starting check state. TapSave adds the sense to every checked list and deletes it from lists
 * that started checked but were unchecked. Lists that stayed unchecked are not touched. TapNewList
 * closes the pop-up instead, then either shows a feature preview for basic billing or opens a new
 * list that already holds the sense.
 */
using Olive;
using System.Linq;
using System.Threading.Tasks;

namespace VM.Pages
{
    class SelectFavoriteListPopUp : PopUpScreen<SelectFavoriteListPopUp, CustomWordList>
    {
        public Bindable<string> Title => word.Get(x => "Add \"" + x.Text.CapitaliseFirstLetters() + "\" to ...");
        public readonly Bindable<Domain.Word> word = new();
        public readonly Bindable<string> SenseId = new();

        public class Item : ViewModel<CustomWordList>
        {
            public Bindable<bool> Checked { get; set; } = new();
            public Bindable<string> Name => Source.Get(x => x.Name);

            /// <summary>
            /// Records the starting state so TapSave can tell a real removal from a list that was
            /// never checked.
            /// </summary>
            public bool WasInitiallyChecked { get; private set; }

            public void Initialize(CustomWordList list, string senseId)
            {
                Source.Set(list);
                WasInitiallyChecked = list.ContainsSenseId(senseId);
                Checked.Set(WasInitiallyChecked);
            }

            public void Tap() => Checked.Set(!Checked);
        }

        public CollectionViewModel<Item> Items { get; private set; } = new();

        public static Task Launch(Domain.Word word, string senseId) => ShowPopUp<SelectFavoriteListPopUp>(x =>
        {
            x.word.Set(word);
            x.SenseId.Set(senseId);
            x.InitializeItems();
        });

        /// <summary>
        /// OrderByDescending on a bool puts default lists (true) before the others.
        /// </summary>
        void InitializeItems() => Items.Replace(UserSession.Current.CustomSenseLists
            .OrderByDescending(list => list.IsDefault()).Select(list =>
          {
              var result = new Item();
              result.Initialize(list, SenseId.Value);
              return result;
          }));

        public Task TapClose() => HidePopUp();

        public async Task TapSave()
        {
            var isChecked = false;

            foreach (var item in Items.Value)
            {
                if (item.Checked)
                {
                    // Add is called for every checked list, including lists that already held the
                    // sense.
                    item.Source.Value.Add(word, SenseId);
                    isChecked = true;
                }
                else if (item.WasInitiallyChecked) item.Source.Value.Delete(SenseId);
            }

            // A word with uncertain knowledge is also queued for learning on every save.
            if (UserSession.Current.Knowledge.IsUncertain(word))
                UserSession.Knowledge.AddToLearn(word);

            await HidePopUp();

            // The toast appears only when at least one list is checked, so a save that only
            // removes shows nothing.
            if (isChecked)
                await Zebble.Dialogs.Current.Toast("List(s) updated.");
        }

        public async Task TapNewList()
        {
            await HidePopUp();

            if (Zebble.Billing.BillingContext.Current.IsBasic())
                await Feature.CustomLists.Peek();
            else await MyWordListPopUp.Launch(new CustomWordList().Set(x => x.Add(word, SenseId)));
        }
    }
}
