namespace UI.Modules
{
    using Domain;
    using Olive;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using UI;
    using UI.Modules;
    using UI.Pages;
    using Zebble;
    using Zebble.Services.Css;

    [Olive.EscapeGCop("Auto-generated"), SourceCode("Views/People/MyFriends.zbl")]
    class MyFriends : Zebble.Stack
    {

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            AutoFlash = false;

            var __stack1 = new Stack().Set(x => x.Style.Padding(vertical: 0, horizontal: 20));

            var __solverioTextView1 = new SolveRioTextView { Translate = true, Text = "Practice with the AI version of your favourite people!" }
                .Set(x => x.Style.Margin(vertical: 10, horizontal: 0))
                .Set(x => x.Style.Margin.Bottom = -15)
                .Set(x => x.Style.TextAlignment = Alignment.Middle);

            var __favouritePeople1 = new FavouritePeople();

            await __stack1.AddRange(new View[] { __solverioTextView1, __favouritePeople1 });

            await Add(__stack1, awaitNativeSubviews: false);
        }

    }

}
