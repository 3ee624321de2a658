namespace UI.Modules;

using Zebble;

/// <summary>
/// A block of the knowledge map on the full map page; its colours come from the styles.
/// </summary>
class KnowledgeMapBlock : Stack { }
