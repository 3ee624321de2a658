/*
 * Holds the running game's questions, computes and records its score, and logs correctly answered
 * words to a per-game file.
 */
using System.IO;
using System.Linq;

namespace Domain
{
    class GameSession
    {
        public static GameSession Current;

        public Game Game;

        public GameQuestion[] Questions;

        public FileInfo AnsweredFile => Zebble.Device.IO.File(Game.Key + "-Answers-v3.txt");

        public int CalculateScore()
        {
            // The score is the average of Score × 10 over all questions, wrong ones counting zero,
            // with integer division: 10 questions, three correct with Score 2 each, gives 60 / 10
            // = 6.
            if (Questions.None()) return 0;
            return Questions
                .Where(p => p.Status == UserAnswerStatus.Correct)
                .ToArray()
                .Sum(v => v.Score * 10) / Questions.Length;
        }

        public void SaveScore()
        {
            var score = CalculateScore();
            // Zero scores are not recorded; others are appended as a line "Key|ticks|score" to the
            // user's results, which are then saved in the background.
            if (score == 0)
                return;

            var newLine = Game.Key + "|" + LocalTime.UtcNow.Ticks + "|" + score;

            User.Current.GameResults += "\n" + newLine;
            UserFile.SaveInBackground();
        }

        public void MarkAnswered(GameQuestion question)
        {
            // Only correct answers are logged, one word ID per line.
            if (question.Status == UserAnswerStatus.Correct)
                AnsweredFile.AppendLine(question.Answer.ID.ToString());
        }
    }
}
