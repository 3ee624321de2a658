using System;

namespace Domain.Chat.OpenAI
{
    internal class AppOpenAIApi
    {
        /// <summary>
        /// Reflection calls a public TApi constructor that takes the current user session; if none
        /// matches, it throws MissingMethodException.
        /// </summary>
        public static TApi Get<TApi>() where TApi : IChatApi => (TApi)Activator.CreateInstance(typeof(TApi), UserSession.Current);
    }
}
