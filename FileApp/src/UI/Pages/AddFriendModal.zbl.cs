/*
 * Shows a modal with two boxes: one offers the user's own invitation code for sharing or copying,
 * and one accepts a friend's code. InitializeFromMarkup builds the view tree and wires the tap
 * handlers. OnInitialized then replaces the code's initial text with the user's referral code. A
 * typed code passes a length check before the static AcceptFriendCode sends it to the friends
 * service. On success, AcceptFriendCode awards hearts, opens the new friend's profile and shows a
 * toast.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Zebble;
using UI;
using Domain;
using SolveRio;
using UI.Controls;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Olive;
using Domain.Services;

namespace UI.Pages
{
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.Css.SourceCode("Views/People/AddFriendModal.zbl")]
	internal class AddFriendModal : UI.Templates.Default
	{
		/// <summary>
		/// Holds the user's own code. Its text starts as "Link" until OnInitialized replaces it,
		/// and the copy and share handlers read whatever it holds at the moment of the tap.
		/// </summary>
		public TextView Code = new TextView();
		public TextInput FriendCode = new TextInput();
		public Button AddFriendButton = new Button();
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			base.Title = "Add a Friend";
			((Zebble.View)this).AutoFlash = new System.Nullable<System.Boolean>(false);
			var __stack1 = new Zebble.Stack()
			{
				CssClass = "box"
			};
			var __solveRioTextView1 = new SolveRioTextView()
			{
				Translate = true,
				Text = "Invite a Friend",
				CssClass = "header-box"
			};
			var __solveRioTextView2 = new SolveRioTextView()
			{
				Translate = true,
				Text = "Share this code with one or more of your friends. They can then enter it in their SolveRio app to accept.",
				CssClass = "description"
			};
			var __row1 = new Zebble.Row()
			{
				CssClass = "button"
			};
			var __solveRioTextView3 = new SolveRioTextView()
			{
				Translate = true,
				Text = "Invitation Code:",
				CssClass = "code-label"
			};
			Code.Id = "Code";
			Code.Text = "Link";
			// Tapping the code text copies it, just as the copy icon does.
			Code.On(h_ => ((Zebble.View)h_).Tapped, CopyToClipboard);
			var __imageView1 = new Zebble.ImageView()
			{
				CssClass = "icon-upload"
			}.On(h_ => ((Zebble.View)h_).Tapped, Share);
			var __imageView2 = new Zebble.ImageView()
			{
				CssClass = "icon-copy"
			}.On(h_ => ((Zebble.View)h_).Tapped, CopyToClipboard);
			var __solveRioTextView4 = new SolveRioTextView()
			{
				Translate = true,
				Text = "Or",
				CssClass = "or"
			};
			var __stack2 = new Zebble.Stack()
			{
				CssClass = "box"
			};
			var __solveRioTextView5 = new SolveRioTextView()
			{
				Translate = true,
				Text = "Accept an Invitation",
				CssClass = "header-box"
			};
			var __solveRioTextView6 = new SolveRioTextView()
			{
				Translate = true,
				Text = "Received an invitation code from a friend?",
				CssClass = "description"
			};
			var __row2 = new Zebble.Row()
			{
				CssClass = "button"
			};
			var __solveRioTextView7 = new SolveRioTextView()
			{
				Translate = true,
				Text = "Friend's Code :",
				CssClass = "code-label"
			};
			FriendCode.Id = "FriendCode";
			FriendCode.Placeholder = "E.g. ABC123";
			AddFriendButton.Id = "AddFriendButton";
			AddFriendButton.Text = "Accept";
			AddFriendButton.On(h_ => ((Zebble.View)h_).Tapped, AddFriendCode);
			// Rows are filled first and then placed in their boxes. The two boxes, with the "Or"
			// label between them, go into Body last, in this display order.
			await ((Zebble.View)__row1).AddRange<Zebble.View>((System.Collections.Generic.IEnumerable<Zebble.View>)new Zebble.View[]{__solveRioTextView3
			, Code
			, __imageView1
			, __imageView2});
			await ((Zebble.View)__row2).AddRange<Zebble.View>((System.Collections.Generic.IEnumerable<Zebble.View>)new Zebble.View[]{__solveRioTextView7
			, FriendCode
			, AddFriendButton});
			await ((Zebble.View)__stack1).AddRange<Zebble.View>((System.Collections.Generic.IEnumerable<Zebble.View>)new Zebble.View[]{__solveRioTextView1
			, __solveRioTextView2
			, __row1});
			await ((Zebble.View)__stack2).AddRange<Zebble.View>((System.Collections.Generic.IEnumerable<Zebble.View>)new Zebble.View[]{__solveRioTextView5
			, __solveRioTextView6
			, __row2});
			await ((Zebble.View)Body).AddRange<Zebble.View>((System.Collections.Generic.IEnumerable<Zebble.View>)new Zebble.View[]{__stack1
			, __solveRioTextView4
			, __stack2});
		}
		public override async Task OnInitialized()
		{
			await base.OnInitialized();
			// When no code comes back, six dashes are shown, and copying or sharing would then
			// pass those dashes along.
			Code.Text = (await Referral.GetOrCreateCode()) ?? "------";
			AddFriendButton.Translate();
		}
		async Task AddFriendCode()
		{
			// Only lengths 5 and 6 pass. Null Text gives a null Length, so the pattern fails and
			// the toast appears. For example, "ABC123" (6) is accepted, while "AB12" (4) or
			// "ABC1234" (7) is rejected. Text is not trimmed, so spaces count toward the length.
			if (FriendCode.Text?.Length is 5 or 6)
				await AcceptFriendCode(FriendCode.Text);
			else
				Alert.Toast("The referral code is not valid.").RunInParallel();
		}

		/// <summary>
		/// Public and static, so it runs without an instance of this modal. When Accept returns no
		/// user id, the method ends with no message. Otherwise hearts are earned first, then the
		/// friend's profile opens, and the toast is raised only after that navigation is awaited.
		/// </summary>
		public static async Task AcceptFriendCode(string code)
		{
			var userId = await FriendsService.Current.Accept(code);

			if (userId.HasValue())
			{
				HeartTransaction.Earn(HeartTransaction.Friend, true, userId);
				await FriendProfile.Launch(userId);
				Alert.Toast("Now you have a new friend.").RunInParallel();
			}
		}

		async Task CopyToClipboard()
		{
			// The clipboard write is run on the UI thread and awaited, so the toast appears only
			// after the copy has finished.
			await Thread.UI.Run(() => Clipboard.SetTextAsync(Code.Text));
			Alert.Toast("The code is copied.", false).RunInParallel();
		}

		/// <summary>
		/// The message carries the code twice: as plain text for typing in the app, and inside the
		/// website deep link built from the same code.
		/// </summary>
		Task Share() => UIExtensions.Share("Let's improve our English together. To accept my friend request in your SolveRio, go to:\n\nProfile > Add Friend\nEnter code: " + Code.Text + "\n\n" + UrlDiscovery.GetWebsiteFriendDeepLinkUrl(Code.Text), "SolveRio", null);
	}
}
