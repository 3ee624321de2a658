namespace Domain
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Olive;
    using SolveRio;
    using Zebble;

    /// <summary>
    /// Brings the progress made on the user's other devices to this one. The back-end aggregates the
    /// words that the user's devices marked as known or to learn.
    /// </summary>
    public static class Sync
    {
        static User User => UserSession.Current;

        /// <summary>
        /// The words the other devices decided on and this one has not.
        /// </summary>
        public class Data
        {
            public List<Word> Known = new();
            public List<Word> Unknown = new();

            /// <summary>
            /// Drops the words this device has decided on since, so only the missing ones remain.
            /// </summary>
            public void CleanUp()
            {
                Known.RemoveAll(UserSession.Knowledge.CertainlyIncludes);
                Unknown.RemoveAll(x => !UserSession.Knowledge.IsUncertain(x));
            }

            public bool IsEmpty() => Known.None() && Unknown.None();
        }

        /// <summary>
        /// The back-end's answer: the ids of the words known, and to learn, on all the user's devices.
        /// </summary>
        class Aggregate
        {
            public int[] Known { get; set; }
            public int[] Unknown { get; set; }
        }

        /// <summary>
        /// Whether the user's progress is on more than one device, so that syncing has a use.
        /// </summary>
        public static async Task<bool> IsEligible()
        {
            if (!UserSession.IsRegistered()) return false;
            return await BaseApi.Get<bool>(UrlDiscovery.GetIsSyncEligibleUrl(User.UserId), onError: OnError.Ignore);
        }

        static async Task<Data> Fetch()
        {
            var aggregate = await BaseApi.Get<Aggregate>(UrlDiscovery.GetSyncAggregateUrl(User.UserId), onError: OnError.Toast);
            if (aggregate is null) return null;

            var result = new Data
            {
                Known = aggregate.Known.OrEmpty().Select(Words.ById).ExceptNull().ToList(),
                Unknown = aggregate.Unknown.OrEmpty().Select(Words.ById).ExceptNull().ToList()
            };
            result.CleanUp();
            return result;
        }

        /// <summary>
        /// Uploads this device's progress, then shows the words the other devices add, for the user
        /// to confirm.
        /// </summary>
        public static async Task Prepare()
        {
            await Dialogs.Current.ShowWaiting();
            try
            {
                await UserFileStore.Upload();
                var data = await Fetch();
                if (data is null) return;

                if (data.IsEmpty()) await Dialogs.Current.Toast("All up-to-date✓");
                else await VM.Pages.ApplyMissing.Launch(data);
            }
            finally { await Dialogs.Current.HideWaiting(); }
        }

        /// <summary>
        /// Adds the words the other devices decided on to this device's knowledge, and saves it.
        /// </summary>
        public static async Task Apply()
        {
            var data = await Fetch();
            if (data is null) return;

            foreach (var word in data.Known) UserSession.Knowledge.AddToKnew(word);
            foreach (var word in data.Unknown) UserSession.Knowledge.AddToLearn(word);

            await UserFileStore.Save();
        }
    }
}
