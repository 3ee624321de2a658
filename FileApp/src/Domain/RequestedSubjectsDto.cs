/*
 * Carries subject ids, with an empty list as the default.
 */
using System.Collections.Generic;

namespace Domain
{
    public class RequestedSubjectsDto
    {
        public IEnumerable<int> Subjects { get; set; } = new List<int>();
    }
}
