namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using UI;
    using Zebble;
    using Zebble.Services;
    
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("", ".dark-mode TextInput")]
    [Zebble.Services.CssBodyAttribute("PlaceholderColor: #595959; background: #191919; border-color: #32BDD2;")]
    internal class DarkModeTextInput_1CssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
            if (ancestorLvl1 == null)
            {
                return false;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View untypedView)
        {
            Zebble.TextInput view = ((Zebble.TextInput)(untypedView));
            view.PlaceholderColor = ((Zebble.Color)("#595959"));
            view.Css.BackgroundColor = ((Zebble.Color)("#191919"));
            view.Css.Border.Color = ((Zebble.Color)("#32BDD2"));
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("", "Page:dark TextInput")]
    [Zebble.Services.CssBodyAttribute("PlaceholderColor: #595959; background: #191919; border-color: #32BDD2;")]
    internal class PageDarkTextInput_1CssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            ancestorLvl1 = view.parent;
            for (; ; )
            {
                if ((ancestorLvl1 is null))
                {
                    return false;
                }
                if (((ancestorLvl1 is Zebble.Page) 
                            && Olive.OliveExtensions.ContainsWholeWord(ancestorLvl1.PseudoCssState, "dark", true)))
                {
                    break;
                }
                ancestorLvl1 = ancestorLvl1.parent;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View untypedView)
        {
            Zebble.TextInput view = ((Zebble.TextInput)(untypedView));
            view.PlaceholderColor = ((Zebble.Color)("#595959"));
            view.Css.BackgroundColor = ((Zebble.Color)("#191919"));
            view.Css.Border.Color = ((Zebble.Color)("#32BDD2"));
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", ".dark-mode .annotation")]
    [Zebble.Services.CssBodyAttribute("color: #595959;")]
    internal class DarkModeAnnotationCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = ((Zebble.Color)("#595959"));
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", "Page:dark .annotation")]
    [Zebble.Services.CssBodyAttribute("color: #595959;")]
    internal class PageDarkAnnotationCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            ancestorLvl1 = view.parent;
            for (; ; )
            {
                if ((ancestorLvl1 is null))
                {
                    return false;
                }
                if (((ancestorLvl1 is Zebble.Page) 
                            && Olive.OliveExtensions.ContainsWholeWord(ancestorLvl1.PseudoCssState, "dark", true)))
                {
                    break;
                }
                ancestorLvl1 = ancestorLvl1.parent;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = ((Zebble.Color)("#595959"));
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:6", ".dark-mode TimePicker-Cell:active #Label")]
    [Zebble.Services.CssBodyAttribute("color: #f9ffaf;")]
    internal class DarkModeTimePickerCellActiveLabelCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            ancestorLvl1 = view.parent;
            for (; ; )
            {
                if ((ancestorLvl1 is null))
                {
                    return false;
                }
                if (((ancestorLvl1 is Zebble.TimePicker.Cell) 
                            && Olive.OliveExtensions.ContainsWholeWord(ancestorLvl1.PseudoCssState, "active", true)))
                {
                    break;
                }
                ancestorLvl1 = ancestorLvl1.parent;
            }
            ancestorLvl2 = Zebble.Services.CssEngine.FindParentByCssClass(ancestorLvl1, "dark-mode");
            if ((ancestorLvl2 == null))
            {
                return false;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = ((Zebble.Color)("#f9ffaf"));
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:6", "Page:dark TimePicker-Cell:active #Label")]
    [Zebble.Services.CssBodyAttribute("color: #f9ffaf;")]
    internal class PageDarkTimePickerCellActiveLabelCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            ancestorLvl1 = view.parent;
            for (; ; )
            {
                if ((ancestorLvl1 is null))
                {
                    return false;
                }
                if (((ancestorLvl1 is Zebble.TimePicker.Cell) 
                            && Olive.OliveExtensions.ContainsWholeWord(ancestorLvl1.PseudoCssState, "active", true)))
                {
                    break;
                }
                ancestorLvl1 = ancestorLvl1.parent;
            }
            ancestorLvl2 = ancestorLvl1.parent;
            for (; ; )
            {
                if ((ancestorLvl2 is null))
                {
                    return false;
                }
                if (((ancestorLvl2 is Zebble.Page) 
                            && Olive.OliveExtensions.ContainsWholeWord(ancestorLvl2.PseudoCssState, "dark", true)))
                {
                    break;
                }
                ancestorLvl2 = ancestorLvl2.parent;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = ((Zebble.Color)("#f9ffaf"));
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", ".dark-mode Switch #Bar")]
    [Zebble.Services.CssBodyAttribute("background: #191919;")]
    internal class DarkModeSwitchBarCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentByType<Zebble.Switch>(view);
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = Zebble.Services.CssEngine.FindParentByCssClass(ancestorLvl1, "dark-mode");
            if ((ancestorLvl2 == null))
            {
                return false;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = ((Zebble.Color)("#191919"));
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", "Page:dark Switch #Bar")]
    [Zebble.Services.CssBodyAttribute("background: #191919;")]
    internal class PageDarkSwitchBarCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentByType<Zebble.Switch>(view);
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = ancestorLvl1.parent;
            for (; ; )
            {
                if ((ancestorLvl2 is null))
                {
                    return false;
                }
                if (((ancestorLvl2 is Zebble.Page) 
                            && Olive.OliveExtensions.ContainsWholeWord(ancestorLvl2.PseudoCssState, "dark", true)))
                {
                    break;
                }
                ancestorLvl2 = ancestorLvl2.parent;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = ((Zebble.Color)("#191919"));
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:10", ".dark-mode #ExampleTypes TextView")]
    [Zebble.Services.CssBodyAttribute("background: #191919;")]
    internal class DarkModeExampleTypesTextViewCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentById(view, "ExampleTypes");
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = Zebble.Services.CssEngine.FindParentByCssClass(ancestorLvl1, "dark-mode");
            if ((ancestorLvl2 == null))
            {
                return false;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View untypedView)
        {
            ((Zebble.TextView)(untypedView)).Css.BackgroundColor = ((Zebble.Color)("#191919"));
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:10", "Page:dark #ExampleTypes TextView")]
    [Zebble.Services.CssBodyAttribute("background: #191919;")]
    internal class PageDarkExampleTypesTextViewCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentById(view, "ExampleTypes");
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = ancestorLvl1.parent;
            for (; ; )
            {
                if ((ancestorLvl2 is null))
                {
                    return false;
                }
                if (((ancestorLvl2 is Zebble.Page) 
                            && Olive.OliveExtensions.ContainsWholeWord(ancestorLvl2.PseudoCssState, "dark", true)))
                {
                    break;
                }
                ancestorLvl2 = ancestorLvl2.parent;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View untypedView)
        {
            ((Zebble.TextView)(untypedView)).Css.BackgroundColor = ((Zebble.Color)("#191919"));
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:11", ".dark-mode WordCardsCarousel WordCardsCarousel-Card")]
    [Zebble.Services.CssBodyAttribute("background: #191919;")]
    internal class DarkModeWordCardsCarouselWordCardsCarouselCardCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentByType<WordCardsCarousel>(view);
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = Zebble.Services.CssEngine.FindParentByCssClass(ancestorLvl1, "dark-mode");
            if ((ancestorLvl2 == null))
            {
                return false;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View untypedView)
        {
            ((WordCardsCarousel.Card)(untypedView)).Css.BackgroundColor = ((Zebble.Color)("#191919"));
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:11", "Page:dark WordCardsCarousel WordCardsCarousel-Card")]
    [Zebble.Services.CssBodyAttribute("background: #191919;")]
    internal class PageDarkWordCardsCarouselWordCardsCarouselCardCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentByType<WordCardsCarousel>(view);
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = ancestorLvl1.parent;
            for (; ; )
            {
                if ((ancestorLvl2 is null))
                {
                    return false;
                }
                if (((ancestorLvl2 is Zebble.Page) 
                            && Olive.OliveExtensions.ContainsWholeWord(ancestorLvl2.PseudoCssState, "dark", true)))
                {
                    break;
                }
                ancestorLvl2 = ancestorLvl2.parent;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View untypedView)
        {
            ((WordCardsCarousel.Card)(untypedView)).Css.BackgroundColor = ((Zebble.Color)("#191919"));
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:12", ".dark-mode WordCardsCarousel WordCardsCarousel-Card #Word")]
    [Zebble.Services.CssBodyAttribute("color: #BAC3DA;")]
    internal class DarkModeWordCardsCarouselWordCardsCarouselCardWordCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            View ancestorLvl3;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentByType<WordCardsCarousel.Card>(view);
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = Zebble.Services.CssEngine.FindParentByType<WordCardsCarousel>(ancestorLvl1);
            if ((ancestorLvl2 == null))
            {
                return false;
            }
            ancestorLvl3 = Zebble.Services.CssEngine.FindParentByCssClass(ancestorLvl2, "dark-mode");
            if ((ancestorLvl3 == null))
            {
                return false;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = ((Zebble.Color)("#BAC3DA"));
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:12", "Page:dark WordCardsCarousel WordCardsCarousel-Card #Word")]
    [Zebble.Services.CssBodyAttribute("color: #BAC3DA;")]
    internal class PageDarkWordCardsCarouselWordCardsCarouselCardWordCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            View ancestorLvl3;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentByType<WordCardsCarousel.Card>(view);
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = Zebble.Services.CssEngine.FindParentByType<WordCardsCarousel>(ancestorLvl1);
            if ((ancestorLvl2 == null))
            {
                return false;
            }
            ancestorLvl3 = ancestorLvl2.parent;
            for (; ; )
            {
                if ((ancestorLvl3 is null))
                {
                    return false;
                }
                if (((ancestorLvl3 is Zebble.Page) 
                            && Olive.OliveExtensions.ContainsWholeWord(ancestorLvl3.PseudoCssState, "dark", true)))
                {
                    break;
                }
                ancestorLvl3 = ancestorLvl3.parent;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = ((Zebble.Color)("#BAC3DA"));
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:13", ".dark-mode WordCardsCarousel WordCardsCarousel-Card #Rank")]
    [Zebble.Services.CssBodyAttribute("color: #828BAA;")]
    internal class DarkModeWordCardsCarouselWordCardsCarouselCardRankCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            View ancestorLvl3;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentByType<WordCardsCarousel.Card>(view);
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = Zebble.Services.CssEngine.FindParentByType<WordCardsCarousel>(ancestorLvl1);
            if ((ancestorLvl2 == null))
            {
                return false;
            }
            ancestorLvl3 = Zebble.Services.CssEngine.FindParentByCssClass(ancestorLvl2, "dark-mode");
            if ((ancestorLvl3 == null))
            {
                return false;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = ((Zebble.Color)("#828BAA"));
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:13", "Page:dark WordCardsCarousel WordCardsCarousel-Card #Rank")]
    [Zebble.Services.CssBodyAttribute("color: #828BAA;")]
    internal class PageDarkWordCardsCarouselWordCardsCarouselCardRankCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            View ancestorLvl3;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentByType<WordCardsCarousel.Card>(view);
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = Zebble.Services.CssEngine.FindParentByType<WordCardsCarousel>(ancestorLvl1);
            if ((ancestorLvl2 == null))
            {
                return false;
            }
            ancestorLvl3 = ancestorLvl2.parent;
            for (; ; )
            {
                if ((ancestorLvl3 is null))
                {
                    return false;
                }
                if (((ancestorLvl3 is Zebble.Page) 
                            && Olive.OliveExtensions.ContainsWholeWord(ancestorLvl3.PseudoCssState, "dark", true)))
                {
                    break;
                }
                ancestorLvl3 = ancestorLvl3.parent;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = ((Zebble.Color)("#828BAA"));
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", ".dark-mode Categories ListView .known")]
    [Zebble.Services.CssBodyAttribute("color: white;")]
    internal class DarkModeCategoriesListViewKnownCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            View ancestorLvl3;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Categories>(ancestorLvl1);
            if ((ancestorLvl2 == null))
            {
                return false;
            }
            ancestorLvl3 = Zebble.Services.CssEngine.FindParentByCssClass(ancestorLvl2, "dark-mode");
            if ((ancestorLvl3 == null))
            {
                return false;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = Zebble.Colors.White;
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", "Page:dark Categories ListView .known")]
    [Zebble.Services.CssBodyAttribute("color: white;")]
    internal class PageDarkCategoriesListViewKnownCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            View ancestorLvl3;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Categories>(ancestorLvl1);
            if ((ancestorLvl2 == null))
            {
                return false;
            }
            ancestorLvl3 = ancestorLvl2.parent;
            for (; ; )
            {
                if ((ancestorLvl3 is null))
                {
                    return false;
                }
                if (((ancestorLvl3 is Zebble.Page) 
                            && Olive.OliveExtensions.ContainsWholeWord(ancestorLvl3.PseudoCssState, "dark", true)))
                {
                    break;
                }
                ancestorLvl3 = ancestorLvl3.parent;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = Zebble.Colors.White;
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:16", ".dark-mode Categories ListView .unknown")]
    [Zebble.Services.CssBodyAttribute("color: white;")]
    internal class DarkModeCategoriesListViewUnknownCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            View ancestorLvl3;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Categories>(ancestorLvl1);
            if ((ancestorLvl2 == null))
            {
                return false;
            }
            ancestorLvl3 = Zebble.Services.CssEngine.FindParentByCssClass(ancestorLvl2, "dark-mode");
            if ((ancestorLvl3 == null))
            {
                return false;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = Zebble.Colors.White;
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:16", "Page:dark Categories ListView .unknown")]
    [Zebble.Services.CssBodyAttribute("color: white;")]
    internal class PageDarkCategoriesListViewUnknownCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            View ancestorLvl3;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Categories>(ancestorLvl1);
            if ((ancestorLvl2 == null))
            {
                return false;
            }
            ancestorLvl3 = ancestorLvl2.parent;
            for (; ; )
            {
                if ((ancestorLvl3 is null))
                {
                    return false;
                }
                if (((ancestorLvl3 is Zebble.Page) 
                            && Olive.OliveExtensions.ContainsWholeWord(ancestorLvl3.PseudoCssState, "dark", true)))
                {
                    break;
                }
                ancestorLvl3 = ancestorLvl3.parent;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = Zebble.Colors.White;
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:16", ".dark-mode Categories ListView .uncertain")]
    [Zebble.Services.CssBodyAttribute("color: white;")]
    internal class DarkModeCategoriesListViewUncertainCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            View ancestorLvl3;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Categories>(ancestorLvl1);
            if ((ancestorLvl2 == null))
            {
                return false;
            }
            ancestorLvl3 = Zebble.Services.CssEngine.FindParentByCssClass(ancestorLvl2, "dark-mode");
            if ((ancestorLvl3 == null))
            {
                return false;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = Zebble.Colors.White;
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:16", "Page:dark Categories ListView .uncertain")]
    [Zebble.Services.CssBodyAttribute("color: white;")]
    internal class PageDarkCategoriesListViewUncertainCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            View ancestorLvl3;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Categories>(ancestorLvl1);
            if ((ancestorLvl2 == null))
            {
                return false;
            }
            ancestorLvl3 = ancestorLvl2.parent;
            for (; ; )
            {
                if ((ancestorLvl3 is null))
                {
                    return false;
                }
                if (((ancestorLvl3 is Zebble.Page) 
                            && Olive.OliveExtensions.ContainsWholeWord(ancestorLvl3.PseudoCssState, "dark", true)))
                {
                    break;
                }
                ancestorLvl3 = ancestorLvl3.parent;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = Zebble.Colors.White;
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:16", ".dark-mode Categories ListView #Graph")]
    [Zebble.Services.CssBodyAttribute("background: #BAC3DA;")]
    internal class DarkModeCategoriesListViewGraphCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            View ancestorLvl3;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Categories>(ancestorLvl1);
            if ((ancestorLvl2 == null))
            {
                return false;
            }
            ancestorLvl3 = Zebble.Services.CssEngine.FindParentByCssClass(ancestorLvl2, "dark-mode");
            if ((ancestorLvl3 == null))
            {
                return false;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = ((Zebble.Color)("#BAC3DA"));
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:16", "Page:dark Categories ListView #Graph")]
    [Zebble.Services.CssBodyAttribute("background: #BAC3DA;")]
    internal class PageDarkCategoriesListViewGraphCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            View ancestorLvl3;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Categories>(ancestorLvl1);
            if ((ancestorLvl2 == null))
            {
                return false;
            }
            ancestorLvl3 = ancestorLvl2.parent;
            for (; ; )
            {
                if ((ancestorLvl3 is null))
                {
                    return false;
                }
                if (((ancestorLvl3 is Zebble.Page) 
                            && Olive.OliveExtensions.ContainsWholeWord(ancestorLvl3.PseudoCssState, "dark", true)))
                {
                    break;
                }
                ancestorLvl3 = ancestorLvl3.parent;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = ((Zebble.Color)("#BAC3DA"));
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:16", ".dark-mode Categories ListView #Graph #UnknownBar")]
    [Zebble.Services.CssBodyAttribute("background-color: #29304F;")]
    internal class DarkModeCategoriesListViewGraphUnknownBarCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            View ancestorLvl3;
            View ancestorLvl4;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentById(view, "Graph");
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(ancestorLvl1);
            if ((ancestorLvl2 == null))
            {
                return false;
            }
            ancestorLvl3 = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Categories>(ancestorLvl2);
            if ((ancestorLvl3 == null))
            {
                return false;
            }
            ancestorLvl4 = Zebble.Services.CssEngine.FindParentByCssClass(ancestorLvl3, "dark-mode");
            if ((ancestorLvl4 == null))
            {
                return false;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = ((Zebble.Color)("#29304F"));
            return Task.CompletedTask;
        }
    }
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:16", "Page:dark Categories ListView #Graph #UnknownBar")]
    [Zebble.Services.CssBodyAttribute("background-color: #29304F;")]
    internal class PageDarkCategoriesListViewGraphUnknownBarCssRule : Zebble.Services.CssRule
    {
        
        public override bool Matches(Zebble.View view)
        {
            View ancestorLvl1;
            View ancestorLvl2;
            View ancestorLvl3;
            View ancestorLvl4;
            ancestorLvl1 = Zebble.Services.CssEngine.FindParentById(view, "Graph");
            if ((ancestorLvl1 == null))
            {
                return false;
            }
            ancestorLvl2 = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(ancestorLvl1);
            if ((ancestorLvl2 == null))
            {
                return false;
            }
            ancestorLvl3 = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Categories>(ancestorLvl2);
            if ((ancestorLvl3 == null))
            {
                return false;
            }
            ancestorLvl4 = ancestorLvl3.parent;
            for (; ; )
            {
                if ((ancestorLvl4 is null))
                {
                    return false;
                }
                if (((ancestorLvl4 is Zebble.Page) 
                            && Olive.OliveExtensions.ContainsWholeWord(ancestorLvl4.PseudoCssState, "dark", true)))
                {
                    break;
                }
                ancestorLvl4 = ancestorLvl4.parent;
            }
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = ((Zebble.Color)("#29304F"));
            return Task.CompletedTask;
        }
    }
}
