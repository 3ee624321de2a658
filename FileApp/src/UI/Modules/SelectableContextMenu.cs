namespace UI.Modules;

using Zebble;

/// <summary>
/// A context menu whose items can be selected, shown on a ContextMenuBackdrop.
/// </summary>
class SelectableContextMenu : Stack { }
