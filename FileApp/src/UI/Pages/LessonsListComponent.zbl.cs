/*
 * Builds a fixed page section: a title with a lessons caption and description, then a lessons list
 * preview whose Type is set to the grammar category.
 */
#nullable enable
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using Zebble.Services.Css;
using Olive;

namespace UI.Pages
{
    using VC = Zebble.ITemplate;

    [Olive.EscapeGCop("Auto-generated")]
    [SourceCode("Views/Home/LessonsListComponent.zbl")]
    internal class LessonsListComponent : Zebble.Stack
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            var __homePageTitle1 = new HomePageTitle
            {
                Text = "Lessons",
                Desc = "Beginner-friendly lessons, step by step.",
            };

            var __lessonsListItemPreview1 = new LessonsListItemPreview
            {
                Type = Domain.CategoryType.Grammar,
            };

            // Both views are added only after the base markup initialization has been awaited.
            await AddRange(new View[]{__homePageTitle1,__lessonsListItemPreview1});
        }
    }
}
