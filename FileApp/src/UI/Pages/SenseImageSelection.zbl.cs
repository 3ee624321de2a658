/*
 * Shows a web-based picker of images, GIFs and videos for one word sense and saves the user's
 * choice. Launch stores the word, sense, images and Envato source in static fields and then
 * navigates here, so the page reads that state when it initializes. The HTML template is filled
 * once, and later reloads pass fresh data to the page's loadWordImages script. Taps inside the web
 * view are caught in OnNavigating. Pseudo-URLs there trigger a search, a tab switch or a preview,
 * and media URLs set SelectedUrl. GoBack saves that selection before leaving.
 */
using System.IO;
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Zebble;

namespace UI.Pages
{
    [CacheView, EscapeGCop("Auto-generated")]
    public class SenseImageSelection : Templates.Default
    {
        /// <summary>
        /// Shown in the nav bar only when the user already has a saved selection for ID, so it can
        /// clear it.
        /// </summary>
        ImageView ClearButton = new ImageView { Path = "images/recycle-bin-white.png" };
        public WebView ImageListContent;
        /// <summary>
        /// Media URL the user picked; GoBack persists it only when it has a value.
        /// </summary>
        string SelectedUrl;

        /// <summary>
        /// These statics are set by Launch before navigation and shared with the page instance, so
        /// Launch must run first.
        /// </summary>
        static WordSense Sense;
        static Word Word;
        static string RelevantWords;
        static WordImages Images;
        static Envato Envato;
        /// <summary>
        /// Phrase used for Envato and static image lookups; it starts as the word's text and is
        /// replaced by searches and tab switches.
        /// </summary>
        static string SearchPhrase;
        static string SelectedItem;
        static string ID;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Title = "Best image?";
            ImageListContent = new WebView
            {
                Id = "ImageListContent"
            }
            .On(x => x.BrowserNavigating, OnNavigating);
            await Body.Add(ImageListContent);
        }

        /// <summary>
        /// Loads the images and related words before navigating, so GetHtml can fill the template
        /// synchronously from the statics.
        /// </summary>
        internal static async Task Launch(Word word, WordSense sense, string selectedId, string Id)
        {
            Word = word;
            SearchPhrase = word.Text;
            Sense = sense;

            Images = await word.GetImages();
            RelevantWords = Images.GetRelatedWords(sense);
            Envato = Envato.GetOrCreate(word.Text);

            SelectedItem = selectedId;
            ID = Id;

            await Nav.Forward<SenseImageSelection>();
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            var html = await GetHtml();

            await ImageListContent.SetHtml(html);

            // Revisiting the page reloads the data through script and opens the gif tab instead of
            // rebuilding the HTML.
            OnRevisiting.Handle(() => Reload("gifTab"));

            await NowAndOnPageRevisiting(() =>
            {
                Title = Word?.ToString();
                // For phrase senses, the title becomes the sense's domain shortened to 30
                // characters.
                if (Sense != null && Sense.IsPhrase()) Title = Sense.Domain.Summarize(30);

                if (ID != null)
                {
                    var Selection = Domain.User.Current.ImageSelections.GetOrDefault(ID);
                    ClearButton.Visible(Selection.HasValue());
                }
            });
        }

        private async Task DumpForDebug()
        {
            var file = Device.IO.File("iTemp.html");

            await file.WriteAllTextAsync(ImageListContent.GetExecutableHtml());
            Device.Log.Message("Image-Selection Html -> " + file.FullName);
        }

        protected override bool ShowDailyProgress() => false;

        async Task<string> GetHtml()
        {
            // OnlyWhen yields the CSS class only when its flag is true, otherwise empty. The
            // device-height placeholder gets the root height minus 300.
            var html = 
                "html/pick-image.html".GetFile()
                .Replace("[LargeText]", User.Current.LargeText.OnlyWhen("large-text"))
                .Replace("[Dark]", UIContext.IsDark().OnlyWhen("dark-mode"))
                .Replace("#DEVICEHEIGHT#", (View.Root.ActualHeight - 300f).ToString())
                .Replace("#Word#", Word.Text)
                .Replace("#Definition#", Sense?.Definition.HtmlEncode().Replace("'", "`") ?? "")
                .Replace("#Examples#", HighLightWordInExample())
                .Replace("#RelatedWords#", RelevantWords)
                .Replace("#BLACK#", UIContext.IsDark().Unless("-black"))
                .Replace("#GIPHY_SIZE#", UIContext.IsDark() ? "20px" : "12px");

            var Videos = await Envato.Videos();
            return html.Replace("#Videos#", Videos)
                .Replace("#Images#", Images.ImageUrls)
                .Replace("#SelectedItem#", SelectedItem);
        }

        /// <summary>
        /// Gathers eight strings and passes them, in this fixed order, as arguments to the page's
        /// loadWordImages function. Nulls become empty strings, and a null tab means no tab switch
        /// was requested.
        /// </summary>
        async Task Reload(string tab)
        {
            await Waiting.Show(true);

            Envato = Envato.GetOrCreate(SearchPhrase);

            string SafeWord = SearchPhrase.OrEmpty();
            string Definition = Sense?.Definition.Replace("'", "'") ?? "";
            string Examples = (HighLightWordInExample().OrEmpty()).Replace("'", "'");
            string Relevant = RelevantWords.OrEmpty();
            string Videos = (await Envato.Videos()) ?? string.Empty;
            string Images = (await GetImages()) ?? string.Empty;
            string Id = SelectedItem.OrEmpty();
            string Tab = tab.OrEmpty();
                        
            string[] data = { SafeWord, Definition, Examples, Relevant, Videos, Images, Id, Tab };
            ImageListContent.EvaluateJavaScriptFunction("loadWordImages", data);
            await Waiting.Hide();
        }

