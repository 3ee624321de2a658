using System;
using Zebble;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble.Services.Css;
using VM.Pages;
using Domain;
using System.Linq;
using Olive;
using SolveRio;

namespace UI.Pages
{
	/// <summary>
	/// Page with two panels, one showing this user's invitation code with share and copy buttons
	/// and one for typing in a friend's code to accept it.
	/// </summary>
	[Zebble.CacheView, Olive.EscapeGCop("Auto-generated"), SourceCode("Views/People/AddFriendPage.zbl")]
	class AddFriendPage : MatchedScrollableNavBarPage, ITemplate<VM.Pages.AddFriendPage>
	{
		public VM.Pages.AddFriendPage Model = Zebble.Mvvm.ViewModel.The<VM.Pages.AddFriendPage>();
		public Bold Code = new Bold();
		public SolveRioTextInput FriendCode = new SolveRioTextInput();

		static readonly AnalyticsScope NavScope;

		/// <summary>
		/// Builds the whole view tree in code: it creates every element first, then fills the
		/// innermost containers and works outward, adding the root spacer to Body last.
		/// </summary>
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			 this.NavBar.Title = "Add a Friend";

			Spacer root_spacer = new Spacer();
			CustomFrame root_customFrame = new CustomFrame();
			Header root_header = new Header();
			HeaderText root_headerText = new HeaderText { Text= "Invite a Friend", Translate= true };
			Content root_content = new Content();
			Regular root_regular = new Regular { Text= "Share this code with one or more of your friends. They can then enter it in their SolveRio app to accept.", Translate= true };
			VGap root_vGap = new VGap();
			Row root_row = new Row();
			Centered root_centered = new Centered();
			Regular root_regular1 = new Regular { Text= "Invitation Code:", Translate= true }.Set(x => x.Style.Width = Length.AutoStrategy.Content);
			HGap root_hGap = new HGap {Xs=true};
			Centered root_centered1 = new Centered();
			// "Link" is only the initial text, because OnInitialized replaces it with the real
			// code; tapping the code copies it, the same as the files button.
			Code.Id("Code").Text("Link").On(x => x.Tapped, CopyToClipboard).Bind("TextColor", () => SolveRioColors.Turquoise).Set(x => x.Style.Width = Length.AutoStrategy.Content);
			HGap root_hGap1 = new HGap {Xs=true};
			Filler root_filler = new Filler();
			SecondaryIconButton root_secondaryIconButton = new SecondaryIconButton().On(x => x.Tapped, Share);
			Icon root_icon = new Icon {Sm=true, Of="share"};
			HGap root_hGap2 = new HGap {Xs=true};
			SecondaryIconButton root_secondaryIconButton1 = new SecondaryIconButton().On(x => x.Tapped, CopyToClipboard);
			Icon root_icon1 = new Icon {Sm=true, Of="files"};
			VGap root_vGap1 = new VGap();
			Regular root_regular2 = new Regular { Text= "Or", Translate= true, TextAlignment= Alignment.Center };
			VGap root_vGap2 = new VGap();
			CustomFrame root_customFrame1 = new CustomFrame();
			Header root_header1 = new Header();
			HeaderText root_headerText1 = new HeaderText { Text= "Accept an Invitation", Translate= true };
			Content root_content1 = new Content();
			Regular root_regular3 = new Regular { Text= "Received an invitation code from a friend?", Translate= true };
			VGap root_vGap3 = new VGap();
			Row root_row1 = new Row();
			// The example hint has six characters, but AddFriendCode accepts codes of five or six.
			FriendCode.Id("FriendCode").Placeholder("Friend's Code (E.g. ABC123)");
			FriendCode.Rounded = true;
			HGap root_hGap3 = new HGap {Xs=true};
			SecondaryIconButton root_secondaryIconButton2 = new SecondaryIconButton().On(x => x.Tapped, AddFriendCode);
			Icon root_icon2 = new Icon {Sm=true, Of="plus"};

			await root_centered.Add(root_regular1);
			await root_centered1.Add(Code);
			await root_secondaryIconButton.Add(root_icon);
			await root_secondaryIconButton1.Add(root_icon1);
			await root_secondaryIconButton2.Add(root_icon2);
			await root_row.AddRange(root_centered, root_hGap, root_centered1, root_hGap1, root_filler, root_secondaryIconButton, root_hGap2, root_secondaryIconButton1 );
			await root_row1.AddRange(FriendCode, root_hGap3, root_secondaryIconButton2 );
			await root_header.Add(root_headerText);
			await root_content.AddRange(root_regular, root_vGap, root_row );
			await root_header1.Add(root_headerText1);
			await root_content1.AddRange(root_regular3, root_vGap3, root_row1 );
			await root_customFrame.AddRange(root_header, root_content );
			await root_customFrame1.AddRange(root_header1, root_content1 );
			await root_spacer.AddRange(root_customFrame, root_vGap1, root_regular2, root_vGap2, root_customFrame1 );
			await Body.Add(root_spacer);
        }

