//!CompilerOption:AddRef:netstandard
//!CompilerOption:AddRef:mscorlib
#pragma warning disable

#region /src/Assets/Fonts/Poppins-Bold.css

namespace File_App { }
#endregion

#region /src/Assets/Fonts/Poppins-Light.css

namespace File_App { }
#endregion

#region /src/Assets/Fonts/Poppins-Medium.css

namespace File_App { }
#endregion

#region /src/Assets/Fonts/Poppins-Regular.css

namespace File_App { }
#endregion

#region /src/Assets/Fonts/Poppins-SemiBold.css

namespace File_App { }
#endregion

#region /src/Assets/Fonts/Poppins.css

namespace File_App { }
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:50:1
    /// .list-view .module-header-title
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:50", ".list-view .module-header-title")]
    [CssBodyAttribute("padding: 5px; padding-right: 20px; height: 40px;")]
    internal class ListViewModuleHeaderTitleCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // The search runs upward from the view for an ancestor with the list-view class. A
            // view nested anywhere under such a container gets a non-null result and matches. A
            // view with no such ancestor gets null and the rule is skipped.
            view = CssEngine.FindParentByCssClass(view, "list-view");
            if (view is null) return false;

            // Reaching here means the required ancestor exists. This method does not test the
            // view's own class.
            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            // Height is a fixed 40, taken from the 40px in the rule body.
            view.Css.Height = 40;
            // Padding(5) comes first so the next line can change just the right side. The result
            // is top 5, right 20, bottom 5, left 5. This is the same order as the body's padding:
            // 5px; padding-right: 20px, where the later declaration wins for the right side.
            view.Css.Padding(5);
            view.Css.Padding.Right = 20;
            // Apply does all its work synchronously, so it returns an already completed task.
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:51:1
    /// .header-intro
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:51", ".header-intro")]
    [CssBodyAttribute("color: white; margin-bottom: 20px;")]
    internal class HeaderIntroCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // A one-part selector has no ancestor chain to verify, so Matches accepts every view
            // passed to it.
            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            // Only the bottom margin is set; the other margins keep whatever values they already
            // had.
            view.Css.Margin.Bottom = 20;
            // Colors.White is the library constant for the body's color: white.
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:47:1
    /// .bottom-buttons-row
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:47", ".bottom-buttons-row")]
    [CssBodyAttribute("margin-top: 5px; margin-bottom: 5px;")]
    internal class BottomButtonsRowCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // This selector has no ancestor conditions, so every view offered is accepted.
            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            // Top and bottom are set one at a time, so the left and right margins are left
            // untouched.
            view.Css.Margin.Top = 5;
            view.Css.Margin.Bottom = 5;
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:55:1
    /// .form-field-header
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:55", ".form-field-header")]
    [CssBodyAttribute("padding: 7px;")]
    internal class FormFieldHeaderCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // Always true, because the selector names one class and nothing above it.
            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            // A single value applies 7 to every side, as the shorthand padding: 7px does.
            view.Css.Padding(7);
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// SearchInput
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("", "SearchInput")]
    [CssBodyAttribute("border: 0; border-bottom-color: #2C69C5; border-bottom-width: 1px;")]
    internal class SearchInputCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // Always true. The SearchInput type is enforced by the cast in Apply instead.
            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View untypedView)
        {
            // The cast throws InvalidCastException if a view of any other type reaches Apply.
            var view = (SearchInput)untypedView;
            // The whole border is cleared first so that the next two lines produce a bottom-only
            // line. If this reset ran after them, it would erase the 1px bottom width again.
            view.Css.Border = 0;
            // The colour is set on the border as a whole. Since only the bottom width ends up
            // nonzero, the colour shows only on the bottom edge.
            view.Css.Border.Color = "#2C69C5";
            // The result is a 1px bottom underline in the colour above, with no border on the
            // other three sides.
            view.Css.Border.Bottom = 1;
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:58:5
    /// SearchInput TextInput
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:58", "SearchInput TextInput")]
    [CssBodyAttribute("border: 0; color: #191919;")]
    internal class SearchInputTextInputCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // The ancestor is found by type, not by id or class. A TextInput that sits outside
            // every SearchInput gets null here and does not match.
            view = CssEngine.FindParentByType<SearchInput>(view);
            if (view is null) return false;

            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View untypedView)
        {
            // The cast to TextInput throws for any other view type. The value is then widened back
            // to View, so the Css calls below go through the base type.
            var view = (View)(TextInput)untypedView;
            // This removes the border of the text field inside the search box, leaving the
            // SearchInput's own underline as the only line.
            view.Css.Border = 0;
            // The text colour is given as a hex string, which the Css property accepts directly.
            view.Css.TextColor = "#191919";
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:59:5
    /// SearchInput #Icon
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:59", "SearchInput #Icon")]
    [CssBodyAttribute("z-index: -1;")]
    internal class SearchInputIcon_1CssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // Any view inside a SearchInput passes; this method does not check the Icon id from
            // the selector.
            view = CssEngine.FindParentByType<SearchInput>(view);
            if (view is null) return false;

            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            // A negative z-index places the icon below siblings that keep the default stacking
            // value.
            view.Css.ZIndex = -1;
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:59
    /// HandBookModal #ModalPanelWrapper #Panel
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:59", "HandBookModal #ModalPanelWrapper #Panel")]
    [CssBodyAttribute("border-radius: 5px; padding: 20px;")]
    internal class HandBookModalModalPanelWrapperPanelCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // Each lookup starts from the ancestor found by the step before it, so the chain
            // enforces nesting order. ModalPanelWrapper must sit inside a HandBookModal, not
            // merely coexist with one somewhere above the view.
            view = CssEngine.FindParentById(view, "ModalPanelWrapper");
            if (view is null) return false;

            // global:: makes the compiler resolve UI from the root namespace. Without it, UI would
            // bind to File_App.UI, since this code sits inside File_App.UI.Styles.Common.
            view = CssEngine.FindParentByType<global::UI.Pages.HandBookModal>(view);
            if (view is null) return false;

            // Both steps succeeded, so the view lies inside ModalPanelWrapper, which lies inside
            // HandBookModal.
            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            // Padding of 20 on all sides, from the padding: 20px shorthand.
            view.Css.Padding(20);
            // A radius of 5 rounds all four corners equally.
            view.Css.BorderRadius = 5;
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// HandBookModal #ModalPanelWrapper #Panel #Header
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("", "HandBookModal #ModalPanelWrapper #Panel #Header")]
    [CssBodyAttribute("margin-bottom: 0; padding: 0; border-radius: 0;")]
    internal class HandBookModalModalPanelWrapperPanelHeaderCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // Lookups run from the nearest ancestor to the farthest: Panel, then ModalPanelWrapper
            // above it, then the modal page above that. If any level is missing, the match ends
            // with false.
            view = CssEngine.FindParentById(view, "Panel");
            if (view is null) return false;

            view = CssEngine.FindParentById(view, "ModalPanelWrapper");
            if (view is null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.HandBookModal>(view);
            if (view is null) return false;

            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            // Padding, bottom margin and corner radius are all set to zero for any view this rule
            // matches.
            view.Css.Padding(0);
            view.Css.Margin.Bottom = 0;
            view.Css.BorderRadius = 0;
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:62
    /// HandBookModal #ModalPanelWrapper #Panel #Header #IconImage
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:62", "HandBookModal #ModalPanelWrapper #Panel #Header #IconImage")]
    [CssBodyAttribute("margin-left: 0; margin-top: 5px; width: 20px; height: 20px;")]
    internal class HandBookModalModalPanelWrapperPanelHeaderIconImageCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // Four nested ancestors are required, checked going upward: Header, Panel,
            // ModalPanelWrapper and then HandBookModal.
            view = CssEngine.FindParentById(view, "Header");
            if (view is null) return false;

            view = CssEngine.FindParentById(view, "Panel");
            if (view is null) return false;

            view = CssEngine.FindParentById(view, "ModalPanelWrapper");
            if (view is null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.HandBookModal>(view);
            if (view is null) return false;

            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            // The icon image gets a fixed 20 by 20 box.
            view.Css.Height = 20;
            view.Css.Width = 20;
            // The left margin is zeroed and the top margin set to 5; the right and bottom margins
            // stay as they were.
            view.Css.Margin.Left = 0;
            view.Css.Margin.Top = 5;
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:63
    /// HandBookModal #ModalPanelWrapper #Panel #Header #TitleText
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:63", "HandBookModal #ModalPanelWrapper #Panel #Header #TitleText")]
    [CssBodyAttribute("text-align: left; font-size: 18px; font-family: \"Poppins-SemiBold.otf#Poppins\"; color: #32BDD2;")]
    internal class HandBookModalModalPanelWrapperPanelHeaderTitleTextCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // This uses the same four-level ancestor chain as the icon rule; only the applied
            // styles differ.
            view = CssEngine.FindParentById(view, "Header");
            if (view is null) return false;

            view = CssEngine.FindParentById(view, "Panel");
            if (view is null) return false;

            view = CssEngine.FindParentById(view, "ModalPanelWrapper");
            if (view is null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.HandBookModal>(view);
            if (view is null) return false;

            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            // Font size 18, from the 18px in the body.
            view.Css.Font.Size = 18;
            // The font name is passed as one string, exactly as it is written in the rule body.
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            // Zebble.Alignment is written in full to name the library's alignment enum.
            view.Css.TextAlignment = Zebble.Alignment.Left;
            // This is the same hex colour used for the Ok button's text and border below, so the
            // title and the button share one accent.
            view.Css.TextColor = "#32BDD2";
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:63
    /// HandBookModal #ModalPanelWrapper #Panel #Header #Speaker
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:63", "HandBookModal #ModalPanelWrapper #Panel #Header #Speaker")]
    [CssBodyAttribute("width: 35px; height: 35px; background-image: url(images/icons/brand/speaker.png);")]
    internal class HandBookModalModalPanelWrapperPanelHeaderSpeakerCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // The speaker icon also requires the full Header, Panel, ModalPanelWrapper,
            // HandBookModal chain.
            view = CssEngine.FindParentById(view, "Header");
            if (view is null) return false;

            view = CssEngine.FindParentById(view, "Panel");
            if (view is null) return false;

            view = CssEngine.FindParentById(view, "ModalPanelWrapper");
            if (view is null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.HandBookModal>(view);
            if (view is null) return false;

            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            view.Css.Height = 35;
            view.Css.Width = 35;
            // The url() wrapper from the body is dropped and only the path is stored.
            view.Css.BackgroundImagePath = "images/icons/brand/speaker.png";
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// HandBookModal #ModalPanelWrapper #Panel #Header #Speaker.silent
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("", "HandBookModal #ModalPanelWrapper #Panel #Header #Speaker.silent")]
    [CssBodyAttribute("background-image: url(\"images/icons/brand/speaker-silent.png\");")]
    internal class HandBookModalModalPanelWrapperPanelHeaderSpeakerSilentCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // Unlike the other rules here, this one tests the view itself first. Its id must be
            // Speaker and it must carry the silent class. For example, a Speaker view with the
            // silent class continues to the ancestor walk, while the same view without silent
            // returns false at once.
            if(view.Id != "Speaker" || !HasClass(view, "silent"))
                return false;

            // The ancestor walk starts from the speaker and climbs through the same chain as the
            // plain speaker rule.
            view = CssEngine.FindParentById(view, "Header");
            if (view is null) return false;

            view = CssEngine.FindParentById(view, "Panel");
            if (view is null) return false;

            view = CssEngine.FindParentById(view, "ModalPanelWrapper");
            if (view is null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.HandBookModal>(view);
            if (view is null) return false;

            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            // Only the background image path is set here. The 35 by 35 size is not repeated, so it
            // must come from other rules, such as the plain speaker rule, which also matches this
            // view.
            view.Css.BackgroundImagePath = "images/icons/brand/speaker-silent.png";
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:66
    /// HandBookModal #ModalPanelWrapper #Panel #Content #GuideContent
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:66", "HandBookModal #ModalPanelWrapper #Panel #Content #GuideContent")]
    [CssBodyAttribute("padding: 20px 5px;")]
    internal class HandBookModalModalPanelWrapperPanelContentGuideContentCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // GuideContent and Ok share this ancestor chain, which passes through Content instead
            // of Header.
            view = CssEngine.FindParentById(view, "Content");
            if (view is null) return false;

            view = CssEngine.FindParentById(view, "Panel");
            if (view is null) return false;

            view = CssEngine.FindParentById(view, "ModalPanelWrapper");
            if (view is null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.HandBookModal>(view);
            if (view is null) return false;

            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            // This encodes the body's two-value shorthand padding: 20px 5px; the leading null
            // leaves that first argument unset.
            view.Css.Padding(null, 5, 20);
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:66
    /// HandBookModal #ModalPanelWrapper #Panel #Content #Ok
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:66", "HandBookModal #ModalPanelWrapper #Panel #Content #Ok")]
    [CssBodyAttribute("margin-top: 0px; background-color: Transparent; border: 1px solid #32BDD2; color: #32BDD2;")]
    internal class HandBookModalModalPanelWrapperPanelContentOkCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // The Ok rule checks the same Content, Panel, ModalPanelWrapper, HandBookModal chain
            // as GuideContent.
            view = CssEngine.FindParentById(view, "Content");
            if (view is null) return false;

            view = CssEngine.FindParentById(view, "Panel");
            if (view is null) return false;

            view = CssEngine.FindParentById(view, "ModalPanelWrapper");
            if (view is null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.HandBookModal>(view);
            if (view is null) return false;

            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            // A zero top margin, written as 0px in the body.
            view.Css.Margin.Top = 0;
            // With a transparent background, only the border and the text mark out the button.
            view.Css.BackgroundColor = Colors.Transparent;
            // This builds a 1px border in the accent colour, standing for the body's border: 1px
            // solid shorthand.
            view.Css.Border = new Border(1, "#32BDD2");
            view.Css.TextColor = "#32BDD2";
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:66
    /// .dark-mode HandBookModal #ModalPanelWrapper #Panel
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:66", ".dark-mode HandBookModal #ModalPanelWrapper #Panel")]
    [CssBodyAttribute("background-color: #232323;")]
    internal class DarkModeHandBookModalModalPanelWrapperPanelCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // Two separate rules give the panel the same dark background. This one keys on a
            // dark-mode class higher up; the next one keys on a Page in the dark pseudo-state.
            view = CssEngine.FindParentById(view, "ModalPanelWrapper");
            if (view is null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.HandBookModal>(view);
            if (view is null) return false;

            // The search for the dark-mode class starts from the HandBookModal found above, not
            // from the panel.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;

            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            // This is the same #232323 used by the Page:dark rule, so either condition gives an
            // identical panel background.
            view.Css.BackgroundColor = "#232323";
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:66
    /// Page:dark HandBookModal #ModalPanelWrapper #Panel
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:66", "Page:dark HandBookModal #ModalPanelWrapper #Panel")]
    [CssBodyAttribute("background-color: #232323;")]
    internal class PageDarkHandBookModalModalPanelWrapperPanelCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // The first two steps match the same wrapper and modal chain as the class-based dark
            // rule.
            view = CssEngine.FindParentById(view, "ModalPanelWrapper");
            if (view is null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.HandBookModal>(view);
            if (view is null) return false;

            // The walk starts at the modal's parent, so the modal itself is never tested as the
            // dark Page.
            view = view.parent;
            while (true)
            {
                // Reaching the top of the tree without a match means no dark Page encloses the
                // modal.
                if (view is null) return false;
                // The ancestor must be a Page, and its PseudoCssState must pass ContainsWholeWord
                // for "dark". The pattern variable only captures the state for that call.
                if (view is Page && view.PseudoCssState is var pseudoCssState1 && pseudoCssState1.ContainsWholeWord("dark", true))
                    break;
                // The loop climbs one level per iteration and exits only through the break or the
                // null return.
                view = view.parent;
            }

            // A Page in the dark state was found somewhere above the modal.
            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#232323";
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:66:1
    /// Blank
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:66", "Blank")]
    [CssBodyAttribute("height: calc(\"View.Root.Height, x => x\");")]
    internal class BlankCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // Matches every view; the cast in Apply limits effective use to Blank templates.
            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View untypedView)
        {
            // The cast fails for any view that is not a Blank template.
            var view = (global::UI.Templates.Blank)untypedView;
            // The height is a BindingLengthRequest on the root view's height with an identity
            // function, mirroring the calc() in the body. For example, a root 800 units tall gives
            // Blank a height of 800.
            view.Css.Height = new Length.BindingLengthRequest(View.Root.Height, x => x);
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Blank #BodyScroller
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("", "Blank #BodyScroller")]
    [CssBodyAttribute("height: 100%;")]
    internal class BlankBodyScrollerCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // The ancestor is found by type, so any view under a Blank template matches.
            view = CssEngine.FindParentByType<global::UI.Templates.Blank>(view);
            if (view is null) return false;

            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            // 100.Percent() builds a percentage length rather than a fixed one, matching the
            // body's height: 100%.
            view.Css.Height = 100.Percent();
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:68:8
    /// Blank #BodyScroller #Body
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:68", "Blank #BodyScroller #Body")]
    [CssBodyAttribute("background-color: transparent;")]
    internal class BlankBodyScrollerBodyCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // BodyScroller must be found first, and then a Blank above it; the upward order
            // enforces the nesting.
            view = CssEngine.FindParentById(view, "BodyScroller");
            if (view is null) return false;

            view = CssEngine.FindParentByType<global::UI.Templates.Blank>(view);
            if (view is null) return false;

            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            // With a transparent background, the body paints no colour of its own.
            view.Css.BackgroundColor = Colors.Transparent;
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:68:1
    /// .main
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:68", ".main")]
    [CssBodyAttribute("padding: 20px;")]
    internal class MainCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // The selector has one class and no ancestors, so every view passed in is accepted.
            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            // Padding of 20 on every side.
            view.Css.Padding(20);
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:68
    /// .white-container
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:68", ".white-container")]
    [CssBodyAttribute("background: white; border-radius: 20px; padding: 20px; margin-bottom: 10px;")]
    internal class WhiteContainerCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // Always true for this one-part selector.
            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            // Inner padding of 20, a bottom margin of 10, a white fill and a radius of 20 produce
            // a rounded card. The 10 bottom margin also separates stacked containers.
            view.Css.Padding(20);
            view.Css.Margin.Bottom = 10;
            view.Css.BackgroundColor = Colors.White;
            view.Css.BorderRadius = 20;
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:68
    /// NavBarPage #Body
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:68", "NavBarPage #Body")]
    [CssBodyAttribute("padding: 0;")]
    internal class NavBarPageBodyCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // Any view below a NavBarPage passes; this method does not check the Body id.
            view = CssEngine.FindParentByType<NavBarPage>(view);
            if (view is null) return false;

            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            // Zeroes the padding of any matching view.
            view.Css.Padding(0);
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:68
    /// NavBarPage SafeArea
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:68", "NavBarPage SafeArea")]
    [CssBodyAttribute("background-color: #EFF2F8;")]
    internal class NavBarPageSafeAreaCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // The SafeArea type is not checked here; the cast in Apply enforces it.
            view = CssEngine.FindParentByType<NavBarPage>(view);
            if (view is null) return false;

            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View untypedView)
        {
            // The cast throws for any view that is not a SafeArea.
            var view = (View)(SafeArea)untypedView;
            // #EFF2F8 is also used by the scroller, nav bar background and navigation bar rules,
            // so all four get the same colour.
            view.Css.BackgroundColor = "#EFF2F8";
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:68
    /// NavBarPage #BodyScroller
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:68", "NavBarPage #BodyScroller")]
    [CssBodyAttribute("background-color: #EFF2F8;")]
    internal class NavBarPageBodyScroller_1CssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // This is the same NavBarPage ancestor test used by the other nav bar rules.
            view = CssEngine.FindParentByType<NavBarPage>(view);
            if (view is null) return false;

            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#EFF2F8";
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:68
    /// NavBarPage #NavBarBackground
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:68", "NavBarPage #NavBarBackground")]
    [CssBodyAttribute("background-color: #EFF2F8;")]
    internal class NavBarPageNavBarBackgroundCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // Again only the NavBarPage ancestor is tested; this method does not check the
            // NavBarBackground id.
            view = CssEngine.FindParentByType<NavBarPage>(view);
            if (view is null) return false;

            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#EFF2F8";
            return Task.CompletedTask;
        }
    }
}
#endregion

#region /src/UI/Styles/Templates/_Core.scss

namespace File_App.UI.Styles.Common {
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// App.UI/Styles/Templates/_Core.scss:68
    /// NavBarPage NavigationBar
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:68", "NavBarPage NavigationBar")]
    [CssBodyAttribute("background-color: #EFF2F8; height: 52px; padding: 0;")]
    internal class NavBarPageNavigationBarCssRule : CssRule
    {
        /// <inheritdoc />
        public override Boolean Matches(View view)
        {
            // A NavBarPage ancestor is required here; the NavigationBar type is enforced by the
            // cast in Apply.
            view = CssEngine.FindParentByType<NavBarPage>(view);
            if (view is null) return false;

            return true;
        }

        /// <inheritdoc />
        public override Task Apply(View untypedView)
        {
            // The cast throws for any view that is not a NavigationBar.
            var view = (View)(NavigationBar)untypedView;
            // A fixed height of 52; the next line clears the padding so content can use the full
            // 52.
            view.Css.Height = 52;
            view.Css.Padding(0);
            view.Css.BackgroundColor = "#EFF2F8";
            return Task.CompletedTask;
        }
    }
}
#endregion
