/*
 * Describes a language. The list of all languages is read from Languages.json on first access to
 * All and kept in a static field. Select makes the language the current user's native language,
 * turns translations on and saves the user file in the background.
 */
using Zebble;

namespace Domain
{
    public class Language
    {
        public System.Guid ID { get; set; }
        public string Name { get; set; }
        public string ShortCode { get; set; }
        public bool IsRightToLeft { get; set; }

        static Language[] all;
        public static Language[] All => all ?? (all = Device.IO.File("Languages.json").FromJson<Language[]>());

        public override string ToString() => Name;

        /// <summary>
        /// Built from ShortCode; for example, "en" gives "Images/flags/en.png".
        /// </summary>
        public string Flag => "Images/flags/" + ShortCode + ".png";

        public System.Threading.Tasks.Task Select()
        {
            User.Current.NativeLanguage = this;
            User.Current.SeeTranslations = true;
            UserFile.SaveInBackground();
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
