/*
 * Defines a settings row made of a label, a value text and a ">" arrow. The value text is bound to
 * an internal bindable behind the Value property. SetMissing toggles a "missing" CSS state on that
 * text, and defers the change until initialization completes if the text view does not exist yet.
 */
namespace UI.Modules
{
	using Domain;
	using System;
	using System.Threading.Tasks;
	using Zebble;
	using UI.Pages;

	[EscapeGCop("Auto-generated")]
	public class SettingRow : Row
	{
		readonly Bindable<string> ModifyValue = new Bindable<string>();

		public TextView ValueItem;

		public TextView ValueIcon;

		private TaskCompletionSource<bool> Waiting = new TaskCompletionSource<bool>();

		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();

			CssClass = "setting-row";

			var label = new TextView { Text = Label, CssClass = "label" };

			ValueItem = new TextView { Id = @"ValueItem", CssClass = "link-value" }.Bind("Text", ModifyValue);

			ValueIcon = new TextView { Id = @"ValueIcon", Text = @">" };

			await AddRange(label, ValueItem, ValueIcon);
		}

		public string Label { get; set; }

		public string Value
		{
			get => ModifyValue;
			set
			{
				// Skips Set when the value is unchanged.
				if (ModifyValue == value) return;
				ModifyValue.Set(value);
			}
		}

		public Task SetMissing(bool value)
		{
			if (ValueItem != null)
				return ValueItem.SetPseudoCssState("missing", value);

			// Before InitializeFromMarkup creates ValueItem, the state change is queued on
			// Waiting, and OnInitializing completes Waiting.
			Waiting
				.Task
				.ContinueWith(async t =>
				{
					if (t.IsCompleted)
					{
						await ValueItem.SetPseudoCssState("missing", value);
						Waiting = null;
					}
				});
			 
			return Waiting.Task;
		}

		public override async Task OnInitializing()
		{
			await base.OnInitializing();

			// Keeps the arrow as tall as the value text, and picks the arrow color from the dark
			// or light theme.
			ValueIcon.Height.BindTo(ValueItem.Height);

			if (UIContext.IsDark())
				ValueIcon.TextColor(Color.Parse("#E1E1E1"));
			else
				ValueIcon.TextColor(Color.Parse("#000000"));

			Waiting?.TrySetResult(true);
		}

		public override void Dispose()
		{
			base.Dispose();
			Waiting = null;
		}
	}
}
