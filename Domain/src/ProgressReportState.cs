using System.Threading.Tasks;
using Olive;

namespace Domain
{
    /// <summary>
    /// The user's choice of progress report e-mails ("Monthly" or "Never"), kept on the phone and
    /// sent to the server once the user is signed in. Item1 tells whether the server has it.
    /// </summary>
    public static class ProgressReportState
    {
        const string Monthly = "Monthly", Never = "Never";
        static readonly StringFlagFile Local = new("ProgressReport");

        /// <summary>
        /// The choice stored on the phone; none ("Never") until the user opts in.
        /// </summary>
        public static (bool Synced, string Type) GetLocal()
        {
            var parts = Local.IsSet() ? Local.Value().OrEmpty().Split('|') : new string[0];
            return (parts.ElementAtOrDefault(1) == "synced", parts.FirstOrDefault().Or(Never));
        }

        /// <summary>
        /// Asks the server for the signed-in user's choice and keeps it; otherwise gives the stored one.
        /// </summary>
        public static async Task<(bool Synced, string Type)> Get()
        {
            if (!UserSession.IsRegistered()) return GetLocal();

            var status = await Authentication.ProgressReportStatus(UserSession.Current.UserId);
            if (status.IsEmpty()) return GetLocal();

            // The server answers the type the user opted in to, or "none".
            var type = status.Trim('"').Equals(Monthly, caseSensitive: false) ? Monthly : Never;
            Local.Set(type + "|synced");
            return (true, type);
        }

        /// <summary>
        /// Keeps the choice and, for a signed-in user, opts in or out on the server.
        /// </summary>
        public static async Task Set(string type, bool showAlert)
        {
            type = type.Or(Never);
            var synced = false;

            if (UserSession.IsRegistered())
                synced = type.Equals(Never, caseSensitive: false)
                    ? await Authentication.OptOutProgressReport(UserSession.Current.UserId)
                    : await Authentication.OptInProgressReport(UserSession.Current.UserId, type);

            Local.Set(type + "|synced".OnlyWhen(synced));

            if (showAlert) await Alert.Toast(type.Equals(Never, caseSensitive: false) ? "You won't get progress reports." : "You will get a monthly progress report.");
        }
    }
}
