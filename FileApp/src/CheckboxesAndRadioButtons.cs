/*
 * Row-based check controls made of a background icon, an overlaid tick icon, a small gap, and a
 * stacked label with an optional detail line. The checked state is simply the tick icon's
 * visibility. Subclasses choose checkbox or radio artwork after the base has added the views.
 */
using UI;
abstract class Mark : Row
{
	protected readonly Icon BG = new Icon().Set(x => x.Sm = true);
	protected readonly Icon Icon = new Icon().Absolute(true).Size(16).Padding(0).Margin(3);
	protected readonly Light Label = UIExtensions.Translate(new Light()).Padding(left: 3);
	protected readonly Info Info = UIExtensions.Translate(new Info()).Padding(left: 3).TextAlignment(Alignment.Left);
	protected readonly Stack TextContainer = new();

	public string Text { get => Label.Text; set => Label.Text(value); }
	public string Detail { set => Info.Text(value); }

	/// <summary>
	/// Unchecking sets the tick's Ignored flag, which hides the tick over the background.
	/// </summary>
	public virtual bool Checked { get => !Icon.Ignored; set => Icon.Ignored(!value); }

	public Mark()
	{
		this.Padding(top: 7.5f);
	}

	public override async Task OnInitializing()
	{
		await base.OnInitializing();
		await Add(BG);
		await Add(Icon);
		await Add(new HGap().Sm());
		await Add(TextContainer);
		await TextContainer.Add(Label);

		// Detail must be set before initialization; only then is the info line added and the label
		// bolded.
		if (Info.Text.HasValue())
		{
			Label.Bold();
			await TextContainer.Add(Info);
		}
	}
}

class CustomCheckBox : Mark
{
	public override async Task OnInitializing()
	{
		await base.OnInitializing();
		BG.Of("checkbox-bg");
		Icon.Of("checkbox-tick");
	}
}

class CustomRadio : Mark
{
	public override async Task OnInitializing()
	{
		await base.OnInitializing();
		BG.Of("radiobox-bg");
		Icon.Of("radiobox-tick");
	}
}
