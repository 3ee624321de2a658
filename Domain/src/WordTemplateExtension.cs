/*
 * Reads a template file from local state, joins its trimmed lines with spaces and caches the text
 * by path. An empty result is not reused, so that file is read again on the next call.
 */
using Olive;
using System.Collections.Generic;

namespace Domain
{
    public static class WordTemplateExtension
    {
        static readonly Dictionary<string, string> DefinitionFile = new Dictionary<string, string>();

        public static string GetFile(string templatePath)
        {
            if (DefinitionFile.TryGetValue(templatePath, out var result) && result.HasValue())
                return result;

            var fileContent = UserSession.LocalState.GetFile(templatePath).ReadAllText().ToLines().Trim().ToString(" ");
            return DefinitionFile[templatePath] = fileContent;
        }
    }
}
