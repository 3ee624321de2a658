/*
 * Popup that lets the user undo the last answer. UNDO closes it with true, the sure button with
 * false, and once shown a one-second countdown closes it with false by itself. Each exit stops the
 * shared timer first so it cannot close the popup a second time.
 */
using System;
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
	public partial class UndoOptions : Stack
	{
		/// <summary>
		/// Initial label bound to sureBtn; the countdown later writes sureBtn.Text directly.
		/// </summary>
		Bindable<string> sureBtnText = new Bindable<string>("I'm sure");

		public string Title { get; set; } = "You can undo your last answer, if you are not sure.";

		Button sureBtn;
		Zebble.Services.Timer timer;

		public override async Task OnInitializing()
		{
			await base.OnInitializing();

			var undoButton = new Button()
				.Id("undoBtn")
				.CssClass("UnodOptionButton")
				.Text("UNDO")
				.Background(Colors.DarkOrange)
				.On(x => x.Tapped, async () =>
			{
				timer?.Stop();
				await Nav.HidePopUp(true);
			});

			sureBtn = new Button()
				.Id("sureBtn")
				.CssClass("UnodOptionButton")
				.Background(Colors.Green)
				.Bind("Text", sureBtnText)
				.On(x => x.Tapped, async () =>
				{
					timer?.Stop();
					await Nav.HidePopUp(false);
				});

			await OptionsStack.Add(undoButton);
			await OptionsStack.Add(sureBtn);

			await WhenShown(HandleShownShown);
		}

		Task HandleShownShown()
		{
			// Ticks show "(4)" down to "(0)"; after the fifth tick wait is -1 and the popup closes
			// as "sure", about five seconds in.
			var wait = 4;
			timer = new Zebble.Services.Timer(async () =>
			{
				sureBtn.Text = $"I'm sure ({wait--})";
				if (wait == -1)
				{
					timer.Stop();
					await Nav.HidePopUp(false);
				}

			}, 1.Seconds())
			.Start();

			return Task.CompletedTask;
		}

		async Task CloseTouched()
		{
			timer?.Stop();
			// Closes with no result argument, unlike the two option buttons.
			await Nav.HidePopUp();
		}
	}
}
