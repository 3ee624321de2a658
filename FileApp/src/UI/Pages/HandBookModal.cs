using System;
using Zebble;
using Zebble.Services.Css;
using System.Threading.Tasks;
using UI;
using Olive;
using Domain;

namespace UI.Pages;

abstract partial class HandBookModal : BaseModal
{
    protected abstract (string Text, string Slug) SpeakInfo();

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        await Close.IgnoredAsync(); // Ignore this to speak later on
        await BottomButtons.IgnoredAsync(); // Ignore this to speak later on

        await WhenShown(async () =>
        {
            // Any running pronunciation is stopped first so the guide does not overlap it.
            if (Guide.CanAutoPlaySound())
            {
                await Pronouncer.Stop();
                Speaker.CssClass("");

                await Task.Delay(200); // Wait for the modal to show up
                PlaySound();
            }
            else
                Speaker.CssClass("silent");
        });

        SetIcon("handbook");
    }

    void PlaySound()
    {
        // The audio file name is the SpeakInfo slug plus ".mp3".
        Guide.PlayGuide(SpeakInfo().Slug + ".mp3");
    }

    async Task SpeakerTapped()
    {
        // A tap toggles. If auto-play was on, audio stops and the icon goes silent; otherwise the
        // guide plays now. The setting flips afterwards.
        var autoPlay = Guide.CanAutoPlaySound();
        if (autoPlay)
        {
            Speaker.CssClass("silent");
            await Pronouncer.Stop();
        }
        else
        {
            Speaker.CssClass("");
            PlaySound();
        }

        Guide.SetAutoPlaySound(!autoPlay);
    }

    protected override async Task OnClosed()
    {
        // Stops audio so it does not outlive the modal, and resets the icon.
        await Pronouncer.Stop();
        Speaker.CssClass("");
        await base.OnClosed();
    }
}
