/*
 * Thin divider canvases in Shade1 colour. HRule fills the container width at height 1, and VRule
 * fills the container height at width 1.
 */
using Domain;
using Zebble;

/// <summary>
/// A horizontal or vertical rule/divider line.
/// </summary>
abstract class Rule : Canvas
{
    public Rule() => this.BackgroundColor(SolveRioColors.Shade1);
}

class HRule : Rule
{
    /// <summary>
    /// Any assignment, even false, makes the rule 4 thick.
    /// </summary>
    public bool Thick { set => this.Height(4); }

    public HRule() => this.Width(Length.AutoStrategy.Container).Height(1);
}

class VRule : Rule
{
    public bool Thick { set => this.Width(4); }

    public VRule() => this.Height(Length.AutoStrategy.Container).Width(1);
}
