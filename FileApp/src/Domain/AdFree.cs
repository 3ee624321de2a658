/*
 * Builds a one-line upsell message by pairing a random motivational phrase with a random call to
 * action. A static flag flips on every call, so the phrase order alternates between calls across
 * the app. Phrases that start with "Because" always follow the call to action, because they read
 * as the reason for it. The result is plain text, joined by a single space.
 */
using System;
using Zebble;

namespace Domain
{
    class AdFree
    {
        /// <summary>
        /// Shared by all callers and flipped before it is read, so the first Create sees true and
        /// puts the call to action first.
        /// </summary>
        static bool AskFirst;

        /// <summary>
        /// Example: if the flag turns false and the picks are "Level up." and "Remove ads.", the
        /// result is "Level up. Remove ads."; on the next call the flag is true, so the call to
        /// action leads.
        /// </summary>
        public static string Create()
        {
            var motivation = Motivations.PickRandom();

            var cta = CallsToAction.PickRandom();

            // The toggle runs on every call, even when a "Because" phrase decides the order, so
            // the flag does not record which layout was actually used.
            AskFirst = !AskFirst;

            // Example: "Because life is short." with "Upgrade now." always gives "Upgrade now.
            // Because life is short.", whatever the flag holds.
            if (motivation.StartsWith("Because") || AskFirst)
                return cta + " " + motivation;
            else
                return motivation + " " + cta;
        }

        /// <summary>
        /// Each entry ends with punctuation, so joining with a space reads as two sentences. A new
        /// entry starting with "Because" is placed after the call to action without any other
        /// change.
        /// </summary>
        static string[] Motivations = {
            "We don't like ads either.",
            "You deserve better.",
            "30 Days Free",
            "Free for a month!",
            "Try it for 30 days.",
            "Try it free for a whole month.",
            "It's free for 30 days.",
            "First 30 days on us!",
            "Be our guest for a month!",
            "Just try it for 30 days.",
            "If you're serious about your English.",
            "Invest in your education.",
            "Up your level.",
            "Level up.",
            "Learning will be more enjoyable.",
            "Pay your fair share.",
            "Pay with money, not your time.",
            "Good things come to those who pay.",
            "Because you are fair.",
            "Support innovation.",
            "Because life is short.",
            "Life is about learning.",
            "Learn like a pro.",
            "Join the club.",
            "Join the elite.",
            "Be a real WordUper.",
            "Solverio your life!",
            "You aren't learning when you're waiting.",
            "Buy us a coffee.",
            "Give us love.",
            "Support us to support you.",
            "Help us do more for you.",
            "We're waiting for you.",
            "Know your worth.",
            "Speak English like a pro.",
            "Never stop learning.",
            "Words are priceless.",
            "You're worth it.",
            "Because you are kind.",
            "You grow, when you learn.",
            "Be just.",
            "Life is a journey of learning.",
            "Join the party.",
            "Listen to your heart.",
            "Generousity always comes back.",
            "You know you want to.",
            "Love yourself.",
            "Love learning. Love life.",
            "Live life to the fullest.",
            "Feed your brain.",
            "Embrace life.",
            "Every moment matters.",
            "It feels better.",
            "Time may be free, but its priceless.",
            "The time is now.",
            "If not now, when?",
            "Time never comes back.",
            "Every moment is precious.",
            "Because you are better than this.",
            "Money comes back. Time doesn't.",
            "You are who you think you are.",
            "Charm and be charmed.",
            "What are you waiting for?",
            "Join the SolveRio nation.",
            "Be a life champion.",
            "Believe in yourself.",
            "You choose how you live.",
            "It's your life.",
            "Because why not?",
            "Seek wisdom.",
            "Be wise.",
            "Reach your potential.",
            "It's not spending. It's investing.",
            "Invest in you.",
            "Your life will be richer.",
            "Focus.",
            "Pave your way to success.",
            "Invite success to your life.",
            "Thank you in advance.",
            "Indulge.",
            "You deserve a better life experience.",
            "Indulge yourself.",
            "Knowledge is power.",
            "Time is money.",
            "Let us help you more.",
            "Experience is priceless.",
            "The choice is yours.",
            "Support our foundation.",
            "Encourage innovation.",
            "Let us do more for you.",
            "Goodness comes back.",
            "Stop waiting.",
        };

        /// <summary>
        /// Any entry here can be paired with any motivation, in either order, so each one must read
        /// well both before and after a phrase.
        /// </summary>
        static string[] CallsToAction = {
            "Go ad free.",
            "Go ad-free.",
            "Subscribe now.",
            "Remove ads.",
            "Live ad free.",
            "Upgrade now.",
        };
    }
}
