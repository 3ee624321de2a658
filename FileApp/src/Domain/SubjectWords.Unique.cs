/*
 * A word list for one subject, titled by the subject's ToString, with its image and info, keeping
 * the subject as Reference.
 */
using System.Linq;
using Olive;

namespace Domain
{
    public class SubjectWords : WordList
    {
        public SubjectWords(Subject subject) : base(subject.ToString(), null, subject.GetImage(), subject.Info)
        {
            Reference = subject;
        }

        public Subject Subject => (Subject)Reference;
    }
}
