namespace Domain
{
    /// <summary>
    /// The parts of a conversation a lesson card belongs to (the values of its Part).
    /// </summary>
    public static class LessonCardPart
    {
        public const string Question = "question", Answer = "answer";
    }
}
