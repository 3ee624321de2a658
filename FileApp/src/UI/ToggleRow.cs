// ToggleRow, moved here from app_ui_components_toggle.cs, whose Toggle duplicates the Toggle of
// Fields.cs and stays out of the build.
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

namespace UI
{
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.Css.SourceCode("Components/Nav/Toggle.zbl")]
	class ToggleRow : Zebble.Row
	{
		public object target;
		public Zebble.ImageView Img = new ImageView();
		public Regular Label = new Regular();
		public Toggle Toggle = new Toggle();

		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			this.Img.Id = "Img";
			this.Label.Id = "Label";
			this.Label.CssClass = "MenuReg";
			this.Toggle.Id = "Toggle";
			// A tap only raises Changed; the row keeps the tapped value as its selection.
			this.Toggle.Changed.Handle(v => Toggle.Value = v);
			await this.AddRange<Zebble.View>(Img, Label, Toggle);
		}

		/// <summary>
		/// Setting Text turns on translation for the label, so the value is treated as a key to
		/// translate, not as final text.
		/// </summary>
		public string Text { set { Label.Translate = true; Label.Text = value; } }

		public string Icon { set => Img.CssClass = "icon " + value; }

		public AsyncEvent<bool> Changed => Toggle.Changed;

		public object Target
		{
			get => target;
			// The label comes from the target's string form converted from PascalCase; a null
			// target gives an empty label.
			set { target = value; Text = value.ToStringOrEmpty().ToLiteralFromPascalCase(); }
		}

		/// <summary>
		/// Forwards to the inner Toggle, so setting Selected repaints it without raising Changed.
		/// </summary>
		public bool Selected { get => Toggle.Value;  set => Toggle.Value = value; }
	}
}
