/*
 * Runs a sales-pitch conversation in which the persona asks questions that lead a free user toward
 * upgrading. It keeps a 30-message context and asks for a reply holding only Response. CanPitch
 * decides who is eligible, Open supplies a random opening question, and MonthlyPrice and
 * DailyPrice feed the backstory when set.
 */
using System;
using Newtonsoft.Json;
using Olive;

namespace Domain.Chat
{
    class BuyProConversation : AIConversation
    {
        /// <summary>
        /// The attribute applies only to MonthlyPrice; DailyPrice on the next line is a separate
        /// declaration without it.
        /// </summary>
        [JsonIgnore]
        internal string MonthlyPrice;
        internal string DailyPrice;

        /// <summary>
        /// Larger than the default 8, so each prompt keeps more of the dialogue.
        /// </summary>
        protected override int MaxContextMessages => 30;

        /// <summary>
        /// Fixed text plus a trial sentence chosen by IsIranian(), followed by pricing and
        /// behaviour rules. It replaces the base backstory, so no word line is added.
        /// </summary>
        protected override string GetBackstory()
        {
            var result = "I am a free user of the SolveRio app. Act as SolveRio's AI agent named Lexi, determined to convince me to upgrade to Pro. We both know that SolveRio pro has many benefits. For example, it provides video clips and photos to aid visual memory,  idioms and phrases to help me speak English like a native, AI chat to practice, IELTS and TOEFL word lists to help one get a higher score in those exams, etc. Ultimately, SolveRio Pro helps me to improve my English faster and enjoy a better life as a result. You believe it's worth even borrowing money to upgrade as investing in my English will always pay off. "
                       + (UserSession.Current.IsIranian() ? "There is no free trial for users in Iran. " : "It is free for 7 days to try. ");

            // The price sentence appears only when MonthlyPrice has a value; DailyPrice is
            // inserted as given.
            if (MonthlyPrice.HasValue()) result += $"Its monthly price is {MonthlyPrice} (based on annual subscription), which is only {DailyPrice} a day. ";

            result += "If I asked for a discount say you will discuss it and get back to me. Do not send any bank account details or suggest other payment methods. ";

            result += "Behave as an expert in influencing people. Don't hard-sell or pitch directly. Form everything you want to say as a question. Only ask me deep and clever questions that lead me to reach the conclusion to buy SolveRio Pro by myself. If I tried to change the subject or get you to teach me English, politely change the subject back to buying Pro. Never give up and keep asking questions until I am convinced to upgrade.";

            return result;
        }

        /// <summary>
        /// Pro users, children and accounts added in the last 24 hours are excluded. Example: an
        /// account added yesterday at 10:00, checked at 09:00 today, has DateAdded later than now
        /// minus one day, so the result is false.
        /// </summary>
        public static bool CanPitch()
        {
            if (UserSession.HasPro()) return false;
            if (UserSession.Current.DateAdded > System.DateTime.Now.AddDays(-1)) return false;
            if (UserSession.Current.IsChild) return false;

            return true;
        }

        /// <summary>
        /// The native language is appended as "in X.", so the reply is asked for in that language;
        /// Mistakes and EnglishTip are not requested.
        /// </summary>
        protected override string GetOutputInstructions(string userLastMessage) => "Return a JSON node in the format of { \"Response\": \"...\" } where 'Response' is Lexi's next message " + UserSession.Current.NativeLanguage.ToStringOrEmpty().WithWrappers("in ", ".");

        /// <summary>
        /// Splits the list into lines, trims them and returns one at random.
        /// </summary>
        public static string Open()
        {
            return "\nWhat inspired you to start learning English?\nHow long have you been studying English?\nWhat do you find most challenging about learning English?\nWhat do you like best about learning English?\nWhat goals do you have for learning English?\nWhat methods have you found most effective for learning English?\nWhat do you think are the most important English skills to learn?\nHow are you finding SolveRio so far?\nDo you participate in any English language classes or courses?\nWhat kind of English language activities do you find the most enjoyable?\nDo you find it difficult to understand native English speakers?\nDo you find it difficult to express yourself in English?\nWhat do you think is the most important reason for learning English?\nDo you have any plans for using English in the future?".ToLines().Trim().PickRandom();
        }
    }
}
