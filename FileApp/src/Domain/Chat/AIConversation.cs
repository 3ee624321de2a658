/*
 * Keeps a chat history with an AI persona, turns it into a single prompt for a chat client and
 * parses the JSON reply. Subclasses change the persona, backstory, greeting, context size and
 * reply format through the virtual members. Begin sets a fresh topic id and may add a greeting.
 * FetchMessage then builds the prompt from ExchangedMessages in GetMessages, retries in
 * FetchResponse and stores the reply through AiSaid. JustStarted is static, so every conversation
 * instance shares whether the next Begin greets.
 */
using Domain.Chat.OpenAI;
using Newtonsoft.Json;
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Domain.Chat
{
    class AIConversation
    {
        /// <summary>
        /// ChangeTopic replaces this on every Begin, and Fetch passes it with each request.
        /// </summary>
        protected Guid TopicVersion;
        /// <summary>
        /// When this is null, GetBackstory leaves out the word-learning line.
        /// </summary>
        protected Word Word;

        /// <summary>
        /// These are the role strings stored in Message: Lexi is the assistant role and User the
        /// learner, and RemoveGameRuiners and subclass Add overrides compare against them.
        /// </summary>
        public const string Lexi = "assistant", User = "user";

        /// <summary>
        /// Only AiSaid raises this, and only when its type flag is true, so replies fetched with
        /// FetchMessage's default flag are stored without raising it.
        /// </summary>
        public event Action<string> LexiSaid;

        public Guid ChangeTopic() => TopicVersion = Guid.NewGuid();

        protected virtual string AIName => "Lexi";

        protected virtual string AIRole => "an AI friend inside the SolveRio app who is creative, helpful, and witty.";

        protected virtual string DescribeResponse() => $"Use language that is understandable by an ESL learner at {UserSession.Current.LanguageLevel} level.";

        protected virtual string GetBackstory()
        {
            var result = $"{AIName} is helping the USER learn \"{Word}\".\n".OnlyWhen(Word != null);

            return result + $"The following is a fictional conversation between the USER and {AIName}, {AIRole}";
        }

        protected virtual Message[] GetMessages()
        {
            RemoveGameRuiners();

            // Only the last MaxContextMessages entries are used (8 here, 30 in
            // BuyProConversation), and entries without content are dropped. Merge receives the
            // Clone() results, not the stored list items.
            var messages = ExchangedMessages.TakeLast(MaxContextMessages).Where(x => x.Content.HasValue()).Select(x => x.Clone()).ToArray();

            messages = Message.Merge(messages);

            // Each role is upper-cased, and the assistant role is shown under the persona name.
            // "assistant" becomes "ASSISTANT", Unless blanks it and Or puts AIName in its place,
            // so lines read "LEXI: ..." and "USER: ...".
            var conversation = messages.Select(x => x.Role.ToUpper().Unless("ASSISTANT").Or(AIName.ToUpper()) + ": " + x.Content).ToLinesString();

            // Last() needs at least one message with content after filtering. Its text is quoted
            // back in the instructions for the mistake check.
            string prompt = $"context: {GetBackstory()}:\n\n{conversation}\n\n-----------------\n\nyour task: " + GetOutputInstructions(messages.Last().Content);

            // The whole transcript goes out as one system message, not as separate role messages.
            return new Message[] { new Message("system", prompt) };
        }

        protected virtual string GetOutputInstructions(string userLastMessage)
        {
            // Double quotes are removed because this text is placed inside a quoted string in the
            // instructions.
            userLastMessage = userLastMessage.OrEmpty().Remove("\"");

            // Mistakes is asked for, but AIResponse has no such member, so Newtonsoft drops it
            // when deserializing.
            return "Return a JSON node in the format of { \"Response\": \"...\", \"Mistakes\": \"true|false\", \"EnglishTip\": \"...\" } where\n"
                 + $"-Response: A short next message that {AIName} would say in response to the USER to keep the conversation going. {DescribeResponse()}\n"
                 + "-Mistakes: Whether the user's last message (i.e. \"" + userLastMessage + "\") contains grammatical or vocabulary mistakes.\n"
                 + "-EnglishTip: A brief tip for how to say that correctly (only where 'Mistakes' is true).";
        }

        /// <summary>
        /// Removes the first assistant message that mentions "language model", and the user message
        /// just before it, so that exchange is not fed into later prompts. Each call removes at
        /// most one such pair.
        /// </summary>
        void RemoveGameRuiners()
        {
            var index = ExchangedMessages.IndexOf(x => x.Role == Lexi && x.Content.Contains("language model"));

            if (index == -1) return;

            ExchangedMessages.RemoveAt(index);

            if (index > 0 && ExchangedMessages[index - 1].Role == User) ExchangedMessages.RemoveAt(index - 1);
        }

        protected virtual int MaxContextMessages => 8;

        public readonly List<Message> ExchangedMessages = new List<Message>();

        public AIConversation() { }

        /// <summary>
        /// Makes up to 8 attempts. A null from Fetch returns null at once, and a reply without
        /// Response retries immediately. An exception is logged and then waits attempt*300 ms, so
        /// the waits run 2400, 2100, ... down to 300 ms. After 8 misses the result is null.
        /// </summary>
        protected async Task<AIResponse> FetchResponse()
        {
            int attempt = 8;

            while (attempt > 0)
            {
                try
                {
                    var result = await Fetch();
                    if (result == null) return null;

                    var parsed = result.TrimOrEmpty().DeserializeJson<AIResponse>();
                    if (parsed != null && parsed.Response.HasValue()) return parsed;
                }
                catch (Exception ex)
                {
                    Log.For(this).Error(ex);
                    await Task.Delay(attempt * 300);
                }

                attempt--;
            }

            return null;
        }

        /// <summary>
        /// Static, so it is shared by every conversation. Some subclass Open methods set it true,
        /// and Begin clears it after greeting.
        /// </summary>
        protected static bool JustStarted = true;

        /// <summary>
        /// A null response adds nothing to the history.
        /// </summary>
        public async Task<AIResponse> FetchMessage(bool type = false)
        {
            var response = await FetchResponse();

            AiSaid(response?.Response, type);

            return response;
        }

        public class AIResponse
        {
            public string Response, EnglishTip;
        }

        async Task<string> Fetch()
        {
            var client = AppOpenAIApi.Get<Gpt4Api>();

            // This text takes the place of a model reply and goes through the same JSON parsing in
            // FetchResponse.
            if (client == null) return "Failed to connect to the API. Are you connected?";

            return await client.GetResponse(GetMessages(), TopicVersion);
        }

        public virtual void Add(string by, string message) => ExchangedMessages.Add(new Message(by, message));

        /// <summary>
        /// Starts a new topic id on every call but adds the greeting only while JustStarted is
        /// true. It returns the new id.
        /// </summary>
        public async Task<Guid> Begin()
        {
            var result = ChangeTopic();

            if (JustStarted)
            {
                AiSaid(BeginNewConversation());

                JustStarted = false;
            }

            return result;
        }

        /// <summary>
        /// Null or blank text is ignored. Otherwise the text is stored as an assistant message, and
        /// the event fires only when type is true.
        /// </summary>
        protected void AiSaid(string say, bool type = true)
        {
            if (say.HasValue())
            {
                Add(Lexi, say);
                if (type) LexiSaid?.Invoke(say);
            }
        }

        /// <summary>
        /// For first name "sam" this gives "Hi Sam,\n". With no name, Or falls back and gives "Hi
        /// there!,\n".
        /// </summary>
        protected virtual string BeginNewConversation() => $"Hi {UserSession.Current.FirstName.ToStringOrEmpty().ToProperCase().Or("there!")},\n";

        public virtual bool SupportsAudio => true;

        public virtual string Voice => null;
    }
}
