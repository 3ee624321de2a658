/*
 * Shows a centred completion screen with an animation, a translated "Well Done!" title, an
 * instruction line and a Continue button that calls Model.Continue. The completion sound plays
 * each time navigation to this page starts.
 */
using System;
using System.Threading.Tasks;
using Zebble.IO;
using Zebble;
using Zebble.Device;
using static Zebble.Animation;
using static Zebble.ViewExtensions;
using System.Collections.Generic;
using Olive;
using static Olive.OliveExtensions;
using System.Net.Http;
using static Zebble.UIWorkBatch;
using static System.Math;
using System.Net.Http.Headers;
using Zebble.Mvvm;
using Zebble.Services.Css;

namespace UI.Pages
{
    using VM.Pages;
    using Domain;

    [Css.SourceCode("Views/Practice/Challenge/WellDone.zbl")]
    [EscapeGCop("Auto-generated")]
    [CacheView]
    internal class WellDone : BasePage, Zebble.ITemplate<VM.Pages.WellDone>
    {
        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            var __middle1 = new Middle();

            var __spacer1 = new Spacer { Xl = true };

            var wellDoneLottie1 = new WellDoneLottie { };

            // With Translate set, the title and the button label are shown in the user's language
            // rather than in the literal text.
            var __bigTitle1 = new BigTitle { Text = "Well Done!", Translate = true };

            var __instructionText1 = new InstructionText { TextAlignment = Alignment.Center, Translate = true };

            var tertiaryButton1 = new TertiaryButton { Text = "Continue", Translate = true }
                .On(x => x.Tapped, () => Model.Continue());

            await __spacer1.AddRange(wellDoneLottie1, __bigTitle1, __instructionText1, tertiaryButton1);

            await __middle1.Add(__spacer1);

            await Body.Add(__middle1);
        }

		protected override async Task OnNavigationStarted()
        {
            await base.OnNavigationStarted();
            // The sound starts only after the base navigation handling has finished, and the
            // method does not return until playback has been awaited.
            await AudioContext.Play(AudioContext.DingSound.Completed);
		}

        public VM.Pages.WellDone Model = Zebble.Mvvm.ViewModel.The<VM.Pages.WellDone>();
    }
}
