/*
 * Is the flat, string-only form in which a user is stored: the constructor flattens a User's
 * collections into text fields, and ToUser rebuilds a User from them. Whole files move as
 * GZip-compressed JSON, optionally Base64-wrapped, and the parse methods undo each step in
 * reverse. SaveInBackground coalesces save requests through a shared timestamp before calling the
 * store.
 */
using static Domain.Scenarios;
using Newtonsoft.Json;
using Olive;
using System.Linq;
using System.Text;
using SolveRio;

namespace Domain
{
    public class UserFile : UserInfo
    {
        public string UnknownWordIds;
        public string KnownWordIds;
        public string Learnings;
        public string DailySeconds;
        public string DailyChatMessages;
        public string Subjects;
        public string Actions;
        public string Points;
        public string CustomWordLists;
        public string CustomSenseLists;
        public string ABTests;
        public string ImageSelections;

        public UserFile() : base(null)
        {
        }

        public UserFile(UserInfo info) : base(info)
        {
            // A plain UserInfo fills only the base fields, and the collection fields stay null.
            if (info is User user)
            {
                Learnings = user.Learnings.Serialize();

                KnownWordIds = user.Known.ToString();
                UnknownWordIds = user.Unknown.ToString();

                DailySeconds = user.DailySeconds.ToString();
                DailyChatMessages = user.DailyChatMessages.ToString();

                Points = user.Points.ToString();

                // Subjects and ImageSelections may be unset on the user, in which case null is
                // stored.
                Subjects = user.Subjects?.ToString();

                Actions = user.Actions.ToString("|");
                Scenarios = user.ScenariosKnowledge.Serialize();
                CustomSenseLists = user.CustomSenseLists
                    .OrEmpty().Select(x => x.ToString())
                    .ToLinesString();
                ABTests = user.ABTests.Values.Select(x => $"{x.ID}:{x.Option}").ToString("|");
                ImageSelections = user.ImageSelections?.ToString();
            }
        }

        public User ToUser()
        {
            // NativeLanguage goes through the User setter, which also rewrites NativeLanguageCode
            // and raises NativeLanguageChanged.
            return new User(this, KnownWordIds, UnknownWordIds, LearningCollection.Parse(Learnings))
            {
                NativeLanguage = Language.FindByShortCode(NativeLanguageCode),
                Subjects = SubjectStatusCollection.FromString(Subjects),
                ScenariosKnowledge = Domain.Scenarios.Knowledge.Parse(Scenarios),
                ImageSelections = SelectedImages.Parse(ImageSelections),
            };
        }

        public string ToBase64()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this)
                .ToBytes(Encoding.UTF8).GZip()
                .ToBase64String();
        }

        public static UserFile Parse(string json)
        {
            return json.DeserializeJson<UserFile>();
        }

        public static UserFile FromBase64(string base64)
        {
            return ParseBytes(base64.ToBytesFromBase64());
        }

        public static UserFile ParseBytes(byte[] data)
        {
            return Parse(FromBytes(data));
        }

        public static string FromBytes(byte[] data)
        {
            // Text before the first '{' is discarded, so the JSON parser starts at the object.
            return data.UnGZip().ToString(Encoding.UTF8).RemoveBefore("{");
        }

        public byte[] ToGZip()
        {
            return JsonConvert.SerializeObject(this).ToBytes(Encoding.UTF8).GZip();
        }

        static DateTime ScheduledBackgroundSave;

        public static void SaveInBackground()
        {
            // Requests made while a save is scheduled are ignored. The first request schedules a
            // save that runs after three seconds, so a burst of changes is written once.
            if (ScheduledBackgroundSave > DateTime.UtcNow) return;
            ScheduledBackgroundSave = DateTime.UtcNow.AddSeconds(3);

            Task.Factory.StartNew(() => Task.Delay(3.Seconds()).ContinueWith(x => Save()), TaskCreationOptions.LongRunning)
                .RunInParallel();
        }

        public static Task Save() => UserFileStore.Save();
    }
}
