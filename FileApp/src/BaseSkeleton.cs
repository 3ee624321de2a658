/// <summary>
/// Base canvas that hosts a container-sized web view and loads it once during initialization with
/// html/skeleton.html, whose style, script and content placeholders are filled by the subclass's
/// overrides; only content is required.
/// </summary>
abstract class BaseSkeleton : Canvas
{
	protected readonly WebView Host = new WebView
	{
		WebViewConfiguration =
		{
			AllowsInlineMediaPlayback = true,
			MediaTypesRequiringUserActionForPlayback = false,
		}
	}.Size(Length.AutoStrategy.Container);

	protected BaseSkeleton()
	{

	}

	public override async Task OnInitializing()
	{
		await base.OnInitializing();
		await Add(Host);
		await Host.SetHtml(GetHtml());
	}

	protected string GetHtml() => "html/skeleton.html".GetFile()
		.Replace("[__STYLE__]", GetStyle())
		.Replace("[__SCRIPT__]", GetScript())
		.Replace("[__CONTENT__]", GetContent());

	protected abstract string GetContent();

	protected virtual string GetStyle() => "";

	protected virtual string GetScript() => "";

	async Task Dump()
	{
		var temp = Device.IO.File("temp.html");
		// Page navigation commands are rewritten to console logging so the saved temp.html can be
		// viewed on its own.
		var html = Host.GetExecutableHtml()
			.Replace("window.location = 'http://' + command;", "console.log('http://' + command);");
		await temp.WriteAllTextAsync(html);
	}
}
