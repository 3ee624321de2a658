/*
 * Runs the UI test suite inside the app. It freezes the local clock, shortens animations, then
 * runs the chosen tests one after another on a new thread. A test fails by throwing: the first
 * failure shows an alert with the test name and message and stops the run, while a full pass ends
 * with a completion alert. All scenarios share one app session and run in the listed order.
 */
using Domain;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using UI.Modules;
using UI.Pages;
using static UI.Pages.Guide;
using Zebble;

namespace UI.Tests
{
    class TestOrchestrator
    {
        static DateTime TestingTime = "2022/01/01 10:00:00".To<DateTime>();
        /// <summary>
        /// Onboarding and Login each run a single test; any other value, such as Normal, runs the
        /// full user scenarios.
        /// </summary>
        static TestingScope Scope = TestingScope.Normal;

        internal static void Run()
        {
            // Every read of the local time returns the fixed TestingTime, so time-dependent
            // screens show the same values on each run.
            LocalTime.RedefineNow(() => TestingTime);

            MakeItFast();

            Thread.Pool.RunOnNewThread(async () =>
            {
                foreach (var test in GetTests())
                {
                    try
                    {
                        await test.Run();
                        Device.Log.Success($"Test \"{test.GetType().Name}\" ran successfully");
                        // A one-second pause separates each passing test from the next.
                        await Task.Delay(1.Seconds());
                    }
                    catch (Exception ex)
                    {
                        await Alert.Show($"Test failed: \"{test.GetType().Name}\"\n\n" + ex.Message);
                        return;
                    }
                }

                await Alert.Show("TESTS COMPLETED");
            });
        }

        /// <summary>
        /// Cuts the default, list-item slide, switch and game-view exit animations to one frame,
        /// and switches assessment cards and durations to test mode.
        /// </summary>
        static void MakeItFast()
        {
            AssessmentCard.SetTestMode();
            Durations.SetTestMode();

            Animation.DefaultDuration = Animation.OneFrame;
            Animation.DefaultListItemSlideDuration = Animation.OneFrame;
            Animation.DefaultSwitchDuration = Animation.OneFrame;

            GameView.AnimateOutDuration = Animation.OneFrame;
        }

        static IEnumerable<UITest> GetTests() => Scope switch
        {
            TestingScope.Onboarding => new IntroPageTest[] { new IntroPageTest() },
            TestingScope.Login => new LoginLogoutTest[] { new LoginLogoutTest() },
            _ => GetUserScenarios(),
        };

        /// <summary>
        /// As an iterator, this body runs only when the loop in Run starts enumerating.
        /// PsudoUser.Initialize therefore runs on the test thread, just before the first scenario.
        /// </summary>
        static IEnumerable<UITest> GetUserScenarios()
        {
            PsudoUser.Initialize();

            yield return new DiscoverPageTest();
            yield return new SearchPageTest();

            yield return new RegisterPageTest();

            // Scn1:
            yield return new PracticePageTest();

            // Scn 2:a
            yield return new ConfuseMe_GameHomePageTest();

            // Scn2:b
            yield return new ConfuseMeScn2_GameHomePageTest();

            // Scn 2:c
            yield return new ConfuseMeScn3_GameHomePageTest();

            // Scn 2:d
            yield return new ConfuseMeScn4_GameHomePageTest();

            // Scn 3:a
            yield return new SaidWhat_GameHomePageTest();

            // Scn3:b
            yield return new SaidWhatScn2_GameHomePageTest();

            // Scn 3:c
            yield return new SaidWhatScn3_GameHomePageTest();

            // Scn 3:d
            yield return new SaidWhatScn4_GameHomePageTest();

            // Scn 4
            yield return new SmartEyesGameTest();

            // Scn 5
            yield return new KnowledgeMapTest();

            // Scn 6
            yield return new MyWordsPageTest();

            // Scn 7:a
            yield return new Scn1_MyWordsPageTest();

            // Scn 7:b
            yield return new Scn2_MyWordsPageTest();

            // Scn 8
            yield return new AddWords_MyWordsPageTest();

            // Scn 9
            yield return new SubscribePageTest();

            // Scn 10
            yield return new ExplorePageTest();

            // Scn 11
            yield return new ExploreScn2_PageTest();

            // Scn 12: The last step
            yield return new SettingsPageTest();
        }
    }
}
