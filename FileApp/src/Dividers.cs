/// <summary>
/// Stack that, just before rendering, inserts a new separator view ahead of every child except the
/// first; the vertical and horizontal subclasses only set the stacking direction.
/// </summary>
public abstract class SeparateBy<TSeparator> : Stack where TSeparator : View, new()
{
	public SeparateBy() => this.Width(Length.AutoStrategy.Container).Height(Length.AutoStrategy.Content);

	public override async Task OnPreRender()
	{
		await base.OnPreRender();
		// With n children this adds n - 1 separators, and a single child gets none.
		await CurrentChildren.Skip(1).Do(x => AddBefore(x, new TSeparator()));
	}
}

class VSeparateBy<TSeparator> : SeparateBy<TSeparator> where TSeparator : View, new()
{
	public VSeparateBy() => this.Set(x => x.Direction = RepeatDirection.Vertical);
}

public class HSeparateBy<TSeparator> : SeparateBy<TSeparator> where TSeparator : View, new()
{
	public HSeparateBy() => this.Set(x => x.Direction = RepeatDirection.Horizontal);
}
