namespace UI.Modules;

using Zebble;

/// <summary>
/// The layer over the whole page that holds a context menu; the styles place it on top.
/// </summary>
class ContextMenuBackdrop : Canvas { }
