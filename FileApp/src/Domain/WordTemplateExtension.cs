/*
 * Reads a template file once per path, joins its trimmed lines into one space-separated string,
 * and keeps the result in a static cache.
 */
using System.Collections.Generic;
using Olive;
using Zebble;
using Zebble.IO;

namespace Domain
{
    public static class WordTemplateExtension
    {
        static readonly Dictionary<string, string> DefinitionFile = new();

        public static string GetFile(string templatePath)
        {
            // An empty cached value is read again from disk.
            if (DefinitionFile.TryGetValue(templatePath, out var value) && value.HasValue())
                return value;
            var definition = Device.IO.File(templatePath).ReadAllText().ToLines().Trim().ToString(" ");
            return DefinitionFile[templatePath] = definition;
        }
    }
}
