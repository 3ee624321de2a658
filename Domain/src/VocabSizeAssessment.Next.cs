namespace Domain;

using Olive;
using System.Linq;

partial class VocabSizeAssessment
{
	/// <summary>
	/// The next statement to assess: the first range of the initial round with words still
	/// uncertain, remembered as explored. Null once the learner lacks most words of a range, or
	/// every range is answered.
	/// </summary>
	public static Statement Next()
	{
		if (LimitRange().HasValue) return null;

		var next = InitialRound.FirstOrDefault(x => !x.Completed());
		if (next == null) return null;

		LastExplored = next;
		if (!NavigatedStatements.Contains(next)) NavigatedStatements.Add(next);
		return next;
	}
}
