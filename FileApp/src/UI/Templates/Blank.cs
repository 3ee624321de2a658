namespace UI.Templates;

using Zebble;

/// <summary>
/// A page template with no nav bar or tabs, as tall as the root; its body scroller fills it.
/// </summary>
public class Blank : Page { }
