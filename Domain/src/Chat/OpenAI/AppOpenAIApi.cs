/*
 * Creates the requested IChatApi type by reflection, passing the current user session to its
 * constructor.
 */
using System;
using Olive.Security;

namespace Domain.Chat.OpenAI
{
    public class AppOpenAIApi
    {
        public static TApi Get<TApi>() where TApi : IChatApi => (TApi)Activator.CreateInstance(typeof(TApi), UserSession.Current);
    }
}
