/*
 * Holds wording for share messages about the app. The static fields each give a DynamicWord a set
 * of alternative phrasings for one slot: the app's name, praise, verbs such as try or suggest, and
 * feelings. Emotions and Descriptions build arrays of sentence templates from these fields.
 * GetMessage, the only public member, returns one fixed sentence and uses none of them.
 */
namespace Domain
{
    class Share
    {
        /// <summary>
        /// Alternative ways of naming the app. The templates insert this field wherever the app is
        /// mentioned, so its phrasings must read correctly both at the start of a sentence and
        /// after a verb.
        /// </summary>
        static readonly DynamicWord SolveRio = new("the #SolveRio app", "#SolveRio", "the new #SolveRio app", "#SolveRio Vocabulary", "#SolveRio Vocabulary app");
        static readonly DynamicWord Good = new("fantastic", "tremendous", "terrific", "impressive", "outstanding", "marvellous", "wonderful", "phenomenal", "superb",
            "magnificent", "excellent", "fabulous", "super", "stellar", "awesome", "brilliant", "amazing", "stunning", "incredible", "unbelievable");
        static readonly DynamicWord Practical = new("practical", "easy", "effective", "realistic", "workable", "helpful", "useful");
        /// <summary>
        /// Some templates call Sometimes() on this field and others use it directly. It includes
        /// "100%", which fits before an adjective such as "fantastic".
        /// </summary>
        static readonly DynamicWord Really = new("really", "utterly", "just", "truly", "definitely", "undoubtedly", "undeniably", "absolutely", "certainly", "surely", "indeed", "clearly", "totally", "100%");
        static readonly DynamicWord Definitely = new("definitely", "absolutely", "certainly", "surely");
        static readonly DynamicWord Try = new("try", "check out", "download", "install");
        static readonly DynamicWord TryIt = new("try it", "check it out", "give it a try", "install it", "download it");
        static readonly DynamicWord Suggest = new("suggest", "recommend");
        static readonly DynamicWord Love = new("love", "am in love with", "am passionate about", "enjoy using", "adore",
           "am devoted to", "cherish", "admire", "am delighted by", "am amused by", "am fond of", "am pleased by", "am excited about",
           "couldn't be happier", "am happy with", "am in awe of", "love everything about");
        static readonly DynamicWord Fun = new("fun", "engaging", "enjoyable", "amusing", "interesting", "lively", "nice", "neat", "entertaining", "delightful", "pleasant");
        /// <summary>
        /// The phrasings start with a capital letter because this field only opens a question.
        /// </summary>
        static readonly DynamicWord Want = new("Want", "Desire", "Plan", "Need", "Hope", "Aspire", "Intend");
        static readonly DynamicWord Improve = new("improve", "upgrade", "enhance", "boost", "revamp", "brush up", "perk up", "advance");
        static readonly DynamicWord Delight = new("delight", "pleasure", "happiness", "joy", "enjoyment", "fun");
        static readonly DynamicWord Pure = new("just", "pure", "absolute");
        static readonly DynamicWord Method = new("method", "approach", "style", "way", "technique", "system");
        static readonly DynamicWord Finally = new("finally", "at last");
        static readonly DynamicWord Boring = new("boring", "tedious", "dull", "painful");
        static readonly DynamicWord Happy = new("happy", "glad", "delighted", "overjoyed");
        static readonly DynamicWord Found = new("found", "came across", "came upon", "discovered", "ran into", "noticed");
        static readonly DynamicWord Wanted = new("wanted", "hoped for", "dreamed for", "wished for", "dreamed about", "craved", "looked for", "sought");

        /// <summary>
        /// The array is built anew on every call, so each interpolation, and any DynamicWord call
        /// inside it, runs again every time. Templates that read "what {Good.PreNoun()} app" call
        /// PreNoun() rather than inserting the field directly. Apart from the last entry, every
        /// template opens with or contains at least one DynamicWord field.
        /// </summary>
        static string[] Emotions() =>
            new[]
            {
                $"{Try} {SolveRio}. It's {Really.Sometimes()}{Good}!",
                $"I {Suggest} that you {Try} {SolveRio}. It's {Really.Sometimes()}{Good}.",
                $"I {Love} {SolveRio}. {Definitely} {TryIt}!",
                $"Have you seen {SolveRio}? It's {Really.Sometimes()}{Good}!",
                $"{SolveRio} is {Really.Sometimes()}{Good}! {Definitely} {TryIt}!",
                $"{SolveRio} is {Really.Sometimes()}{Good}!",
                $"Finally, a {Really} {Practical} {Method} to improve English vocab!",
                $"Hard to believe how {Good} {SolveRio} is!",
                $"What {Good.PreNoun()} app! {SolveRio} made my life so much simpler.",
                $"{SolveRio}, what {Good.PreNoun()} app!",
                $"{SolveRio} saved my life! {Definitely} {Try} it.",
                $"{Want} to {Improve} your English vocab? I {Definitely} {Suggest} {SolveRio}.",
                $"{SolveRio} is like dream coming true.",
                $"{SolveRio} is {Really} {Fun.PreNoun()} way to learn!",
                $"Stop whatever you're doing and download {SolveRio}!",
                $"I {Suggest} {SolveRio} to every friend and family.",
                $"{Finally} learning isn’t {Boring} anymore! I’m so {Happy} I {Found} this app.",
                $"{SolveRio}… I always {Wanted} something like this.",
                $"{SolveRio} is another example of how technology can change lives.",
                $"I'm officially a fan of {SolveRio}!",
                "SolveRio all the way"
            };

        /// <summary>
        /// The array is rebuilt on every call, like Emotions. Only five entries are interpolated,
        /// using Improve, the app name, Pure, Delight and Method; the rest are fixed sentences.
        /// </summary>
        static string[] Descriptions() =>
            new[]
            {
                "It helps you to find the right English words to learn.",
                "With movies, songs and quotes, it makes learning so much fun.",
                "A better alternative to wasting time on social media!",
                "It's different from any other English app I've seen.",
                $"It makes it dead simple to {Improve} your English",
                $"Learning new words can be rather dreary, but not with {SolveRio}.",
                "Who would have thought learning could be so much fun?!",
                "For children and adults alike, it's the best way to learn.",
                "It makes you want to learn more everyday.",
                "Believe me, it's the easiest way to learn.",
                $"Learning with {SolveRio} is {Pure} {Delight}.",
                $"I can't think of a better {Method}.",
                "It doesn't just teach, but remind you to never forget.",
                "Learn something new every day.",
                "It's is like a teacher dedicated to ensuring you learn.",
                "It makes you sound smarter when you speak.",
                "Kids and adults can enjoy it alike.",
                "It has succeeded in doing what school could not.",
                "A fun and fruitful activity for all ages.",
                "It's become a part of my journey towards self improvement.",
                "It's relaxing and entertaining, whilst also being informative.",
                "It does not only teach you new words, but shows you how to use them in real life.",
                "Since I got the app, I haven’t been the same. You should try it too.",
                "I can’t stop using it.",
                "It’s like a dictionary, but way more fun and exciting. I 100% approve.",
                "Try it once, and you'll become a fan.",
                "It maps out your lapses in vocabulary and gives you a personalized learning experience.",
            };

        /// <summary>
        /// The text is a fixed literal, so it returns the same sentence every time and never draws
        /// on Emotions, Descriptions or any DynamicWord field.
        /// </summary>
        public static string GetMessage() =>
            "Have you seen SolveRio? It's an amazing AI-based app to perfect your vocabulary.";
    }
}
