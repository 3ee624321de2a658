namespace UI.Templates;

using Zebble;

/// <summary>
/// A page template with no nav bar or tabs: its body scroller fills it, and it is as tall as the
/// root (see the Blank rules of the styles).
/// </summary>
public class Blank : Page { }
