/*
 * A three-step modal that offers free access in exchange for sharing a referral link, shown one
 * step at a time inside the popup's Content. InitializeFromMarkup builds StepIntro, Step0 and
 * Step1, and the last two start ignored. Each button's handler moves forward through
 * AnimateStepTo, which fades the current step out, swaps the Ignored flags and fades the next step
 * in. The final Create button calls LoadLink to get the referral code. On success it starts the
 * referral, reloads the app's pages and opens MyReferrals. If a code already exists, OnInitialized
 * loads it straight away, so the code appears as the Create button's caption.
 */
namespace UI.Pages
{
	using Zebble;
    using Domain;
    using System;
    using System.Collections.Generic;
    using System.Dynamic;
    using System.Threading.Tasks;
    using System.Linq;
    using Zebble.Device;
    using Olive;
    using UI;

    [Olive.EscapeGCop("Auto-generated")]
	public partial class PromotePopup : ProModalBase
	{
		public Stack StepIntro;
		public Stack Step0;
		public Stack Step1;
		public PrimaryButton Begin;
		public PrimaryButton Start;
		public PrimaryButton CreateButton;
		public TextView GenerateLink;

        public PromotePopup()
        {
            Title.Value = "Unlock Access - Free!";
        }
        
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            StepIntro = new Stack
            {
                Id = "StepIntro",
                CssClass = "step"
            };
            var __textView1 = new TextView
            {
                Text = "Simply tell your friends about SolveRio to get free access to all our examples!",
                CssClass = "intro"
            };
            var __imageView1 = new ImageView
            {
                Path = "Images/Promote.png"
            };
            var __center1 = new Center();
            Begin = new PrimaryButton
            {
                Id = "Begin",
                Text = "Continue"
            }.On(x => x.Tapped, OnBeginTapped);
            // Ignored = true keeps Step0 out of layout until AnimateStepTo un-ignores it after the
            // intro step has faded out. Step1 below works the same way.
            Step0 = new Stack()
            {
                Id = "Step0",
                CssClass = "step",
                Ignored = true
            };
            var __textView2 = new TextView
            {
                Text = "How does it work?",
                CssClass = "sub-title"
            };
            var __textView3 = new TextView
            {
                Text = "Get a unique link and share with friends to unlock access for 7 days."
            }
            .Set(x => StylesheetPropertyExtensions.Padding(x.Style, 25));
            var __textView4 = new TextView
            {
                Text = "When 7 people clicked, your access becomes forever!"
            }
            .Set(x => StylesheetPropertyExtensions.Padding(x.Style, 25))
            .Set(x => x.Style.Padding.Top = 0);
            var __center2 = new Center();
            Start = new PrimaryButton
            {
                Id = "Start",
                Text = "I Agree",
            }.On(x => x.Tapped, OnStartTapped);
            Step1 = new Stack
            {
                Id = "Step1",
                CssClass = "step",
                Ignored = true
            };
            // LoadLink later replaces this prompt with a heading for the generated link.
            GenerateLink = new TextView
            {
                Id = "GenerateLink",
                Text = "Create your unique invitation link",
            };
            var __center3 = new Center();
            // Once LoadLink succeeds, this button's caption is overwritten with the referral code
            // itself.
            CreateButton = new PrimaryButton
            {
                Id = "CreateButton",
                Text = "Create",
            }.On(x => x.Tapped, OnGenerateTapped);
            await __center1.Add(Begin);
            await __center2.Add(Start);
            await __center3.Add(CreateButton);
            await StepIntro.AddRange(new View[]
            {
                __textView1,
                __imageView1,
                __center1
            });
            await Step0.AddRange(new View[]
            {
                __textView2,
                __textView3,
                __textView4,
                __center2
            });
            await Step1.AddRange(new View[]
            {
                GenerateLink,
                __center3
            });
            await Content.AddRange(new View[]
            {
                StepIntro,
                Step0,
                Step1
            });
        }
	}
}
namespace UI.Pages
{
    using Zebble;
    using Domain;
    using Shared;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System;
    using System.Runtime.CompilerServices;
    using UI;

