/*
 * Stack that offsets itself down inside its ScrollView by 40% of the height left over. For
 * example, a scroll height of 1000 and a stack height of 400 give a top margin of 240.
 */
namespace UI;

using System;
using Zebble;
using System.Threading.Tasks;

public class Middle : Stack
{
    public override async Task OnPreRender()
    {
        await base.OnPreRender();

        var scrollView = this.FindParent<ScrollView>() ?? throw new Exception("<Middle> can be used in a page with scroll view only.");

        // LimitMin(0) keeps the margin at zero when the stack is taller than the scroll view.
        Margin.Top.BindTo(scrollView.Height, Height, (scrollviewHeight, height) => (scrollviewHeight - height).LimitMin(0) * 0.4f);
    }
}
