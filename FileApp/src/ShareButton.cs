/*
 * Share icon that runs the given callback on tap.
 */
using System;
using System.Threading.Tasks;
using Zebble;
using Domain;

class ShareButton : Icon
{
    public ShareButton(Func<Task> onClick) => Tapped.Handle(onClick);

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        // Of is set only after base initialization.
        Of = "Share";
    }
}
