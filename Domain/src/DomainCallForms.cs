namespace Domain
{
    /// <summary>
    /// Call forms the pages use on domain objects, led to the members that do the work.
    /// </summary>
    public static class DomainCallForms
    {
        /// <summary>
        /// The subject that shows the custom list (null if the list has none).
        /// </summary>
        public static Subject GetSubject(this CustomWordList @this) => CustomWordListsOperator.GetSubject(@this);
    }
}
