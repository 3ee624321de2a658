/*
 * Asks a chat API for JSON feedback on a learner's text and stores the parsed items. The prompt
 * asks for fragment, index, suggestion and reason fields, and the API is resolved by type. A
 * successful parse replaces Items and increments today's writing-tips counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain.Chat.OpenAI;
using Newtonsoft.Json;

namespace Domain;

public class WritingFeedbackModel
{
    public async Task<List<Item>> Fetch<TApi>(string original) where TApi : IChatApi
    {
        // The learner's text is embedded verbatim inside quotes in the prompt.
        string format = $@"Context: The following text is written by an English learner:

""{original}""

Your task: Return a json array (without any Markdown or code block formatting) of feedback items (ideally between 5 and 10) for how to improve this text (grammar, vocabulary, etc). Each item should relate to either a single word or a small fragment of the text, with the following fields:
  Fragment: The exact text fragment from the original text to which this feedback item relates.
  Index: The index of the first character of the fragment in the text.
  Suggestion: The proposed replacement for that fragment.
  Reason: Explain this suggestion in simple terms.";

        var api = Domain.Chat.OpenAI.AppOpenAIApi.Get<TApi>();
        var response = await api.GetResponse([new Message("user", format)], System.Guid.NewGuid());
        try
        {
            // The counter only increments after a successful parse. Any exception is swallowed,
            // leaving Items as it was before, which is empty on the first call.
            Items = System.GeneralExtensions.DeserializeJson<Item[]>(response).ToList();
            DailyCounter.WritingTips.Today++;
        }
        catch { }

        return Items;
    }

    public List<Item> Items = [];

    public class Item
    {
        public int Index;
        public string Fragment;
        public string Suggestion;
        public string Reason;
    }
}
