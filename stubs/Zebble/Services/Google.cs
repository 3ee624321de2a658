// Stand-in for Zebble's Google sign-in: no Google account is reachable here, so SignIn only records the request;
// whoever plays the user (host or test) may report a signed-in user with SignedIn.
using System.Threading.Tasks;
using Olive;

namespace Zebble
{
    public static class Google
    {
        public class User
        {
            public string Id { get; set; }
            public string Email { get; set; }
            public string Name { get; set; }
            public string Picture { get; set; }
        }

        public static readonly AsyncEvent<User> UserSignedIn = new();

        public static bool IsInitialized { get; private set; }

        public static void Initialize() => IsInitialized = true;

        public static Task SignIn() => Device.Requests.Record("Google.SignIn");

        /// <summary>Reports the user who signed in (the account picker's answer).</summary>
        public static Task SignedIn(User user) => UserSignedIn.Raise(user);
    }
}
