/*
 * Collects user feedback, an optional email and an optional photo attachment, and queues them as a
 * FeedbackQueueMessage. Callers go through the static Launch, which stores the feedback mode and
 * intro text in static fields before navigating. Because the page is cached and reused, Launch is
 * the only place those values are refreshed. On submit the page validates the input and resizes
 * large attachments before Base64-encoding them. It then sends the message and uses a keyword
 * check on the text to choose between asking for a rating and showing a thank-you toast. Finally
 * it clears the message and navigates back.
 */
using Domain;
using Olive;
using Zebble;
using Zebble.Device;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using UI.Templates;
using System.IO;
using Zebble.Services;
namespace UI.Pages
{
    [CacheView, EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Feedback/FeedbackPage.zbl")]
    partial class FeedbackPage : NoTabs
    {
        public SolveRioTextView TitleText = new SolveRioTextView();
        public SolveRioTextInput Message = new SolveRioTextInput();
        public TextInput txtEmail = new TextInput();
        public Link Screenshot = new Link();
        public PrimaryButton SubmitButton = new PrimaryButton();
        public ImageView AttachmentPreview = new ImageView();
        /// <summary>
        /// Shared by every instance; it is sent as the message Type and decides whether the
        /// thank-you toast promises a reply.
        /// </summary>
        static string Mode;
        /// <summary>
        /// The title text is bound to this value, so setting it in Launch updates a cached page
        /// without rebuilding it.
        /// </summary>
        static readonly Bindable<string> Intro = new Bindable<string>();
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Title = "Your Feedback";
            TitleText.Id = "TitleText";
            TitleText.Translate = true;
            TitleText.Bind("Text", () => Intro);
            Message.Id = "Message";
            Message.Lines = 7;
            Message.Placeholder = "Message…";
            Message.Translate = true;
            txtEmail.Id = "txtEmail";
            txtEmail.Lines = 1;
            txtEmail.Placeholder = "Email (optional)…";
            // The email box is hidden when the current user already has an email, and submit then
            // falls back to that address.
            txtEmail.Ignored = Domain.UserSession.Current.Email.HasValue();
            // The wrapper around the Screenshot link starts ignored, so the attachment link is not
            // shown by this setup.
            var __center1 = new Center() { Ignored = true };
            Screenshot.Id = "Screenshot";
            Screenshot.Text = "Screenshot (optional)";
            Screenshot.On(x => x.Tapped, OnAttachmentTapped);
            var __center2 = new Center();
            SubmitButton.Id = "SubmitButton";
            SubmitButton.Text = "Submit";
            SubmitButton.On(x => x.Tapped, SubmitButtonTapped);
            var __center3 = new Center();
            AttachmentPreview.Id = "AttachmentPreview";
            // A fixed 400-unit-high empty canvas at the end of the body adds space below the
            // preview.
            var __canvas1 = new Canvas().Set(x =>
            {
                x.Style.Height = 400;
            });
            await __center1.Add(Screenshot, false);
            await __center2.Add(SubmitButton, false);
            await __center3.Add(AttachmentPreview, false);
            await Body.AddRange(TitleText, Message, txtEmail, __center1, __center2, __center3, __canvas1);
        }
        public static Task Launch(string mode, string intro)
        {
            Mode = mode;
            Intro.Value = intro;
            return Nav.Forward<FeedbackPage>();
        }
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            // When the page exits, the preview image is cleared and reset to an empty image, so
            // the cached page does not show the old screenshot next time.
            OnExiting.Handle(RemoveAttachment);
            SubmitButton.Translate();
        }
        Task RemoveAttachment()
        {
            AttachmentPreview.ImageData = null;
            AttachmentPreview.BackgroundImagePath = "Images/Empty.png";
            return Task.CompletedTask;
        }
        async Task OnAttachmentTapped()
        {
            // Picker errors are ignored, and the picked file is kept in File for use on submit.
            File = await Device.Media.PickPhoto(OnError.Ignore);
            AttachmentPreview.ImageData = await File.ReadAllBytesAsync();
        }
        FileInfo File;
        async Task SubmitButtonTapped()
        {
            // A message that is empty or only whitespace blocks submission with a toast.
            if (Message.Text.TrimOrEmpty().IsEmpty())
            {
                Alert.Toast("Please write your message.").RunInParallel();
                return;
            }
            var email = txtEmail.Text;
            if (email.IsEmpty())
                email = UserSession.Current.Email;
            else
            {
                var valid = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,3})+)$").Match(email);
                if (!valid.Success)
                {
                    Alert.Toast("Your email address is invalid.").RunInParallel();
                    return;
                }
            }
            // The user is marked as having given feedback before the message is sent.
            UserSession.Current.FeedbackGiven = true;
            var message = new FeedbackQueueMessage
            {
                FeedbackEmail = email,
                Message = Message.Text,
                Type = Mode,
            };
            if (File != null)
            {
                string base64;
                // Files of 200000 bytes or more are resized into a temporary file, bounded by a
                // 400 by 900 size and passed 50 as the last argument. Only that resized copy is
                // encoded, while smaller files are encoded as they are.
                if (File.Length >= 200000)
                {
                    var resized = Device.IO.CreateTempFile(File.Extension, true);
                    await ImageService.Resize(File, resized, new Size(400, 900), 50);
                    base64 = Convert.ToBase64String(await resized.ReadAllBytesAsync());
                }
                else
                    base64 = Convert.ToBase64String(await File.ReadAllBytesAsync());
                message.Base64AttachmentFile = base64;
            }
            await message.Send();
            // Positive-sounding feedback gets a request for a 5-star rating, and declining it
            // still leads on to clearing and going back.
            if (SeemsHappy())
            {
                if (await Alert.Confirm("Thank you! Now, please", "Will you kindly support us with a 5 star rating?"))
                    await ReviewPrompt.LaunchRating();
            }
            else
                Alert.Toast("Thanks for your message." + (Mode.IsAnyOf("Support", "Bug") ? "\nWe will try to get back to you as soon as we can." : null)).RunInParallel();
            // The text is cleared because the cached page is reused the next time it opens.
            Message.Text = "";
            await Nav.Back();
        }
        /// <summary>
        /// Both lists are checked with a case-insensitive substring search of the whole message,
        /// and any negative word wins over any happy word. "Great app" returns true through
        /// "great", "Great but it crashed" returns false through "crash", and "quite good" returns
        /// false because it contains "ui".
        /// </summary>
        bool SeemsHappy()
        {
            var message = Message.Text.ToLowerOrEmpty();
            var negativeWords = "not,bad,poor,shit,crap,abysmal,appalling,lousy,useless,pathetic,rotten,inept,terrible,sorry,worthless,hopeless,disgraceful,careless," +
                        "ux,ui,faulty,bug,crash,error,unacceptable,deficient,awful,dreadful,basic,worse,worst,hate,dislike,hang,froze,freeze,touch".Split(',');
            var happyWords = "ace,admirable,best,amazing,excited,astonishing,astounding,divine,dreamy,enjoyable,excellent,exceptional,exciting,extraordinary,happy,superior,supreme," +
                        "sweet,terrific,tremendous,unbelievable,wonderful,world,life,perfect,phenomenal,powerful,remarkable,sensational,smashing,spectacular,splendid,startling," +
                        "absolutely,stunning,superb,fab,fabulous,fantabulous,beautiful,fantastic,helped,helpful,love,helping,genuine,glorious,good,lovely,luscious,magic," +
                        "magnificent,marvellous,neat,neatest,top,outstanding,speechless,amazed,awesome,brilliant,scrumptious,super,inspiring,delighted,gorgeous,great,greatest,heavenly," +
                        "highest,incredible,awesome,badass,blowing,breathtaking,brill,champion,competent,cool,coolest,delightful".Split(',');
            if (negativeWords.Any(x => message.Contains(x))) return false;
            if (happyWords.Any(x => message.Contains(x))) return true;
            return false;
        }
    }
}
