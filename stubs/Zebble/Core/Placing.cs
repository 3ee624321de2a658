// Stand-in for Zebble's placing of views: where a parent puts a child and how big a text is, by plain rules (no layout engine).
namespace Zebble
{
    using System.Linq;

    public partial class View
    {
        /// <summary>
        /// The X or Y a view without its own takes: its parent's padding and its own margin, and in a
        /// stack, along the stack's direction, after the siblings before it (ignored and absolute ones take no room).
        /// </summary>
        internal float PlacedAt(bool x)
        {
            if (parent is null || Absolute) return 0;
            var start = x ? parent.Padding.Left.CurrentValue + Margin.Left.CurrentValue : parent.Padding.Top.CurrentValue + Margin.Top.CurrentValue;
            if (parent is not Stack stack || x != (stack.Direction == RepeatDirection.Horizontal)) return start;
            return start + parent.CurrentChildren.TakeWhile(c => c != this).Where(c => !c.Ignored && !c.Absolute)
                .Sum(c => x ? c.CalculateTotalWidth() : c.CalculateTotalHeight());
        }

        /// <summary>The height a stack without its own takes: its children one under another (side by side in a horizontal stack) with their margins, and its padding.</summary>
        internal float? StackHeight()
        {
            if (this is not Stack stack) return null;
            var heights = CurrentChildren.Where(c => !c.Ignored && !c.Absolute).Select(c => c.CalculateTotalHeight()).DefaultIfEmpty(0);
            return (stack.Direction == RepeatDirection.Horizontal ? heights.Max() : heights.Sum()) + Padding.Top.CurrentValue + Padding.Bottom.CurrentValue;
        }

        /// <summary>Places again the siblings after this view, once its size has changed.</summary>
        internal void PlaceNextSiblings()
        {
            foreach (var next in parent?.CurrentChildren.SkipWhile(c => c != this).Skip(1) ?? Enumerable.Empty<View>()) { next.X.Update(); next.Y.Update(); }
        }

        /// <summary>The width or height a text takes with its padding (null for a view that shows no text).</summary>
        internal float? TextSize(bool width)
        {
            if (this is not TextView text) return null;
            if (width) return text.Font.GetTextWidth(text.Text) + Padding.Left.CurrentValue + Padding.Right.CurrentValue;
            return text.Font.GetTextHeight(ActualWidth - Padding.Left.CurrentValue - Padding.Right.CurrentValue, text.Text) + Padding.Top.CurrentValue + Padding.Bottom.CurrentValue;
        }
    }
}
