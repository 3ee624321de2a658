/*
 * A row holding a title, a spacer that fills the free width so the two option labels sit at the
 * right, and the two options acting as a toggle. Tapping an option that is not yet active runs
 * Load with its text, which marks active whichever label matches, then raises Changed with that
 * text. Calling Load directly sets the choice without raising Changed.
 */
using System.Threading.Tasks;
using Zebble;

public class OptionsFormElement : Row
{
    TextView TitleLabel = new TextView().Id("Label").Width(Length.AutoStartegy.Content);
    Canvas PushRight = new Canvas().Height(1).Width(Length.AutoStartegy.Container);
    public TextView Option1Label = new TextView(), Option2Label = new TextView();

    public string Option1 { get => Option1Label.Text; set => Option1Label.Text = value; }
    public string Option2 { get => Option2Label.Text; set => Option2Label.Text = value; }
    public string Title { get => TitleLabel.Text; set => TitleLabel.Text = value; }
    public readonly AsyncEvent<string> Changed = new AsyncEvent<string>();

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        await Add(TitleLabel);
        await Add(PushRight);

        foreach (var label in new[] { Option1Label, Option2Label })
        {
            label.Tapped.Handle(LabelTappped);
            label.CssClass("option").Width(Length.AutoStartegy.Content);

            label.AutoFlash = false;

            await Add(label);
        }
    }

    async Task LabelTappped(TouchEventArgs args)
    {
        var label = (TextView)args.View;
        // Tapping the option that is already active does nothing and raises no event.
        if (label.PseudoCssState == "active") return;
        await Load(label.Text);

        await Changed.Raise(label.Text);
    }

    public async Task Load(string option)
    {
        // An option that matches neither label leaves both inactive.
        await Option1Label.SetPseudoCssState("active", Option1 == option);
        await Option2Label.SetPseudoCssState("active", Option2 == option);
    }
}
