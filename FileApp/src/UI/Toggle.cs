/*
 * Two-button on/off switch: tapping a button sets Value, which restyles both buttons, and raises
 * Changed with the new value. Changed is raised on every tap, including when the tapped button was
 * already selected.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

namespace UI
{
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.Css.SourceCode("Components/Nav/Toggle.zbl")]
	class Toggle : Zebble.Row
	{
		public Zebble.Button OffButton = new Button();
		public Zebble.Button OnButton = new Button();

		public readonly Zebble.AsyncEvent<bool> Changed = new Zebble.AsyncEvent<bool>("Changed", "/Users/runner/work/1/s/App.UI/Components/Nav/Toggle.zbl.cs");

		/// <summary>
		/// Builds the two buttons, turns off their tap flash and hooks each tap to its handler,
		/// then adds them in the order Off, On.
		/// </summary>
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			this.OffButton.Id = "OffButton";
			this.OffButton.Text = "Off";
			this.OffButton.AutoFlash = false;
			this.OffButton.On(x => x.Tapped, OffTapped, "/Users/runner/work/1/s/App.UI/.zebble-generated.cs", 872);
			this.OnButton.Id = "OnButton";
			this.OnButton.Text = "On";
			this.OnButton.AutoFlash = false;
			this.OnButton.On(x => x.Tapped, OnTapped, "/Users/runner/work/1/s/App.UI/.zebble-generated.cs", 877);
			await this.AddRange<Zebble.View>(OffButton, OnButton);
		}

		public override async Task OnInitializing()
		{
			this.Width(100).Margin(all: 5, horizontal: 0);
			await base.OnInitializing();
			new[] { OnButton, OffButton }.Do(x =>
			{
			  x.Font(size: 12).Size(50, 30).Padding(bottom: 8);
			});
			OnButton.BorderRadius(null, null, 0, 12);
			OffButton.BorderRadius(null, null, 12, 0);
		}

		Task OffTapped() => Changed.Raise(Value = false);

		Task OnTapped() => Changed.Raise(Value = true);

		public bool Value
		{
			get => value;
			// The chosen button is styled as selected and the other as unselected, so both buttons
			// stay in step with the field.
			set { this.value = value; Select(value ? OnButton : OffButton); Unselect(value ? OffButton : OnButton); }
		}

		void Unselect(Zebble.Button button)
		{
			// Unselected colours depend on the dark session flag at the time of the call.
			button.TextColor(Session.IsDark ? SolveRioColors.Grey5 : SolveRioColors.Eggplant2);
			button.BackgroundColor = Session.IsDark ? SolveRioColors.Grey3 : SolveRioColors.Cloud;
		}

		void Select(Zebble.Button button)
		{
			button.TextColor(SolveRioColors.White);

			// A selected On button is turquoise and a selected Off button a lightened grey, both
			// with white text.
			if (button == OnButton)
				button.BackgroundColor = SolveRioColors.Turquoise;
			else
				button.BackgroundColor = SolveRioColors.Grey3.Lighten(90);
		}

		bool value;
	}
}
