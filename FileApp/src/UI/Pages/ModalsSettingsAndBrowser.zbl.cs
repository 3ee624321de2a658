/*
 * Lays out the views and fields for the base modal, the simple alert modal, the challenge type
 * settings page, the goal popup and the embedded browser. Each InitializeFromMarkup calls base
 * first, then adds its own views, so subclasses fill the base modal's Content. BaseModal nests a
 * header row (icon, title, close), Content and BottomButtons inside a panel wrapper, and sets a
 * "dark" CSS state from the session.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Device;
using Zebble.IO;
using Zebble.Plugin;
using Zebble.Services;
using Zebble.Services.Css;

namespace UI.Pages
{
	[Olive.EscapeGCop("Auto-generated")]
	[SourceCode("Templates/BaseModal.zbl")]
	partial class BaseModal : Zebble.Page
	{
		public Zebble.Stack ModalPanelWrapper = new Zebble.Stack();
		public Zebble.Stack Panel = new Zebble.Stack();
		public Zebble.Row Header = new Zebble.Row();
		public Zebble.ImageView IconImage = new Zebble.ImageView();
		public SolveRioTextView TitleText = new SolveRioTextView();
		public Zebble.CloseButton Close = new Zebble.CloseButton();
		public Zebble.Stack Content = new Zebble.Stack();
		public Zebble.Row BottomButtons = new Zebble.Row();
		
		/// <summary>
		/// Title holds the untranslated text. OnRendered replaces it with its translation, and the
		/// binding on TitleText shows the result.
		/// </summary>
		readonly public Olive.Bindable<string> Title = new Olive.Bindable<string>();
		
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			ModalPanelWrapper.Id = "ModalPanelWrapper";
			Panel.Id = "Panel";
			Panel.ClipChildren = true;
			Header.Id = "Header";
			IconImage.Id = "IconImage";
			// Width 0 hides the icon until SetIcon gives it width 25.
			IconImage.Set(x=>x.Style.Width(0));
			TitleText.Id = "TitleText";
			// Translation is done on the Title value in OnRendered, so the text view does not
			// translate it again.
			TitleText.Translate=false;
			TitleText.CssClass="title";
			TitleText.Bind("Text", ()=>this.Title);
			Close.Id = "Close";
			// Both this button and the OK button of SimpleAlertModal close through CloseTouched,
			// so an OnClosed override runs either way.
			Close.On(x=>x.Touched,CloseTouched);
			Content.Id = "Content";
			Content.ClipChildren = false;
			BottomButtons.Id = "BottomButtons";
			await Header.AddRange(new View[] { IconImage, TitleText, Close });
			await Panel.AddRange(new View[] { Header, Content, BottomButtons });

			await ModalPanelWrapper.Add(Panel);
			await this.Add(ModalPanelWrapper);
		}
		public override async Task OnInitializing()
		{
			// The dark state is set before base initialization, so the theme styles apply from the
			// start.
			await SetPseudoCssState("dark", Domain.Session.IsDark);
			await base.OnInitializing();
		}
	}

	[Olive.EscapeGCop("Auto-generated")]
	[SourceCode("Templates/SimpleAlertModal.zbl")]
	partial class SimpleAlertModal : UI.Pages.BaseModal
	{
		public Zebble.SpannableTextView Message = new Zebble.SpannableTextView();
		
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			var __stack1=new Zebble.Stack();
			Message.Id = "Message";
			var __center1=new Zebble.Center();
			// The OK button closes the alert the same way the header close button does.
			var __primarybutton1=new Zebble.PrimaryButton(null){Text = "OK"}.On(x=>x.Tapped,CloseTouched);
			await __center1.Add(__primarybutton1);
			await __stack1.AddRange(new View[] { Message, __center1 });

			await Content.Add(__stack1);
		}
		public override async Task OnInitializing()
		{
			await base.OnInitializing();
			
			// The close button is ignored here, which leaves the OK button as the way to dismiss
			// the alert.
			await Close.IgnoredAsync(true);
			
			// Without an IconName the icon keeps its zero width and stays hidden.
			if (IconName.HasValue())
				SetIcon(IconName);
			
			// The message text comes from the SpannableText property, which subclasses supply.
			Message.SpannableText = SpannableText;
		}
	}

	[Zebble.CacheView]
	[Olive.EscapeGCop("Auto-generated")]
	[SourceCode("Components/Nav/ChallengeTypeSettings.zbl")]
	partial class ChallengeTypeSettings : UI.Templates.NoTabs
	{
		/// <summary>
		/// Holds the headers and toggle rows that the code-behind searches for ToggleRow children.
		/// </summary>
		public Zebble.ContentFrame ChallengeTypes = new Zebble.ContentFrame();
		public Zebble.PrimaryButton SaveButton = new Zebble.PrimaryButton(null);
		
		static readonly Domain.AnalyticsScope SettingsScope;
	}

	[Olive.EscapeGCop("Auto-generated")]
	[SourceCode("Views/Misc/GoalPopup.zbl")]
	partial class GoalPopup : UI.Pages.BaseModal
	{
		public SolveRioTextView DailyTarget = new SolveRioTextView();
		public Zebble.Stack ProgressContainer = new Zebble.Stack();
		/// <summary>
		/// The progress box sits inside ProgressContainer, below the DailyTarget message.
		/// </summary>
		public UI.Modules.MyProgress MyProgressBox = new UI.Modules.MyProgress();
		
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			DailyTarget.Id = "DailyTarget";
			DailyTarget.Translate=true;
			DailyTarget.CssClass="subtitle";
			ProgressContainer.Id = "ProgressContainer";
			MyProgressBox.Id = "MyProgressBox";
			await this.ProgressContainer.Add(MyProgressBox);
			await this.Content.AddRange(new View[] { DailyTarget, ProgressContainer });
		}
	}

	[Olive.EscapeGCop("Auto-generated")]
	[SourceCode("Views/Misc/EmbeddedBrowser.zbl")]
	partial class EmbeddedBrowser : UI.Templates.Default
	{
		public Zebble.WebView Browser = new Zebble.WebView();
		
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			Browser.Id = "Browser";
			// Loading errors go to OnLoadingError, which logs them, and the browser takes the full
			// page width.
			Browser.On(x=>x.LoadingError,OnLoadingError).Set(x=>x.Style.Width = 100.Percent());
			await Body.Add(Browser);
		}
	}
}
