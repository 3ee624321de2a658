/*
 * Where translations sit relative to English definitions: before, after, or per definition.
 */
namespace Domain
{
    public enum TranslationLocation
    { 
        BeforeEnglishDefinitions,  AfterEnglishDefinitions, PerEnglishDefinition
    }
}
