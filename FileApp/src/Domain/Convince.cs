/*
 * Builds a small tree of questions with answer choices and drives moving through it. Each Question
 * holds its title, intro and answers, and Add chains answers onto it. When an answer that has a
 * follow-up factory is run, the next question is built at that moment, linked back to the current
 * one and announced through the static OnShow event. Showing it is left to whatever subscribes to
 * OnShow. An answer with no follow-up just shows its own text as an alert.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;

namespace Domain
{
    class Convince
    {
        public class Question
        {
            /// <summary>
            /// Set by Answer.Run to the question whose answer led here; it stays null on a root
            /// question such as a fresh WontPay.
            /// </summary>
            public Question Back;
            public string Title;
            public string Intro;
            public List<Answer> Answers = new List<Answer>();

            public Question(string title, string intro = null)
            {
                Title = title;
                Intro = intro;
            }

            /// <summary>
            /// Returns this so answers can be chained. The factory is only called when the answer
            /// is run, so follow-up questions are built lazily.
            /// </summary>
            public Question Add(string answer, Func<Question> next = null)
            {
                Answers.Add(new Answer(this, text: answer, next: next));
                return this;
            }

            internal static void Show(Question question) => OnShow.Raise(question);

            public static readonly AsyncEvent<Question> OnShow = new();
        }

        public class Answer
        {
            Question Question;
            public string Text;
            Type NextPage; Func<Question> Next;

            /// <summary>
            /// Returns at once after raising OnShow without awaiting its handlers; the alert task
            /// is only returned when there is no follow-up.
            /// </summary>
            public Task Run()
            {
                if (Next != null)
                {
                    var q = Next();
                    q.Back = Question;
                    Question.Show(q);
                    return Task.CompletedTask;
                }
                else return Alert.Show(Text);
            }

            public Answer(Question question, string text, Func<Question> next = null)
            {
                Question = question;
                Text = text;
                Next = next;
            }
        }

        /// <summary>
        /// Computed on every access, so each read yields a new, unlinked question tree.
        /// </summary>
        public static Question WontPay => new Question("Why should I Pay?", "If you did pay, what would be the reason?")
            .Add("I don't care about my English", WhyNotCareAboutEnglish)
            .Add("I don't think SolveRio is good", UnimportantEnglish)
            .Add("My money. I keep it!", KeepMyMoney);

        /// <summary>
        /// These answers have no factory, so running one shows its text in an alert.
        /// </summary>
        static Question UnimportantEnglish()
       => new Question("Better than SolveRio?", "Do you know a tool or method more effective than SolveRio for improving your vocabulary?")
           .Add("Yes I have already found it")
           .Add("Not sure, but I can search")
           .Add("SolveRio is the best, actually");

        static Question WhyNotCareAboutEnglish()
        => new Question("Better English, Better Opportunities", "Would any of the following be a positive thing in your life?")
            .Add("Better employment/business opportunities")
            .Add("Able to immigrate for the right opportunity")
            .Add("Enjoy movies & TV shows more");

        static Question KeepMyMoney()
        => new Question("Money is to be spent", "Money is not eternal. Assuming you don't need all your money for life essentials, what would you spend that £2.49/month on instead of SolveRio?")
            .Add("Coffee, snacks or a meal")
            .Add("A cheap T-shirt")
            .Add("Rent an old movie")
            .Add("Other");
    }
}
