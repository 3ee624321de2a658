#if DEBUG
namespace UI.Tests
{
    using Domain;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Zebble;
    using Zebble.Testing;

    public class PsudoUser
    {
        public static void Initialize()
        {
            Domain.User.Current.LanguageLevel = LanguageLevels.Fluent;
            Domain.User.Current.CompletedIntro = true;
            Domain.User.Current.CompletedAssessment = true;
            Session.DismissAllGuides = true;

            var words = GetAssessmentData();

            foreach (var word in words)
            {
                var assesmentWord = Words.ById(word.Key);
                if (word.Value == UserWordChoice.Knew)
                    UserSession.Knowledge.AddToKnew(assesmentWord);
                else UserSession.Knowledge.AddToLearn(assesmentWord);
            }
        }

        public static Dictionary<int, UserWordChoice> GetAssessmentData()
        {
            var digits = Math.PI.ToString().Where(x => x.IsDigit()).Take(10).ToArray();

            return AssessmentBatch.GetAssessmentWordIds()
                           .ToDictionary(x => x, x => digits[x % 10] % 2 == 0 ? UserWordChoice.Knew : UserWordChoice.ToLearn);
        }
    }
}
#endif
