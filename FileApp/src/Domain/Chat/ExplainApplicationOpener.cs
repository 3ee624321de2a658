/*
 * Supplies question templates about when to use a word. The base Opener picks one and replaces {0}
 * with the word, so this opener always yields text and WordConversation's selection loop can end
 * on it.
 */
using Olive;
using System.Linq;

namespace Domain.Chat
{
    class ExplainApplicationOpener : Opener
    {
        /// <summary>
        /// Each line is one template; {0} sits inside quotes, so the word appears quoted.
        /// </summary>
        protected override string[] InitializeOptions() => "Under what circumstances would it be appropriate to use \"{0}\"?\nWhen is \"{0}\" applicable?\nWhat situations call for the use of \"{0}\"?\nHow can \"{0}\" be utilized effectively?\nIn what context is \"{0}\" relevant?\nCan you provide examples of situations where \"{0}\" is appropriate?\nHow do you determine when to use \"{0}\"?\nIs there a specific scenario in which \"{0}\" is necessary?\nCan you give me some examples of when \"{0}\" is appropriate?\nIn what situations might \"{0}\" be useful?\nWhen is it appropriate to use \"{0}\"?\nHow do you decide when to use \"{0}\"?\nWhat are some examples of situations in which \"{0}\" is applicable?\nWhen do you find it necessary to use \"{0}\"?\nCan you give me examples of when \"{0}\" is helpful?\n"
            .ToLines().Trim().ToArray();
    }
}