    public partial class PromotePopup
	{
        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            CornerBoxWrapper.Visible(false);
            // For a returning user the code is loaded up front. LoadLink skips the waiting
            // indicator in this case, because it shows that indicator only when no code exists
            // yet.
            if (Referral.IsGenerated())
            {
                await LoadLink();
            }
        }
        
        async Task OnBeginTapped()
        {
            // An unregistered user gets an alert, the popup is closed and the user is sent to
            // SignInOrSignUp. The step does not advance.
            if (!User.IsRegistered())
            {
                 await Alert.Show("You should register a free account first.");
                 await Nav.HidePopUp();
                 await Nav.Go<SignInOrSignUp>();
                return;
            }
            Analytics.LogEvent("subs_free_learn");
            await AnimateStepTo(StepIntro, Step0);
        }

        Task OnStartTapped()
        {
            Analytics.LogEvent("subs_free_start");
            return AnimateStepTo(Step0, Step1);
        }

        async Task OnGenerateTapped()
        {
            // The button stays disabled on success, and only LoadLink's failure path enables it
            // again.
            CreateButton.Enabled = false;
            // On failure LoadLink has already shown a toast and re-enabled the button, so the user
            // can simply tap again.
            if (await LoadLink() is false) return;

            // The referral is started before the popup closes. The UI cache is then cleared and
            // the page reloaded, so the unlocked state shows before the alert and the MyReferrals
            // popup appear.
            Referral.Start();
            await Nav.HidePopUp();
            await UIContext.ClearCache();
            await Nav.Reload();
            await Alert.Show("Next: Share your link", "Share your link with friends and family.\nYour 7 day unlocked access starts now.\n\nIt will become permanent when 7 people click your link to learn about SolveRio.");
            await Nav.ShowPopUp<MyReferrals>();
        }

		/// <summary>
		/// Returns true once a code is obtained and shown. Any exception is swallowed and turned
		/// into a toast and a false result.
		/// </summary>
		async Task<bool> LoadLink()
		{
			try
			{
				if (!Referral.IsGenerated())
					await Waiting.Show();
				await Referral.GetOrCreateCode();
				GenerateLink.Text("Your unique invitation link");
				// The returned code becomes the Create button's caption. For example, a code
				// "AB12" replaces the text "Create".
				CreateButton.Text(await Referral.GetOrCreateCode());
				return true;
            }
            catch
			{
                // The toast text depends on connectivity. Toasts run in parallel, so false is
                // returned without waiting for them.
                if (await UIContext.IsOnline())
                    Alert.Toast("There is a problem. Please try again later.").RunInParallel();
                else Alert.Toast("Connect to network and try again.").RunInParallel();

				CreateButton.Enabled = true;
				return false;
            }
			finally 
			{
				// Runs on both success and failure, even when Waiting.Show was skipped.
				await Waiting.Hide();
			}
        }

        /// <summary>
        /// The hidden target state is fully transparent at 80% size. AnimateStepTo's fade-in
        /// reverses this to opacity 1 and scale 1.
        /// </summary>
        void HideOut(View view) => view.Opacity(0).Scale(0.8f);

        /// <summary>
        /// Returns an already-completed task. The fade-out, the Ignored swap and the fade-in all
        /// run in the background, so callers that await this do not wait for the animation.
        /// </summary>
        Task AnimateStepTo(View from, View to)
        {
            from.Animate(Animation.FadeDuration, HideOut)
                .ContinueWith(async t =>
                {
                    // The old step is removed from layout before the new one is added, so the two
                    // steps never take up space together.
                    await from.IgnoredAsync(ignore: true);
                    await to.IgnoredAsync(ignore: false);
                    to.Animate(Animation.FadeDuration, v => v.Opacity(1).Scale(1)).RunInParallel();
                }).RunInParallel();

            return Task.CompletedTask;
        }

        async Task OnBackTapped()
        {
            await Nav.HidePopUp();
            await Nav.Forward<Subscribe>();
        }
	}
}
