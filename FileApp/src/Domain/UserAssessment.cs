/*
 * Records whether a user knows a word, linked by word text and an optional user.
 */
using System;

namespace Domain
{
    public class UserAssessment
    {
        public bool? Known { get; set; }
        public string Word { get; set; }
        public Guid? UserId { get; set; }
        public User User { get; set; }
    }
}
