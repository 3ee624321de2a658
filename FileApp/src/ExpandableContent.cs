/*
 * Shows long text collapsed to 200 px under a fading bar with an arrow, and expands it to full
 * height on tap. Text up to 250 px is shown whole, with no fader. The height and the fader
 * position are bindings on the text height, so Expand only needs to re-evaluate them. In
 * pre-render the fader and arrow take their colors from the first non-transparent background up
 * the view tree.
 */
using SolveRio;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

class ExpandableContent : Canvas
{
    public SmartText SmartText = new SmartText();
    public Bold Arrow = new Bold().Text("˅").Size(36).TextAlignment(Alignment.Center).Font(size: 20)
        .Padding(top: 5).BorderRadius(18);

    public Row Fader = new Row().Absolute(true).Padding(top: 30).Set(x => x.HorizontalAlignment = HorizontalAlignment.Center);

    public bool Expanded;

    public Word Word { set => SmartText.Word = value; }

    public Word OtherWord { set => SmartText.OtherWord = value; }

    public string Text { set => SmartText.SourceText = value; }

    public override async Task OnInitialized()
    {
        this.Margin(vertical: 20);

        await base.OnInitialized();

        Tapped.Handle(Expand);

        // Example: text 180 px tall keeps 180; text 400 px tall shows 200 until Expanded, then
        // 400.
        Height.BindTo(SmartText.Height, x => x < 250 || Expanded ? x : 200);
        // Pins the fader's bottom to the bottom of this view at every height.
        Fader.Y.BindTo(Height, Fader.Height, (x, y) => x - y);

        await Fader.Add(Arrow, awaitNativeAttachment: false);
        await Add(SmartText, awaitNativeAttachment: false);
        await Add(Fader, awaitNativeAttachment: false);

        // The fader is re-checked whenever the text height changes, for example once the text
        // finishes laying out.
        SmartText.Height.Changed.Handle(ApplyFader);
        ApplyFader();
    }

    /// <summary>
    /// Expanding is one-way: nothing here sets Expanded back to false.
    /// </summary>
    public void Expand()
    {
        if (Expanded) return;
        Expanded = true;

        Fader.Hide();
        // Re-runs the height binding so the Expanded branch now applies.
        Height.Update();
    }

    void ApplyFader() => Fader.Visible = !Expanded && SmartText.ActualHeight >= 250;

    public override async Task OnPreRender()
    {
        await base.OnPreRender();

        // First throws if every background in the chain is transparent.
        var color = WithAllParents().Select(x => x.BackgroundColor).Except(Colors.Transparent).First();
        Arrow.BackgroundColor = color.Darken(10);
        // The gradient runs from transparent to the background color, so the text seems to fade
        // out under the arrow.
        Fader.BackgroundColor = new GradientColor(color.WithAlpha(0), color);
        // Each Canvas in the unbroken run of Canvas ancestors clips its children, so the hidden
        // part of the text stays hidden.
        WithAllParents().TakeWhile(x => x is Canvas).OfType<Canvas>().Do(x => x.ClipChildren = true);
    }
}