        string HighLightWordInExample() => new AnnotatedHtmlString(Sense?.GetExample(), Word) { HighlightEverything = false }.ToString();

        /// <summary>
        /// Reuses the preloaded images when the phrase is still the original word. Otherwise it
        /// loads them for a matching dictionary word, if one exists. Envato carousel images come
        /// first, and static URLs are appended after a "|" separator only when present.
        /// </summary>
        async Task<string> GetImages()
        {
            var staticImages = "";
            if (Word?.Text == SearchPhrase)
                staticImages = Images.ImageUrls;
            else
            {
                var word = Words.FindByText(SearchPhrase);

                if (word != null)
                {
                    var imageFiles = new WordImages(word);
                    var images = await imageFiles.Load();

                    staticImages = images?.ImageUrls;
                }
            }

            var Carousel = await Envato.Images();
            return Carousel + staticImages.WithPrefix("|");
        }

        async Task Search()
        {
            var phrase = await PromptAlert.Show("Image Search");

            if (phrase.OrEmpty().Trim().HasValue())
            {
                // Adds the lower-cased phrase to the pipe-separated related words without
                // duplicates. For example, "cat|dog" plus "Bird" gives "cat|dog|bird".
                RelevantWords = RelevantWords.OrEmpty().Split('|').Trim().Concat(phrase.ToLower()).Distinct().ToString("|");
                SearchPhrase = phrase;
                await Reload(null);
            }
        }

        async Task OnNavigating(WebView.NavigatingEventArgs e)
        {
            // A URL such as switch/<phrase>|<tab> is a signal from the page script, not real
            // navigation. It is cancelled and decoded into a search phrase and a tab.
            if (e.Url.StartsWith("http://switch/"))
            {
                e.Cancel = true;
                var url = e.Url.Substring("http://switch/".Length).UrlDecode();
                SearchPhrase = url.Split('|')[0];
                var tab = url.Split('|')[1];
                await Reload(tab);
            }
            else if (e.Url == "http://search/")
            {
                e.Cancel = true;
                await Search();
            }
            else if (e.Url.StartsWith("http://source-previews/"))
            {
                e.Cancel = true;

                await Preview(e.Url);
            }
            else if (e.Url.Contains(".giphy.com/media/"))
            {
                e.Cancel = true;
                // Unless returns the URL only when it differs from the current selection, so
                // tapping the selected item again clears it.
                SelectedUrl = e.Url.Unless(SelectedUrl);
            }
            else if (e.Url.Contains("https://images.cdn.example/opt/"))
            {
                e.Cancel = true;
                // The tapped URL is decoded and the optimisation prefix is removed, leaving the
                // underlying image URL as the selection.
                string url = e.Url.UrlDecode().Remove("https://images.cdn.example/opt/");
                SelectedUrl = url.Unless(SelectedUrl);
            }
            else if (e.Url.Contains(".imgix.net/"))
            {
                e.Cancel = true;
                SelectedUrl = e.Url.AsUri().EnvatoUrlEncode().Unless(SelectedUrl);
            }
        }

        /// <summary>
        /// The thumbnail URL's query string, without its leading '?', holds the encoded media URL.
        /// A path starting with /image opens the image preview, and anything else opens the video
        /// preview.
        /// </summary>
        async Task Preview(string thumbnailUrl)
        {
            var uri = thumbnailUrl.AsUri();
            var url = uri.Query.Substring(1).UrlDecode();
            SenseImageSelectionPreviewPopup.PreviewTypes type = SenseImageSelectionPreviewPopup.PreviewTypes.Video;
            if (uri.PathAndQuery.StartsWith("/image"))
                type = SenseImageSelectionPreviewPopup.PreviewTypes.Image;

            url = Envato.GetPreviewUrl(url);

            // Runs when the popup's Select is tapped: it records the previewed URL and leaves this
            // page, which saves it.
            Action accept = () =>
            {
                SelectedUrl = url.Unless(SelectedUrl);
                GoBack().RunInParallel();
            };

            await Nav.ShowPopUp<SenseImageSelectionPreviewPopup>(new { Url = url, Accept = accept, PreviewType = type });
        }

         protected override async Task AddBackOrMenu()     
         {
            await NavBar.AddButton(ButtonLocation.Left, CreateBackButton().On(x => x.Touched, GoBack));
            await NavBar.AddButton(ButtonLocation.Left, ClearButton.On(x => x.Touched, ClearSelection));
            await NavBar.AddButton(ButtonLocation.Right, new ImageView { Path = "images/icons/search-White.png" }.On(x => x.Touched, Search));
         }

        /// <summary>
        /// Clears and persists an empty selection, then navigates back on a background task. It
        /// returns immediately without waiting.
        /// </summary>
        Task ClearSelection()
        {
            SelectedUrl = null;
            Task.Run(async () =>
            {
                WordImages.PostponeRefresh(Word);
                await User.Current.ImageSelections.Save(Word, Sense, SelectedUrl);
                await Nav.Back();
            }).RunInParallel();
            return Task.CompletedTask;
        }

        public async Task GoBack()
        {
            if (SelectedUrl.HasValue())
            {
                WordImages.PostponeRefresh(Word);
                await User.Current.ImageSelections.Save(Word, Sense, SelectedUrl);
                SelectedUrl = null;
            }

            // With no history to return to, it falls back to the Definition page.
            if (Nav.CanGoBack()) await Nav.Back();
            else await Nav.GoBack<Definition>();
        }
    }
}
