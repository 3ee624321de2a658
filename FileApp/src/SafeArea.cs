using Zebble;

namespace Zebble;

public class SafeArea : Stack
{
    bool noBottomInset, noTopInset;

    /// <summary>
    /// These setters are write-only. Each change reapplies the padding at once.
    /// </summary>
    public bool NoBottomInset { set { noBottomInset = value; UpdatePadding(); } }

    public bool NoTopInset { set { noTopInset = value; UpdatePadding(); } }

    /// <summary>
    /// A thin line along the bottom edge, between the content and what lies below it.
    /// </summary>
    public bool WithBorder { set => this.Border(bottom: value ? 1 : 0, color: Colors.Silver); }

    public SafeArea()
    {
        this.Size(Length.AutoStrategy.Container);
        UpdatePadding();
    }

    /// <summary>
    /// The left and right insets always apply. The top and bottom insets are dropped when the
    /// matching flag is set, unless an explicit argument overrides it.
    /// </summary>
    void UpdatePadding(bool? bottom = null, bool? top = null)
        => this.Padding(left: Device.Screen.SafeAreaInsets.Left, top: (top ?? !noTopInset) ? Device.Screen.SafeAreaInsets.Top : 0,
        right: Device.Screen.SafeAreaInsets.Right, bottom: (bottom ?? !noBottomInset) ? Device.Screen.SafeAreaInsets.Bottom : 0);
}
