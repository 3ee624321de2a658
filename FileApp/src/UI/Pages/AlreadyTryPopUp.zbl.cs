/*
 * Modal popup that sets two fixed text lines in its Content area and adds a single centred button
 * to its BottomButtons area. Tapping the button runs the CloseTouched handler.
 */
namespace UI.Pages {
	using Olive;
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using Olive.Entities;
	using Zebble;
	using Zebble.Device;
	using Olive.Entities.Data;
	using UI;
	using Domain;
	
	[Olive.EscapeGCop("Auto-generated")]
	[Zebble.Services.Css.SourceCode("Views/Pro/AlreadyTryPopUp.zbl")]
	class AlreadyTryPopUp : BaseModal 
	{		
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			Intro.Id = "Intro";
			Intro.Text = "Already Tried!";
			Intro2.Id = "Intro2";
			Intro2.Text = "You can use this option once a Week.";
			var _Stack1 = new Stack();
			var _Center1 = new Center();
			// The button is nested Stack, then Center, then button. Its Touched event is bound
			// before the stack is added to BottomButtons.
			var _PrimaryButton1 = new PrimaryButton{ Text = "Try another option" }.On(x => x.Touched, CloseTouched );
			await _Center1.Add(_PrimaryButton1);
			await _Stack1.Add(_Center1);
			await Content.AddRange<Zebble.View>(new Zebble.View[] {
				Intro,
Intro2
			});
			await BottomButtons.Add(_Stack1);
		}
		
		public Zebble.TextView Intro = new Zebble.TextView();
		public Zebble.TextView Intro2 = new Zebble.TextView();
	}
}
