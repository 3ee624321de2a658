/// <summary>
/// Vertical and horizontal stacks that insert a gap view between children.
/// </summary>
class VButtonGroup : VSeparateBy<VGap>
{
}

class HButtonGroup : HSeparateBy<HGap>
{
}
