/*
 * Calls the authentication API to claim an email, to log in by pin, Apple or Google, and to opt in
 * or out of progress reports. Each login builds LoginArgs from the current session, with the user
 * file as base64 and the device model and platform, uploads the local user file and posts the
 * arguments. A returned UserSession is saved: its user file is rebuilt, loaded into the session,
 * milestones and access rights reload in the background, and the store is saved. Mock emails are
 * answered locally without any request.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using SolveRio;
using Zebble;
using Zebble.Mvvm;

namespace Domain
{
    class Authentication : BaseApi
    {
        /// <summary>
        /// Attempts allowed in DoLogInByApple; a null response waits 200 ms, so 20 null replies add
        /// about 20 × 200 ms = 4 s on top of request time.
        /// </summary>
        private const int APPLE_TRY_TO_FETCH = 20;
        /// <summary>
        /// Copied only into Google login arguments; the other flows take isLogin as a parameter.
        /// </summary>
        public static bool IsLogin = false;
        /// <summary>
        /// The base URL is resolved once, before the first call is made through this class.
        /// </summary>
        static Authentication() => BaseUrl = UrlDiscovery.GetAuthBaseUrl();

        /// <summary>
        /// The response cache is bypassed so bounce status is always fetched fresh; errors raise an
        /// alert.
        /// </summary>
        public static async Task<bool> IsBounced(string email)
        => await Get<bool>("api/bounce/" + email, null, OnError.Alert, ApiResponseCache.Bypass);

        public static async Task<bool> Claim(string email, bool isLogin)
        {
            // A mock email skips the server, and the result simply echoes isLogin.
            if (email.IsMockEmail()) return isLogin;
            return await Post<bool>("api/v3/auth/claim-email", new { NewEmail = email, OldUserId = Domain.UserSession.Current.UserId, isLogin }, OnError.Throw);
        }

        public static async Task<bool> Login(string email, string pin, bool isLogin)
        {
            // All three conditions must hold for the local shortcut; a mock email with a wrong pin
            // goes on to DoLogIn, which rejects it with a toast.
            if (email.IsMockEmail() && pin.IsMockPin() && isLogin)
            {
                Domain.UserSession.Current.Email = email;
                return true;
            }

            var args = LoginArgs.Create();
            args.EmailPin = pin;
            args.Email = email;
            return await DoLogIn("api/v2/auth/validate-pin", args);
        }

        public static async Task<bool> ByApple(string appleUId, string email = null)
        {
            // Any exception is logged and turned into false, so callers of Apple login never see a
            // throw.
            try
            {
                var args = LoginArgs.Create();
                args.AppleUserIdentifier = appleUId;
                if (email.HasValue()) args.Email = email;
                return await DoLogInByApple("api/v3/auth/apple", args);
            }
            catch (Exception e)
            {
                Log.For<Authentication>().Error(e, "Failed to log in using Apple.");
                return false;
            }
        }

        public static async Task<bool> ByGoogle(string email)
        {
            var args = LoginArgs.Create();
            args.Email = email;
            args.IsLogin = IsLogin;
            return await DoLogIn("api/v3/auth/google", args);
        }

        static async Task<bool> DoLogIn(string url, LoginArgs args)
        {
            // A mock email never reaches the server: a mock pin succeeds, anything else shows a
            // toast and fails.
            if (args.Email.IsMockEmail())
            {
                if (args.EmailPin.IsMockPin()) return true;
                else
                {
                    DialogsViewModel.Current.Toast("Incorrect pin");
                    return false;
                }
            }

            try
            {
                DialogsViewModel.Current.ShowWaiting();
                // The local user file is uploaded before the login request is posted.
                await UserFileStore.Upload(false);
                var response = await Post<UserSession>(url, args, OnError.Toast);
                // A null response counts as a failed login, and nothing is saved.
                if (response == null) return false;
                await response.Save();
                return true;
            }
            catch (Exception ex)
            {
                // The incorrect-pin message is rethrown without a report; every other error is
                // reported and then rethrown, and the waiting dialog is hidden either way.
                if (ex.Message != "Incorrect pin. Please enter the pin you received in the registration email.")
                    ex.Report();

                throw;
            }
            finally { DialogsViewModel.Current.HideWaiting(); }
        }

        static async Task<bool> DoLogInByApple(string url, LoginArgs args)
        {
            // Each pass either returns true, waits 200 ms after a null response, or reports an
            // exception and retries at once; the finally block counts both retry paths toward the
            // limit.
            var counter = 0;
            DialogsViewModel.Current.ShowWaiting();
            while (counter < APPLE_TRY_TO_FETCH)
            {
                try
                {
                    await UserFileStore.Upload(false);
                    // Errors are ignored here so failed attempts show nothing while the loop
                    // retries.
                    var response = await Post<UserSession>(url, args, OnError.Ignore, false);
                    if (response is null)
                    {
                        await Task.Delay(200);
                        continue;
                    }
                    await response.Save();
                    DialogsViewModel.Current.HideWaiting();
                    return true;
                }
                catch (Exception ex)
                {
                    ex.Report();
                    continue;
                }
                finally
                {
                    counter++;
                }
            }

            // The waiting dialog is hidden here once the attempts run out; a successful return
            // hides it before returning.
            DialogsViewModel.Current.HideWaiting();
            return false;
        }

        public static async Task<bool> OptOutProgressReport(string userId)
        {
            // The response body is discarded; the method returns true once the request finishes.
            await Get<string>(UrlDiscovery.GetOptOutProgressReportUrl(userId), "", OnError.Toast, ApiResponseCache.Bypass);
            return true;
        }

        public static async Task<bool> OptInProgressReport(string userId, string type)
        {
            await Get<string>(UrlDiscovery.GetOptInProgressReportUrl(userId, type), "", OnError.Toast, ApiResponseCache.Bypass);
            return true;
        }

        public static Task<string> ProgressReportStatus(string userId)
        => Get<string>(UrlDiscovery.GetProgressReportStatusUrl(userId), "", OnError.Toast, ApiResponseCache.Bypass);

        /// <summary>
        /// The private constructor forces callers through Create, so every instance starts filled
        /// from the current session.
        /// </summary>
        class LoginArgs
        {
            public string UserId;
            public string Email;
            public string GoogleToken;
            public string EmailPin;
            public string UserFileBase64;
            public string DeviceType;
            public string DeviceModel;
            public string AppleUserIdentifier;
            public bool IsLogin;

            LoginArgs() { }

            /// <summary>
            /// Any casing of "ios" is sent as "iOS", e.g. "IOS" becomes "iOS"; other platforms are
            /// sent as reported.
            /// </summary>
            public static LoginArgs Create() => new()
            {
                UserId = Domain.UserSession.Current.UserId,
                UserFileBase64 = new UserFile(Domain.UserSession.Current).ToBase64(),
                DeviceModel = Session.HardwareModel,
                DeviceType = Session.Platform.ToLowerOrEmpty() == "ios" ? "iOS" : Session.Platform
            };
        }

        /// <summary>
        /// Shape of the server's login reply, distinct from Domain.UserSession; Save turns it into
        /// the live session.
        /// </summary>
        internal class UserSession
        {
            public string UserFileBase64 { get; set; }
            public string Ticket { get; set; }
            public string Email { get; set; }
            public string UserId { get; set; }
            public string DateAdded { get; set; }

            internal async Task Save()
            {
                var userFile = UserFile.FromBase64(UserFileBase64);
                userFile.Email = Email;
                userFile.UserId = UserId;
                userFile.Ticket = Ticket;
                // The server's install attribution is kept when it has a value; otherwise the
                // current session's value carries over.
                userFile.InstallAttribution = userFile.InstallAttribution.Or(Domain.UserSession.Current.InstallAttribution);

                Session.Load(userFile);
                await Session.RenewTCAIfNeeded();

                // These reloads run on a new thread and are not awaited, so Save can finish before
                // they do.
                Thread.Pool.RunActionOnNewThread(() =>
                {
                    Milestones.Reload();
                    AccessRights.LoadTable();
                });

                await UserFileStore.Save(true);
            }
        }
    }
}
