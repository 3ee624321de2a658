/// <summary>
/// Canvas that places children left to right, wrapping to a new row when the next child plus its
/// horizontal margins would pass the right padding edge. Each finished row is then shifted so it is
/// centered in the full width. Layout reruns when the width, left, top or right padding, or parent
/// changes, or when any child's size or margins change. It reports its auto height as the lowest
/// child bottom plus the bottom padding.
/// </summary>
class CenteredFlowLayout : Canvas, IAutoContentHeightProvider
{
	readonly AsyncEvent HeightChanged = new("HeightChanged");

	AsyncEvent IAutoContentHeightProvider.Changed => HeightChanged;

	float IAutoContentHeightProvider.Calculate()
		=> CurrentChildren.MaxOrDefault(x => x.ActualBottom) + Padding.Bottom();

	bool IAutoContentHeightProvider.DependsOnChildren() => true;

	public override async Task OnInitializing()
	{
		await base.OnInitializing();

		Width.Changed.Handle(LayoutChildren);
		Padding.Left.Changed.Handle(LayoutChildren);
		Padding.Top.Changed.Handle(LayoutChildren);
		Padding.Right.Changed.Handle(LayoutChildren);
		ParentSet.Handle(LayoutChildren);
	}

	protected override async Task OnChildAdded(View view)
	{
		await base.OnChildAdded(view);

		var lengths = new[] { view.Width, view.Height, view.Margin.Left, view.Margin.Right, view.Margin.Bottom, view.Margin.Top };
		foreach (var child in lengths)
			child.Changed.Handle(LayoutChildren);

		LayoutChildren();
	}

	public void LayoutChildren()
	{
		// With no parent the layout is skipped; the ParentSet handler runs it again once the
		// parent is attached.
		if (parent == null) return;

		var left = Padding.Left.CurrentValue;
		var x = left;
		var y = Padding.Top.CurrentValue;
		var width = ActualWidth - Padding.Horizontal();
		var parentY = y;
		var rows = new List<List<View>> { new() };

		foreach (var child in CurrentChildren)
		{
			var padding = child.Margin.Horizontal();
			var paddingLeft = child.Margin.Left.CurrentValue;

			var childWidth = child.ActualWidth + padding;

			// Example: left padding 10 and inner width 100 give an edge of 110, so a child at x 90
			// whose total width is 30 wraps to x 10 on a new row.
			if (x + childWidth > left + width)
			{
				x = left;
				y = parentY;
				rows.Add(new());
			}

			rows.Last().Add(child);

			child.X(x + paddingLeft).Y(y);
			// parentY tracks the lowest bottom so far, including the bottom margin, and becomes
			// the top of the next row.
			parentY = Math.Max(child.ActualBottom + child.Margin.Bottom(), parentY);
			x = child.ActualRight + child.Margin.Right.CurrentValue;
		}

		// CENTERING -----
		foreach (var row in rows.Where(x => x.Any()))
		{
			var rowWidth = row.Sum(x => x.CalculateTotalWidth()) - row.First().Margin.Left() - row.Last().Margin.Right();

			// Example: ActualWidth 300, row width 200 and a first child at x 10 give a shift of
			// (300 - 200) / 2 - 10 = 40 for every child in the row.
			var originDelta = (ActualWidth - rowWidth) / 2f - row.First().ActualX;

			foreach (var child in row)
				child.X(child.ActualX + originDelta);
		}
	}
}
