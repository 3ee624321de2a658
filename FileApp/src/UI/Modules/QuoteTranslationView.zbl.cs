/*
 * Offers tap-to-translate for a quote. It first shows the user's native language name, and a tap
 * swaps that for the translation of OriginalText plus, for basic-plan users, a free-use counter.
 * OnInitializing hides the whole view when the session has translations turned off; otherwise it
 * sets which of the three lines start visible. Each tap passes through FilterTranslationRequest,
 * which may open language selection or an upgrade alert instead. If allowed, the tap translates in
 * the background and updates the text, the counter and the request count shared in the user
 * session. TranslatedTextColor is applied only during initialization.
 */
namespace UI.Modules
{
    using Domain;
    using Olive;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using UI.Pages;
    using Zebble;
    
    
    [global::Olive.EscapeGCop("Auto-generated")]
    [global::Zebble.Services.Css.SourceCodeAttribute(@"Views/Learn/Challenge/Learning/Components/QuoteTranslationView.zbl")]
    internal partial class QuoteTranslationView : global::Zebble.Stack
    {
        /// <summary>
        /// Basic-plan users get this many translations, counted by the session's
        /// QuoteTranslationRequests.
        /// </summary>
        private const int TranslationRequestThreshold = 20;
        
        public global::Zebble.Color TranslatedTextColor { get; set; }
        
        protected override async global::System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.ClipChildren = false;
            this.NativeLanguage.Id = "NativeLanguage";
            // The label text is taken from the session's native language when the view is built.
            // With no language set it stays null.
            NativeLanguage.Text = UserLanguage?.ToString();
            // Tapping the language label starts ShowTranslation.
            global::Light __light1 = NativeLanguage.On(x => x.Tapped, ShowTranslation).Set(x =>
            {
                x.Style.Height = Length.Auto;
            }
            ).Set(x =>
            {
                x.Style.Width = Length.Stretch;
            }
            ).Set(x =>
            {
                x.Style.TextAlignment = global::Zebble.Alignment.Centered;
            }
            );
            this.TranslationView.Id = "TranslationView";
            global::Light __light2 = TranslationView.Set(x =>
            {
                x.Style.Height = Length.Auto;
            }
            ).Set(x =>
            {
                x.Style.Width = Length.Stretch;
            }
            ).Set(x =>
            {
                x.Style.TextAlignment = global::Zebble.Alignment.Centered;
            }
            );
            this.Counter.Id = "Counter";
            global::Light __light3 = Counter.Set(x =>
            {
                x.Style.Height = Length.Auto;
            }
            ).Set(x =>
            {
                x.Style.Width = Length.Stretch;
            }
            ).Set(x =>
            {
                x.Style.Margin.Top = 5;
            }
            ).Set(x =>
            {
                x.Style.TextAlignment = global::Zebble.Alignment.Centered;
            }
            );
            await this.AddRange(__light1, __light2, __light3);
        }
        
        public global::Light NativeLanguage = new global::Light();
        
        public global::Light TranslationView = new global::Light();
        
        public global::Light Counter = new global::Light();
    }
}
namespace UI.Modules
{
    using Domain;
    using Olive;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using UI.Pages;
    using Zebble;
    
    
    internal partial class QuoteTranslationView : Stack
    {
        /// <summary>
        /// Each of these tokens is replaced with a plain double quote in translated text.
        /// </summary>
        static string[] SpecialTokens = new[] { "&quot;" };
        
        Language UserLanguage => Domain.UserSession.Current.NativeLanguage;
        
        int TranslationCounter => Domain.UserSession.Current.QuoteTranslationRequests;
        
        public string OriginalText { get; set; } = string.Empty;
        
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            
            if (!Domain.UserSession.Current.SeeTranslations)
            {
                await this.IgnoredAsync();
                return;
            }
            
            // Placeholder text that shows once the translation line becomes visible and until a
            // result replaces it.
            TranslationView.Text = "Translating...";
            if (TranslatedTextColor is not null)
            {
                NativeLanguage.TextColor(TranslatedTextColor);
                TranslationView.TextColor(TranslatedTextColor);
                Counter.TextColor(TranslatedTextColor);
            }
            
            // Initial state: only the language label is visible. The translation and counter lines
            // appear after a tap.
            NativeLanguage.Ignored = false;
            TranslationView.Ignored = true;
            Counter.Ignored = true;
        }
        
        async Task<string> TranslateQuote()
        {
            try
            {
                // Any exception, and any result containing "failed", becomes an empty string,
                // which ShowTranslation treats as a failure.
                var result = await UserLanguage?.Translate(OriginalText);
                if (result.Contains("failed"))
                    return string.Empty;
                
                return result;
            }
            catch
            {
                return string.Empty;
            }
        }
        
        async Task ShowTranslation()
        {
            // A true result means the filter has already dealt with the tap, so nothing is
            // translated.
            if (await FilterTranslationRequest())
                return;
            
            await NativeLanguage.IgnoredAsync();
            await TranslationView.IgnoredAsync(false);
            
            // The translation is not awaited. An empty result hides both lines and shows the
            // language label again with "try again!", so the user can tap once more.
            TranslateQuote().ContinueWith(async x =>
            {
                var result = x.Result;
                if (result.IsEmpty())
                {
                    await TranslationView.IgnoredAsync();
                    await Counter.IgnoredAsync();
                    NativeLanguage.Text = "try again!";
                    await NativeLanguage.IgnoredAsync(false);
                    return;
                }

                TranslationView.Text = RemoveSpecialTokens(result);
                // The counter includes this request: after 4 earlier requests it reads "5/20". The
                // shared session count is incremented afterwards, and the counter is shown only on
                // the basic plan.
                Counter.Text($"Free Translation {TranslationCounter + 1}/{TranslationRequestThreshold}").Translate();
                Domain.UserSession.Current.QuoteTranslationRequests++;

                if (Zebble.Billing.BillingContext.Current.IsBasic())
                    await Counter.IgnoredAsync(false);
            }).RunInParallel();
        }
        
        string RemoveSpecialTokens(string text)
        {
            // Each token is replaced in turn, so "&quot;Hi&quot;" becomes "Hi" wrapped in plain
            // quotes.
            SpecialTokens.Do(x => text = text.Replace(x, "\""));
            return text;
        }
        
        /// <summary>
        /// Returns true when the tap must not translate. That covers no native language (language
        /// selection opens), an "en" native language, and a basic plan that has used all 20 free
        /// requests (the upgrade alert shows).
        /// </summary>
        async Task<bool> FilterTranslationRequest()
        {
            if (UserLanguage is null)
            {
                await SelectLanguage.Launch();
                return true;
            }
            if (UserLanguage.ShortCode == "en") return true;
            if (Zebble.Billing.BillingContext.Current.IsBasic() && Domain.UserSession.Current.QuoteTranslationRequests >= TranslationRequestThreshold)
            {
                await ShowPopup();
                return true;
            }
            
            return false;
        }
        
        async Task ShowPopup()
        {
            // The two buttons return the strings "false" and "true", which are parsed below.
            // Choosing "See Plans" launches ReasonVideos.RandomLaunch.
            var result = await Zebble.Alert.Show($"Translation?", "Upgrade to Pro so you can translate any word example or even AI chat messages to " + UserLanguage + ".",
                false,
                new KeyValuePair<string, string>("Cancel", "false"),
                new KeyValuePair<string, string>("See Plans", "true"));

            if (bool.Parse(result))
                await ReasonVideos.RandomLaunch();
        }
    }
}
