/*
 * Builds the handbook modal's views. A speaker icon goes into the header and is wired to
 * SpeakerTapped, which toggles auto-play and starts or stops the guide audio. The body stacks the
 * guide content above a centred OK button.
 */
using System;
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Templates/HandBookModal.zbl")]
    internal partial class HandBookModal
    {
        public ImageView Speaker = new ImageView();
        public Stack GuideContent = new Stack();
        public PrimaryButton Ok = new PrimaryButton(null);

        protected async override Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Speaker.Id = "Speaker";
            // Each tap flips the saved auto-play setting, so the icon's "silent" class follows
            // what SpeakerTapped last chose.
            Speaker.On(x => x.Tapped, SpeakerTapped);
            var Content_0 = new Stack();
            GuideContent.Id = "GuideContent";
            var Content_1 = new Center();
            Ok.Id = "Ok";
            Ok.Text = "OK";
            Ok.On(x => x.Tapped, CloseTouched);
            await Content_1.Add(Ok);
            // The array order puts GuideContent above the OK button's centring wrapper.
            await Content_0.AddRange<View>(new View[] { GuideContent, Content_1 });
            await Header.Add(Speaker);
            await Content.Add(Content_0);
        }
    }
}
