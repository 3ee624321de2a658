using System;
using System.Collections.Generic;
using System.IO;
using Zebble;
using Zebble.Device;
using Zebble.Services.Css;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;
using Font = Zebble.Font;

namespace UI.Modules;

using Domain;

[EscapeGCop("Auto-generated")]
[Css.SourceCode("Views/Chat/ChatModule.zbl")]
abstract class ChatModule : Stack 
{
	public ScrollView MessageScroller = new ScrollView();
	public Icon Lexi = new Icon();
	public UserAvatar UserAvatar = new UserAvatar();
	public Stack Messages = new Stack();
	public Row Footer = new Row();
	public SolveRioTextInput Input = new SolveRioTextInput();
	protected Bindable<string> PlaceholderText = new Bindable<string>("Reply...");
	protected Bindable<Color> InputBackgroundColor = new Bindable<Color>(SolveRioColors.Frame);

	protected abstract Task SendTapped();
	
	protected abstract Task ShareTapped();
	protected override async Task InitializeFromMarkup() 
	{
		await base.InitializeFromMarkup();
		
		this.Height(100.Percent());
		MessageScroller.Id = "MessageScroller";
		// The scroller's height comes from its container, so the footer stays in view while
		// messages scroll.
		MessageScroller.Set(x=> x.Style.Height = Length.AutoStrategy.Container);
		var __stack1 = new Stack();
		
		Lexi.Id = "Lexi";
		Lexi.Lg=true;
		Lexi.Circle=true;
		Lexi.Path="Images/Lexi/Alex-Head-Smiling.png";
		// Lexi and the user avatar float above the messages and start hidden, so they take no room
		// in the list until shown.
		Lexi.Set(x=> x.Style.X = 5).Set(x=> x.Style.Absolute = true).Set(x=> x.Style.ZIndex = 2).Set(x=> x.Style.Visible = false);
		
		UserAvatar.Id = "UserAvatar";
		UserAvatar.Lg=true;
		UserAvatar.Circle=true;
		UserAvatar.Ignored = true;
		UserAvatar.Set(x=> x.Style.Absolute = true).Set(x=> x.Style.ZIndex = 2).Set(x=> x.Style.Visible = false);
		
		Messages.Id = "Messages";
		// Bottom padding keeps the last message from sitting flush against the footer.
		Messages.Set(x=> x.Style.Padding.Bottom = 30);
		
		Footer.Id = "Footer";
		Footer.Bind("BackgroundColor", ()=> SolveRioColors.Shade1);
		
		Input.Id = "Input";
		Input.Lines=10;
		Input.Rounded=true;
		Input.Translate = true;
		Input.KeyboardActionType = KeyboardActionType.Send;
		// Pressing the keyboard's Send action runs the same SendTapped handler as a send button
		// would.
		Input.On(x=> x.UserTextChangeSubmitted, SendTapped);
		Input.Bind("BackgroundColor", ()=> InputBackgroundColor);
		Input.Bind("Placeholder", ()=> PlaceholderText);
		Input.Set(x=> x.Style.Height = 40).Set(x=> x.Style.Padding(5)).Set(x=> x.Style.Margin(5));
		
		await __stack1.AddRange(Lexi, UserAvatar, Messages);
		// The content stack is added without rendering here; the final AddRange renders the
		// scroller together with the footer.
		await MessageScroller.Add(__stack1, render: false);
		await Footer.Add(Input, render: false);
		await AddRange(MessageScroller, Footer);
	}
}

[EscapeGCop("Auto-generated")]
[Css.SourceCode("Views/MyWords/ToLearnModule.zbl")]
class ToLearnModule : Stack 
{
	public ToLearnModule()
	{
		
	}
}

[EscapeGCop("Auto-generated")]
[Css.SourceCode("Views/Warning/OffensiveWarning.zbl")]
class OffensiveWarning : HSpacer 
{
	protected override async Task InitializeFromMarkup() 
	{
		await base.InitializeFromMarkup();
		this.On(x=> x.Tapped, ()=>TapDismiss() );
		Style.Padding.Right = 45;
		Style.Padding.Left = 45;
		Style.ZIndex = 1;
		// The negative bottom margin pulls the next view up under the banner, so the two overlap
		// instead of stacking.
		Style.Margin.Bottom = -40;
		var __floating1 = new Floating{CenterRight=true}.Set(x=> x.Style.ZIndex = 1);
		var __xIcon1 = new XIcon{Xs=true,ForceLight = true}.Set(x=> x.Style.Margin.Right = 30);
		var __dangerButton1 = new DangerButton{Text="⚠ Can be offensive",Translate=true};
		await __floating1.Add(__xIcon1, render: false);
		await AddRange(__floating1, __dangerButton1);
	}

	public Word Word
	{
		// The banner shows only when the word's IsDirty is exactly true; a null word or a false
		// flag hides it.
		set => this.Ignored(value?.IsDirty != true);
	}

	public void TapDismiss()
	{
		// Dismissing only marks the banner ignored; setting Word again can show it once more.
		Ignored = true;
	}
}
