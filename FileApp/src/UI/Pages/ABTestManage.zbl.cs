/*
 * Shows a list of A/B tests, one row per test, with switches that pick each test's option, plus a
 * button that calls the view model's web onboarding. Each ABTestRow holds its test in a bindable
 * Item. Tapping a switch writes that letter into Item's Option and refreshes Item, so the Checked
 * bindings of all three switches re-read A, B and C. The C switch is hidden unless HasC is set,
 * and only the SB04 row sets it here.
 */
#pragma warning disable
namespace UI.Pages
{
	using Domain;
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using Zebble;
	using UI;

	[Zebble.CacheView]
	[Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Misc/ABTestManage.zbl")]
	internal class ABTestManage : UI.NavBarPage, Zebble.ITemplate<VM.Pages.ABTestManage>
	{
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			NavBar.Title = "ABTests List";
			var spacer = new Spacer();
			var testsFrame = new ContentFrame();
			var webFrame = new ContentFrame();
			var webOnboarding = new PrimaryButton { Text = "Web Onboarding" }.On(x => x.Tapped, () => Model.GoWebOnboarding());
			// There are six fixed rows in this order. HasC defaults to false, so only the SB04 row
			// offers a C choice.
			await testsFrame.AddRange(new Zebble.View[] { new ABTestRow { Item = Domain.ABTests.OB01 }, new ABTestRow { Item = Domain.ABTests.OB02 }, new ABTestRow { Item = Domain.ABTests.OB03 }, new ABTestRow { Item = Domain.ABTests.OB04 }, new ABTestRow { Item = Domain.ABTests.SB01 }, new ABTestRow { Item = Domain.ABTests.SB04, HasC = true } });
			await webFrame.Add(webOnboarding);
			await spacer.AddRange(new Zebble.View[] { testsFrame, webFrame });
			await this.Body.Add(spacer);
		}
		public new VM.Pages.ABTestManage Model = Zebble.Mvvm.ViewModel.The<VM.Pages.ABTestManage>();

		[Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Misc/ABTestManage.zbl")]
		public class ABTestRow : Zebble.Stack
		{
			protected override async Task InitializeFromMarkup()
			{
				await base.InitializeFromMarkup();
				var row = new Row().Set(x => x.Style.Margin.Bottom(7.5f));
				var middle = new Middle { Direction = Zebble.RepeatDirection.Vertical }.Set(x => x.Style.Margin.Right(3.75f));
				var title = new Regular { Xs = true }.Bind("Text", () => Text);
				var switchGroup = new SwitchGroup();
				// Checked mirrors Item's A flag. The tap handler changes Option, and this binding
				// updates once Item is refreshed.
				var switchA = new Switch { Text = "A" }.On(x => x.Tapped, () => SelectA()).Bind("Checked", () => Item, x => x.A);
				var switchB = new Switch { Text = "B" }.On(x => x.Tapped, () => SelectB()).Bind("Checked", () => Item, x => x.B);
				// Ignored is the negation of HasC: when HasC is false, Ignored is true and the C
				// switch is left out.
				var switchC = new Switch { Text = "C" }.On(x => x.Tapped, () => SelectC()).Bind("Checked", () => Item, x => x.C).Bind("Ignored", () => HasC, x => !x);
				var rule = new HRule().Set(x => x.Style.Margin.Bottom(7.5f));
				await middle.Add(title);
				await switchGroup.AddRange(new Zebble.View[] { switchA, switchB, switchC });
				await row.AddRange(new Zebble.View[] { middle, switchGroup });
				await this.AddRange(new Zebble.View[] { row, rule });
			}
			/// <summary>
			/// Derived from Item, so a test with ID X and Title Y shows as "X: Y" and follows any
			/// change or refresh of Item.
			/// </summary>
			public new Olive.Bindable<string> Text { get => Item.Get(x => x.ID + ": " + x.Title); } // Ln: 14
			public Olive.Bindable<Domain.ABTest> Item = new Olive.Bindable<Domain.ABTest>(); // Ln: 16
			public Olive.Bindable<bool> HasC = new Olive.Bindable<bool>(); // Ln: 17
			public void SelectA() => ChangeOption("A"); // Ln: 19
			public void SelectB() => ChangeOption("B"); // Ln: 20
			public void SelectC() => ChangeOption("C"); // Ln: 21
			/// <summary>
			/// Option is changed on the existing ABTest object, so Item's value reference stays the
			/// same, and Refresh is what makes its bindings re-evaluate. Item must already hold a
			/// value, or the assignment throws NullReferenceException.
			/// </summary>
			public void ChangeOption(string option) { Item.Value.Option = option; Item.Refresh(); } // Ln: 23
		}
	}
}
