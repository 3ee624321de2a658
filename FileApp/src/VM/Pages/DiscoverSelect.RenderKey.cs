namespace VM.Pages
{
    using System.Linq;
    using Domain;

    partial class DiscoverSelect
    {
        /// <summary>
        /// What a subject's row shows: the subject and how many of its words are known, still to
        /// learn, and not yet decided.
        /// </summary>
        static string RenderKey(Subject subject, UserKnowledge knowledge)
        {
            var words = subject.GetWords();
            return $"{subject.Id}:{subject.Name}:{words.Count(knowledge.CertainlyIncludes)}:{words.Count(x => !knowledge.IsUncertain(x))}:{words.Length}";
        }
    }
}
