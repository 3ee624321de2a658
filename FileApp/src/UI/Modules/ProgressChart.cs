/*
 * Lays out a centered row of progress circles, one for each entry in the bindable Items
 * dictionary, each labelled with its key. ProgressChart rebuilds all of its ProgressChartItem
 * children whenever Items changes and splits its width evenly between them. Each item then sizes
 * and centres its circle and title inside that width, and recolours itself whenever the UI
 * refreshes. Dispose removes the change handler that OnInitializing attached.
 */
namespace UI.Modules;

using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

internal class ProgressChart : Row
{
    public readonly Bindable<Dictionary<string, float>> Items = new();
    
    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        
        await this.HorizontalAlignment(HorizontalAlignment.Centered);
        Items.Changed += OnItemsChanged;
        await CreateChartItems();
    }
    
    public override void Dispose()
    {
        Items.Changed -= OnItemsChanged;
        base.Dispose();
    }
    
    /// <summary>
    /// The event handler starts the rebuild without awaiting it.
    /// </summary>
    void OnItemsChanged() => CreateChartItems().RunInParallel();
    
    async Task CreateChartItems()
    {
        // Old items are cleared and disposed first, so an empty dictionary leaves the row empty.
        await ClearChildren(disposeChildren: true);

        if (Items.Value.None()) return;
        
        foreach (var item in Items.Value)
        {
            // Titles may wrap only when there are 4 items or fewer.
            var chartItem = new ProgressChartItem
            {
                Title = item.Key,
                Wrap = Items.Value.Count <= 4,
                Value = item.Value,
            };
            // The parent width, minus the 4-unit gaps between items, is shared equally. With width
            // 300 and 3 items, each item gets (300 - 2*4) / 3 ≈ 97.3.
            chartItem.Width.BindTo(Width, pw => (pw - (Items.Value.Count - 1) * 4) / Items.Value.Count);
            // Every item except the first gets a left margin of 4, which matches the gaps
            // subtracted in the width binding.
            chartItem.Margin(left: Items.Value.IndexOf(item) == 0 ? 0 : 4);
            
            await Add(chartItem);
        }
    }
}

class ProgressChartItem : Stack
{
    readonly TextView TitleText;
    readonly ProgressCircle ValueCircle;
    
    public string Title { get; set; }
    public bool Wrap { get; set; }
    public float Value { get; set; }
    
    public ProgressChartItem()
    {
        TitleText = new TextView { Width = Length.Auto } // To make sure IntrinsicSize is set.
            .CssClass("font-light")
            .Font(size: 11)
            .TextAlignment(Alignment.Centered)
            .Margin(top: 2);
        ValueCircle = new ProgressCircle();
    }
    
    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        
        this.BorderRadius(3).Padding(horizontal: 4, vertical: 8);
        TitleText.Text(Title).Wrap(Wrap);
        
        // The value is clamped to 0–100, so 130 shows as a full circle and -5 shows as empty.
        ValueCircle.FillPercentage = Value.LimitMin(0).LimitMax(100);
        TitleText.Margin.Left.BindTo(Width, Padding.Left, Padding.Right, TitleText.Width, (pw, ppl, ppr, vw) => (pw - ppl - ppr - vw) / 2);
        // The circle takes the inner width clamped to 24–100, and its height follows its width.
        // Example: item width 120 with padding 4 on each side gives an inner width of 112. The
        // circle becomes 100 wide, with a left margin of (112 - 100) / 2 = 6 to centre it.
        ValueCircle.Width.BindTo(Width, Padding.Left, Padding.Right, (pw, ppl, ppr) => (pw - ppl - ppr).LimitMin(24).LimitMax(100));
        ValueCircle.Margin.Left.BindTo(Width, Padding.Left, Padding.Right, ValueCircle.Width, (pw, ppl, ppr, vcw) => (pw - ppl - ppr - vcw) / 2);
        ValueCircle.Height.BindTo(ValueCircle.Width);
        
        await Add(TitleText);
        await Add(ValueCircle);
        
        // Colours are applied now and again on every UI refresh, so switching dark mode on or off
        // recolours the item.
        Session.RefreshedUI.Handle(SetColors);
        SetColors();
    }
    
    void SetColors()
    {
        if (Session.IsDark)
        {
            this.Background(SolveRioColors.Black);
            TitleText.Font(color: SolveRioColors.White);
        }
        else
        {
            this.Background(SolveRioColors.DarkJ);
            TitleText.Font(color: SolveRioColors.Eggplant);
        }
    }
}
