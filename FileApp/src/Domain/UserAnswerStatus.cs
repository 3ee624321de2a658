/*
 * Answer outcome; Wrong, not None, is the default zero value.
 */
namespace Domain
{
    public enum UserAnswerStatus
    {        
        Wrong,
        Correct,
        None
    }

}
