namespace UI.Templates;

using Zebble;

/// <summary>
/// A loading indicator: its image, 90 high, centred on the screen by the styles.
/// </summary>
public class Indicator : Stack { }