		class CustomFrame : ContentFrame
		{
			public CustomFrame()
			{
				this.Padding(0);
			}
		}
		class Header : Spacer
		{
			public Header()
			{
				this.BackgroundColor(SolveRioColors.Text).BorderRadius(null, 15);
			}
		}
		class HeaderText : Bold
		{
			public HeaderText()
			{
				this.TextAlignment(Alignment.Center).TextColor(SolveRioColors.Frame7);
			}
		}
		class Content : Spacer
		{
			public Content()
			{
				this.Border(1, 0, null, null, null, SolveRioColors.Light2.OrIfDark(SolveRioColors.Dark6)).BorderRadius(null, null, null, null, 15);
			}
		}
		/// <summary>
		/// Wrapper sized to its content; the width is updated again just before rendering so it
		/// follows the final size of its child.
		/// </summary>
		class Centered : Middle
		{
			public Centered()
			{
				this.Size(Length.AutoStrategy.Content);
			}

			public override async Task OnPreRender()
			{
				await base.OnPreRender();
				 Width.Update();
			}
		}

		public override async Task OnInitialized()
		{
			await base.OnInitialized();
			// If no code can be fetched or created, six dashes are shown instead, and copy and
			// share then use those dashes.
			Code.Text = await Referral.GetOrCreateCode() ?? "------";
			Analytics.Record(NavScope, "add-open");
		}

		async Task AddFriendCode()
		{
			// Rejects null or any length other than 5 or 6; for example "ABC12" passes, while ""
			// and "ABC1234" only show the toast, which is not awaited.
			if (FriendCode.Text == null || FriendCode.Text.Length.IsNoneOf(5, 6))
			{
				Dialogs.Current.Toast("The referral code is not valid.").RunInParallel();
				return;
			}

			await AcceptFriendCode(FriendCode.Text);
		}

		/// <summary>
		/// Static so it can be called without an open page. A null result or an empty handle counts
		/// as failure: it is only logged, with no toast. On success it grants the friend reward for
		/// that handle, opens the friend's profile, and then shows the toast and logs success.
		/// </summary>
		public static async Task AcceptFriendCode(string code)
		{
			var result = await FriendshipApis.Accept(code);

			// The null-conditional covers both a null response and a response whose handle is
			// missing.
			if ((result?.Handle).IsEmpty())
			{
				Analytics.Record(NavScope, "add-failed");
				return;
			}

			HeartTransaction.Earn(HeartTransaction.Friend, true, result.Handle);

			await FriendProfile.Launch(result.Handle);
			Dialogs.Current.Toast("Now you have a new friend.").RunInParallel();

			Analytics.Record(NavScope, "add-success");
		}

		/// <summary>
		/// Unlike AcceptFriendCode, this registers the returned friend with FriendsService and
		/// gives back the handle; it grants no reward and shows no UI. It returns null only when
		/// the response itself is null.
		/// </summary>
		public static async Task<string> Accept(string referralCode)
		{
			var data = await FriendshipApis.Accept(referralCode);
			if (data is null)
				return null;

			await FriendsService.Current.Add(data);

			return data.Handle;
		}

		async Task CopyToClipboard()
		{
			// The clipboard write runs through the UI thread and copies whatever the label holds
			// at that moment, including the dashes fallback.
			await Thread.UI.Run(() => Microsoft.Maui.ApplicationModel.DataTransfer.Clipboard.SetTextAsync(Code.Text));
			Dialogs.Current.Toast("The code is copied.").RunInParallel();
			Analytics.Record(NavScope, "add-copy");
		}

		Task Share()
		{
			// The message puts the code both as plain text and inside the deep link built from the
			// same code; the sharing task is returned without being awaited here.
			return Device.Sharing.Share($"Let's improve our English together. To accept my friend request in your SolveRio, go to:\n\nProgress > Add Friend\nEnter code: {Code.Text}\n\n{UrlDiscovery.GetWebsiteFriendDeepLinkUrl(Code.Text)}", "SolveRio", null);
		}
	}
}
