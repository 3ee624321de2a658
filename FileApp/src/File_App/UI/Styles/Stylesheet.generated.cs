/*
 * Styles the upload-screenshot, card-background and detected-language screens through rule
 * classes, each pairing a Matches test with an Apply step. Matches takes the candidate view and
 * climbs its ancestor chain, reassigning the single view variable at each step. The selector's
 * parts are therefore checked from right to left, and each lookup starts from the view the
 * previous step found. A null at any step fails the rule. Apply writes fixed values to view.Css,
 * mirroring the declarations recorded in the CssBody attribute. Dark styles come in pairs with the
 * same declarations: one needs a dark-mode class ancestor, the other an enclosing Page in the dark
 * pseudo-state.
 */
namespace File_App.UI.Styles
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;
    
    #pragma warning disable
    
    namespace Common
    {
        /// <summary>
        /// Gives the Icon view the black upload-placeholder image on the screenshot upload screen
        /// when a dark-mode class is present. The CssSelector attribute keeps the source location
        /// and selector text, and CssBody keeps the declarations that Apply turns into Css property
        /// writes.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("App.UI/Styles/Features/Definition.scss:53", ".dark-mode UploadScreenshot #BodyScroller > #Body #ContentContainer #Placeholder #Icon")]
        [global::Zebble.Services.CssBody("background-image: url(\"Images/Icons/black/upload-placeholder.png\");")]
        internal class DarkModeUploadScreenshotBodyScrollerBodyContentContainerPlaceholderIconCssRule : CssRule
        {
            /// <summary>
            /// Reads the selector from right to left. Each FindParentById call starts from the view
            /// found by the step before, so Placeholder must sit below ContentContainer, which must
            /// sit below Body. A null at any step returns false at once, so later lookups never run
            /// on null.
            /// </summary>
            public override bool Matches(View view)
            {
                view = CssEngine.FindParentById(view, "Placeholder");
                if (view is null) return false;
                
                view = CssEngine.FindParentById(view, "ContentContainer");
                if (view is null) return false;
                
                view = CssEngine.FindParentById(view, "Body");
                if (view is null) return false;
                
                // The '>' combinator of the selector is kept here. Only the immediate parent of
                // Body is tested, with no further climb, so a BodyScroller two levels up does not
                // match.
                view = view.parent;
                if (view is null) return false;
                if (!(view.Id == "BodyScroller")) return false;
                
                // The page lookup by type starts from BodyScroller, so the UploadScreenshot must
                // enclose the scroller.
                view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
                if (view is null) return false;
                
                // The dark-mode class is looked for from the page onward. With no such view the
                // rule rejects, and the dark image is not applied.
                view = CssEngine.FindParentByCssClass(view, "dark-mode");
                if (view is null) return false;
                return true;
            }
            
            public override Task Apply(View view)
            {
                // The path matches the url() in the CssBody attribute. Changing one without the
                // other makes the recorded declaration disagree with what is applied.
                view.Css.BackgroundImagePath = "Images/Icons/black/upload-placeholder.png";
                
                // No asynchronous work happens here; the completed task is returned after the
                // property writes.
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// Same target and image as the dark-mode class rule above, but enabled by a Page in the
        /// dark pseudo-state instead of a class. Either switch gives the dark icon.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("App.UI/Styles/Features/Definition.scss:53", "Page:dark UploadScreenshot #BodyScroller > #Body #ContentContainer #Placeholder #Icon")]
        [global::Zebble.Services.CssBody("background-image: url(\"Images/Icons/black/upload-placeholder.png\");")]
        internal class PageDarkUploadScreenshotBodyScrollerBodyContentContainerPlaceholderIconCssRule : CssRule
        {
            /// <summary>
            /// The first four steps are the same as in the class-based rule; only the final dark
            /// test differs.
            /// </summary>
            public override bool Matches(View view)
            {
                view = CssEngine.FindParentById(view, "Placeholder");
                if (view is null) return false;
                
                view = CssEngine.FindParentById(view, "ContentContainer");
                if (view is null) return false;
                
                view = CssEngine.FindParentById(view, "Body");
                if (view is null) return false;
                
                view = view.parent;
                if (view is null) return false;
                if (!(view.Id == "BodyScroller")) return false;
                
                view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
                if (view is null) return false;
                
                // The walk for the dark page starts at the parent of UploadScreenshot. The
                // screenshot view itself is never tested for the dark state, even if it is a Page.
                view = view.parent;
                while (true)
                {
                    if (view is null) return false;
                    // Both conditions must hold on the same view. A dark view that is not a Page
                    // is skipped, and a Page without the state is climbed past, so an outer dark
                    // Page still matches. Reaching the top with no such Page gives null and false.
                    if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
                    view = view.parent;
                }
                return true;
            }
            
            public override Task Apply(View view)
            {
                view.Css.BackgroundImagePath = "Images/Icons/black/upload-placeholder.png";
                
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// Turns the Choose label inside the placeholder white when a dark-mode class is present.
        /// The first argument of CssSelector is empty, so no source location is recorded for this
        /// rule.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("", ".dark-mode UploadScreenshot #BodyScroller > #Body #ContentContainer #Placeholder #Choose")]
        [global::Zebble.Services.CssBody("color: #fff;")]
        internal class DarkModeUploadScreenshotBodyScrollerBodyContentContainerPlaceholderChooseCssRule : CssRule
        {
            /// <summary>
            /// The ancestor chain is the same as in the Icon rule: Placeholder, ContentContainer,
            /// Body, a BodyScroller as its direct parent, then UploadScreenshot and a dark-mode
            /// class.
            /// </summary>
            public override bool Matches(View view)
            {
                view = CssEngine.FindParentById(view, "Placeholder");
                if (view is null) return false;
                
                view = CssEngine.FindParentById(view, "ContentContainer");
                if (view is null) return false;
                
                view = CssEngine.FindParentById(view, "Body");
                if (view is null) return false;
                
                view = view.parent;
                if (view is null) return false;
                if (!(view.Id == "BodyScroller")) return false;
                
                view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
                if (view is null) return false;
                
                view = CssEngine.FindParentByCssClass(view, "dark-mode");
                if (view is null) return false;
                return true;
            }
            
            public override Task Apply(View view)
            {
                // The three-digit hex #fff is the same colour as #ffffff.
                view.Css.TextColor = "#fff";
                
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// Page-state twin of the Choose rule above, with the same white text.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("", "Page:dark UploadScreenshot #BodyScroller > #Body #ContentContainer #Placeholder #Choose")]
        [global::Zebble.Services.CssBody("color: #fff;")]
        internal class PageDarkUploadScreenshotBodyScrollerBodyContentContainerPlaceholderChooseCssRule : CssRule
        {
            public override bool Matches(View view)
            {
                view = CssEngine.FindParentById(view, "Placeholder");
                if (view is null) return false;
                
                view = CssEngine.FindParentById(view, "ContentContainer");
                if (view is null) return false;
                
                view = CssEngine.FindParentById(view, "Body");
                if (view is null) return false;
                
                view = view.parent;
                if (view is null) return false;
                if (!(view.Id == "BodyScroller")) return false;
                
                view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
                if (view is null) return false;
                
                view = view.parent;
                while (true)
                {
                    if (view is null) return false;
                    // A dark state on an ancestor that is not a Page does not satisfy this test,
                    // and the loop keeps climbing.
                    if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
                    view = view.parent;
                }
                return true;
            }
            
            public override Task Apply(View view)
            {
                view.Css.TextColor = "#fff";
                
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// Restyles the Submit button while it is disabled under a dark-mode class, giving it a
        /// muted background and text colour.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("App.UI/Styles/Features/Definition.scss:58", ".dark-mode UploadScreenshot #BodyScroller > #Body #Actions #Submit:disabled")]
        [global::Zebble.Services.CssBody("background-color: #555C7A; color: #29304F;")]
        internal class DarkModeUploadScreenshotBodyScrollerBodyActionsSubmitDisabledCssRule : CssRule
        {
            public override bool Matches(View view)
            {
                // This rule tests the view itself before any ancestor: it must have Id Submit and
                // carry the disabled pseudo-state. Either failing rejects at once, so an enabled
                // Submit is left alone by this rule. Example: Id Submit with state 'disabled'
                // passes on, while Id Submit with no state returns false.
                if (!(view.Id == "Submit") || !view.PseudoCssState.ContainsWholeWord("disabled", true)) return false;
                
                // Actions is found by climbing from Submit, so the button may be nested deeper
                // than a direct child.
                view = CssEngine.FindParentById(view, "Actions");
                if (view is null) return false;
                
                view = CssEngine.FindParentById(view, "Body");
                if (view is null) return false;
                
                view = view.parent;
                if (view is null) return false;
                if (!(view.Id == "BodyScroller")) return false;
                
                view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
                if (view is null) return false;
                
                view = CssEngine.FindParentByCssClass(view, "dark-mode");
                if (view is null) return false;
                return true;
            }
            
            public override Task Apply(View view)
            {
                // Background and text colour are set together, so the disabled look always changes
                // both.
                view.Css.BackgroundColor = "#555C7A";
                view.Css.TextColor = "#29304F";
                
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// Page-state twin of the disabled Submit rule. The pseudo-state test on the button is the
        /// same; only the dark test differs.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("App.UI/Styles/Features/Definition.scss:58", "Page:dark UploadScreenshot #BodyScroller > #Body #Actions #Submit:disabled")]
        [global::Zebble.Services.CssBody("background-color: #555C7A; color: #29304F;")]
        internal class PageDarkUploadScreenshotBodyScrollerBodyActionsSubmitDisabledCssRule : CssRule
        {
            public override bool Matches(View view)
            {
                if (!(view.Id == "Submit") || !view.PseudoCssState.ContainsWholeWord("disabled", true)) return false;
                
                view = CssEngine.FindParentById(view, "Actions");
                if (view is null) return false;
                
                view = CssEngine.FindParentById(view, "Body");
                if (view is null) return false;
                
                view = view.parent;
                if (view is null) return false;
                if (!(view.Id == "BodyScroller")) return false;
                
                view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
                if (view is null) return false;
                
                view = view.parent;
                while (true)
                {
                    if (view is null) return false;
                    if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
                    view = view.parent;
                }
                return true;
            }
            
            public override Task Apply(View view)
            {
                view.Css.BackgroundColor = "#555C7A";
                view.Css.TextColor = "#29304F";
                
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// Whitens the Reset action and draws a white underline when a dark-mode class is present.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("App.UI/Styles/Features/Definition.scss:59", ".dark-mode UploadScreenshot #BodyScroller > #Body #Actions #Reset")]
        [global::Zebble.Services.CssBody("color: #fff; border-bottom: 1px #fff;")]
        internal class DarkModeUploadScreenshotBodyScrollerBodyActionsResetCssRule : CssRule
        {
            /// <summary>
            /// There is no Placeholder or ContentContainer step here. The chain is Actions, Body, a
            /// BodyScroller parent, the UploadScreenshot page and the dark-mode class.
            /// </summary>
            public override bool Matches(View view)
            {
                view = CssEngine.FindParentById(view, "Actions");
                if (view is null) return false;
                
                view = CssEngine.FindParentById(view, "Body");
                if (view is null) return false;
                
                view = view.parent;
                if (view is null) return false;
                if (!(view.Id == "BodyScroller")) return false;
                
                view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
                if (view is null) return false;
                
                view = CssEngine.FindParentByCssClass(view, "dark-mode");
                if (view is null) return false;
                return true;
            }
            
            public override Task Apply(View view)
            {
                view.Css.TextColor = "#fff";
                // Only the Bottom width is set, so this is a 1px underline in white. The colour
                // applies to the border; the text colour is set on the line above.
                view.Css.Border = new Border { Bottom = 1, Color = "#fff" };
                
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// Page-state twin of the Reset rule, with the same white text and underline.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("App.UI/Styles/Features/Definition.scss:59", "Page:dark UploadScreenshot #BodyScroller > #Body #Actions #Reset")]
        [global::Zebble.Services.CssBody("color: #fff; border-bottom: 1px #fff;")]
        internal class PageDarkUploadScreenshotBodyScrollerBodyActionsResetCssRule : CssRule
        {
            public override bool Matches(View view)
            {
                view = CssEngine.FindParentById(view, "Actions");
                if (view is null) return false;
                
                view = CssEngine.FindParentById(view, "Body");
                if (view is null) return false;
                
                view = view.parent;
                if (view is null) return false;
                if (!(view.Id == "BodyScroller")) return false;
                
                view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
                if (view is null) return false;
                
                view = view.parent;
                while (true)
                {
                    if (view is null) return false;
                    // Same upward search as the other Page-state rules: a Page carrying the dark
                    // state stops the loop, and anything else is passed over.
                    if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
                    view = view.parent;
                }
                return true;
            }
            
            public override Task Apply(View view)
            {
                view.Css.TextColor = "#fff";
                view.Css.Border = new Border { Bottom = 1, Color = "#fff" };
                
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// Gives the canvas-group a dark fill and grey outline inside a radio-group on the
        /// CardBackground page when a dark-mode class is present. No source location is recorded in
        /// the attribute.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("", ".dark-mode CardBackground .radio-group .canvas-group")]
        [global::Zebble.Services.CssBody("border: 1px solid #4E4F54; background-color: #191919;")]
        internal class DarkModeCardBackgroundRadioGroupCanvasGroupCssRule : CssRule
        {
            /// <summary>
            /// Three steps: a radio-group class ancestor, then the CardBackground page above it,
            /// then the dark-mode class above that. Whether the group is active is not tested, so
            /// every group gets this base look.
            /// </summary>
            public override bool Matches(View view)
            {
                view = CssEngine.FindParentByCssClass(view, "radio-group");
                if (view is null) return false;
                
                view = CssEngine.FindParentByType<global::UI.Pages.CardBackground>(view);
                if (view is null) return false;
                
                view = CssEngine.FindParentByCssClass(view, "dark-mode");
                if (view is null) return false;
                return true;
            }
            
            public override Task Apply(View view)
            {
                // The width-and-colour constructor corresponds to the 'border: 1px solid'
                // shorthand in CssBody, unlike the bottom-only Border used for Reset.
                view.Css.Border = new(1, "#4E4F54");
                view.Css.BackgroundColor = "#191919";
                
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// Page-state twin of the base canvas-group rule, with the same border and fill.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("", "Page:dark CardBackground .radio-group .canvas-group")]
        [global::Zebble.Services.CssBody("border: 1px solid #4E4F54; background-color: #191919;")]
        internal class PageDarkCardBackgroundRadioGroupCanvasGroupCssRule : CssRule
        {
            public override bool Matches(View view)
            {
                // The radio-group is found first, and the CardBackground lookup then starts from
                // it.
                view = CssEngine.FindParentByCssClass(view, "radio-group");
                if (view is null) return false;
                
                view = CssEngine.FindParentByType<global::UI.Pages.CardBackground>(view);
                if (view is null) return false;
                
                view = view.parent;
                while (true)
                {
                    if (view is null) return false;
                    if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
                    view = view.parent;
                }
                return true;
            }
            
            public override Task Apply(View view)
            {
                view.Css.Border = new(1, "#4E4F54");
                view.Css.BackgroundColor = "#191919";
                
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// Highlights the canvas-group of an active radio-group with a teal fill and a pale border
        /// when a dark-mode class is present.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("App.UI/Styles/Features/Definition.scss:62", ".dark-mode CardBackground .radio-group:active .canvas-group")]
        [global::Zebble.Services.CssBody("border: 1px solid #DDE2F9; background: #32BDD2;")]
        internal class DarkModeCardBackgroundRadioGroupActiveCanvasGroupCssRule : CssRule
        {
            /// <summary>
            /// The ':active' pseudo-class has no helper call, so the ancestor walk is written out.
            /// It starts at the parent and stops at the first view that has both the radio-group
            /// class and the active state.
            /// </summary>
            public override bool Matches(View view)
            {
                view = view.parent;
                while (true)
                {
                    if (view is null) return false;
                    // A radio-group that is not active is climbed past, not rejected. Example: a
                    // canvas-group inside an inactive radio-group, which is itself inside an
                    // active radio-group, still matches through the outer one.
                    if (HasClass(view, "radio-group") && view.PseudoCssState.ContainsWholeWord("active", true)) break;
                    view = view.parent;
                }
                // The page lookup starts from the active radio-group that was found, so
                // CardBackground must enclose it.
                view = CssEngine.FindParentByType<global::UI.Pages.CardBackground>(view);
                if (view is null) return false;
                
                view = CssEngine.FindParentByCssClass(view, "dark-mode");
                if (view is null) return false;
                return true;
            }
            
            public override Task Apply(View view)
            {
                view.Css.Border = new(1, "#DDE2F9");
                // CssBody uses the 'background' shorthand, but only its colour is carried over, as
                // BackgroundColor.
                view.Css.BackgroundColor = "#32BDD2";
                
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// Page-state twin of the active canvas-group rule. Matches runs two written-out loops:
        /// first for the active radio-group, then for the dark Page.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("App.UI/Styles/Features/Definition.scss:62", "Page:dark CardBackground .radio-group:active .canvas-group")]
        [global::Zebble.Services.CssBody("border: 1px solid #DDE2F9; background: #32BDD2;")]
        internal class PageDarkCardBackgroundRadioGroupActiveCanvasGroupCssRule : CssRule
        {
            public override bool Matches(View view)
            {
                view = view.parent;
                while (true)
                {
                    if (view is null) return false;
                    if (HasClass(view, "radio-group") && view.PseudoCssState.ContainsWholeWord("active", true)) break;
                    view = view.parent;
                }
                view = CssEngine.FindParentByType<global::UI.Pages.CardBackground>(view);
                if (view is null) return false;
                
                // This second loop starts at the parent of CardBackground, so the dark state must
                // be on an enclosing Page, not on CardBackground itself.
                view = view.parent;
                while (true)
                {
                    if (view is null) return false;
                    if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
                    view = view.parent;
                }
                return true;
            }
            
            public override Task Apply(View view)
            {
                view.Css.Border = new(1, "#DDE2F9");
                view.Css.BackgroundColor = "#32BDD2";
                
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// Sets the centred, 20px semi-bold title on the DetectedLanguage page.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("App.UI/Styles/Features/Definition.scss:63", "DetectedLanguage #TitleText")]
        [global::Zebble.Services.CssBody("text-align: center; font-family: \"Poppins-SemiBold.otf#Poppins\"; font-size: 20px;")]
        internal class DetectedLanguageTitleTextCssRule : CssRule
        {
            /// <summary>
            /// The only test is a DetectedLanguage ancestor found by type. Null rejects; any other
            /// result accepts.
            /// </summary>
            public override bool Matches(View view)
            {
                view = CssEngine.FindParentByType<global::UI.Pages.DetectedLanguage>(view);
                if (view is null) return false;
                return true;
            }
            
            public override Task Apply(View view)
            {
                // The font name joins a file name and a family with '#', copied as written from
                // the font-family value in CssBody.
                view.Css.Font.Name = @"Poppins-SemiBold.otf#Poppins";
                view.Css.Font.Size = 20;
                // CSS 'text-align: center' is expressed as Alignment.Middle.
                view.Css.TextAlignment = Zebble.Alignment.Middle;
                
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// Title rule for SolverioTitleText, with the same matching test as the TitleText rule.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("App.UI/Styles/Features/Definition.scss:64", "DetectedLanguage #SolverioTitleText")]
        [global::Zebble.Services.CssBody("text-align: center; font-family: \"Poppins-SemiBold.otf#Poppins\"; font-size: 20px;")]
        internal class DetectedLanguageSolverioTitleTextCssRule : CssRule
        {
            public override bool Matches(View view)
            {
                view = CssEngine.FindParentByType<global::UI.Pages.DetectedLanguage>(view);
                if (view is null) return false;
                return true;
            }
            
            public override Task Apply(View view)
            {
                // SolverioTitleText uses exactly the TitleText styling, so the two titles look the
                // same.
                view.Css.Font.Name = @"Poppins-SemiBold.otf#Poppins";
                view.Css.Font.Size = 20;
                view.Css.TextAlignment = Zebble.Alignment.Middle;
                
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// Same title font as TitleText, plus the teal #32BDD2, which is also the fill of the
        /// active radio-group.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("App.UI/Styles/Features/Definition.scss:65", "DetectedLanguage #HighlightTitle")]
        [global::Zebble.Services.CssBody("text-align: center; font-family: \"Poppins-SemiBold.otf#Poppins\"; font-size: 20px; color: #32BDD2;")]
        internal class DetectedLanguageHighlightTitleCssRule : CssRule
        {
            public override bool Matches(View view)
            {
                view = CssEngine.FindParentByType<global::UI.Pages.DetectedLanguage>(view);
                if (view is null) return false;
                return true;
            }
            
            public override Task Apply(View view)
            {
                view.Css.Font.Name = @"Poppins-SemiBold.otf#Poppins";
                view.Css.Font.Size = 20;
                view.Css.TextAlignment = Zebble.Alignment.Middle;
                view.Css.TextColor = "#32BDD2";
                
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// Fixes IdiomsImage at 260 by 260 with a 25px top margin and places it horizontally from
        /// the root width.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("App.UI/Styles/Features/Definition.scss:66", "DetectedLanguage #IdiomsImage")]
        [global::Zebble.Services.CssBody("height: 260px; width: 260px; margin-top: 25px; left: calc(\"View.Root.Width, view.Width, (r, o) => (r - o) / 2 - 20\");")]
        internal class DetectedLanguageIdiomsImageCssRule : CssRule
        {
            public override bool Matches(View view)
            {
                view = CssEngine.FindParentByType<global::UI.Pages.DetectedLanguage>(view);
                if (view is null) return false;
                return true;
            }
            
            public override Task Apply(View view)
            {
                view.Css.Height = 260;
                view.Css.Width = 260;
                view.Css.Margin.Top = 25;
                // X is a binding built from the root width r and the view's own width o. (r - o) /
                // 2 centres the image, and - 20 moves it 20px left of centre. Example: r = 400 and
                // o = 260 give (400 - 260) / 2 - 20 = 50. With r = 200 the result is -50.
                view.Css.X = new Length.BindingLengthRequest(View.Root.Width, view.Width, (r, o) => (r - o) / 2 - 20);
                
                return Task.CompletedTask;
            }
        }
        
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("App.UI/Styles/Features/Definition.scss:67", "DetectedLanguage #ContentText")]
        [global::Zebble.Services.CssBody("text-align: center; font-family: \"Poppins-Medium.otf#Poppins\"; font-size: 15px; margin-top: 20px;")]
        internal class DetectedLanguageContentTextCssRule : CssRule
        {
            public override bool Matches(View view)
            {
                view = CssEngine.FindParentByType<global::UI.Pages.DetectedLanguage>(view);
                if (view is null) return false;
                return true;
            }
            
            public override Task Apply(View view)
            {
                // Medium weight at 15px for body text, compared with SemiBold at 20px for the
                // titles.
                view.Css.Font.Name = @"Poppins-Medium.otf#Poppins";
                view.Css.Font.Size = 15;
                view.Css.Margin.Top = 20;
                view.Css.TextAlignment = Zebble.Alignment.Middle;
                
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// Stretches IdiomsButton to its container with 45px side margins and a 20px top margin.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("App.UI/Styles/Features/Definition.scss:68", "DetectedLanguage #IdiomsButton")]
        [global::Zebble.Services.CssBody("width: calc(\"Container\"); margin: 0px 45px 0px 45px; margin-top: 20px;")]
        internal class DetectedLanguageIdiomsButtonCssRule : CssRule
        {
            public override bool Matches(View view)
            {
                view = CssEngine.FindParentByType<global::UI.Pages.DetectedLanguage>(view);
                if (view is null) return false;
                return true;
            }
            
            public override Task Apply(View view)
            {
                // The Container strategy corresponds to calc("Container") in CssBody. The width
                // comes from the container, not from a fixed number.
                view.Css.Width = Length.AutoStrategy.Container;
                // All four margins are set first, then Top is overwritten, following the CSS order
                // in which margin-top comes after the shorthand. Result: top 20, right 45, bottom
                // 0, left 45. Swapping the two lines would leave top at 0.
                view.Css.Margin(top: 0, right: 45, bottom: 0, left: 45);
                view.Css.Margin.Top = 20;
                
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// Draws the white, rounded row that holds the selected language, centred with a binding
        /// like the one on IdiomsImage.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("App.UI/Styles/Features/Definition.scss:69", "DetectedLanguage #SelectedLanguageRow")]
        [global::Zebble.Services.CssBody("background: white; border-radius: 23px; height: 45px; width: 288px; margin-top: 12px; left: calc(\"View.Root.Width, view.Width, (r, o) => (r - o) / 2 - 15\");")]
        internal class DetectedLanguageSelectedLanguageRowCssRule : CssRule
        {
            public override bool Matches(View view)
            {
                view = CssEngine.FindParentByType<global::UI.Pages.DetectedLanguage>(view);
                if (view is null) return false;
                return true;
            }
            
            public override Task Apply(View view)
            {
                view.Css.Height = 45;
                view.Css.Width = 288;
                view.Css.Margin.Top = 12;
                view.Css.BackgroundColor = Zebble.Colors.White;
                // The radius of 23 is just over half the 45px height set above.
                view.Css.BorderRadius = 23;
                // Same centring formula as IdiomsImage, with a 15px shift instead of 20. Example:
                // root 400 and width 288 give (400 - 288) / 2 - 15 = 41.
                view.Css.X = new Length.BindingLengthRequest(View.Root.Width, view.Width, (r, o) => (r - o) / 2 - 15);
                
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// Centred, 16px medium text for the selected language, with a 12px top margin.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("App.UI/Styles/Features/Definition.scss:62", "DetectedLanguage #SelectedLanguage")]
        [global::Zebble.Services.CssBody("text-align: center; font-family: \"Poppins-Medium.otf#Poppins\"; font-size: 16px; margin-top: 12px;")]
        internal class DetectedLanguageSelectedLanguageCssRule : CssRule
        {
            public override bool Matches(View view)
            {
                view = CssEngine.FindParentByType<global::UI.Pages.DetectedLanguage>(view);
                if (view is null) return false;
                return true;
            }
            
            public override Task Apply(View view)
            {
                // Same font file as ContentText, one pixel larger.
                view.Css.Font.Name = @"Poppins-Medium.otf#Poppins";
                view.Css.Font.Size = 16;
                view.Css.Margin.Top = 12;
                view.Css.TextAlignment = Zebble.Alignment.Middle;
                
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// Sizes the CountryImage at 16 by 16 and offsets it with top and left margins.
        /// </summary>
        [global::Olive.EscapeGCopAttribute("Auto-generated")]
        [global::Zebble.Services.CssSelector("App.UI/Styles/Features/Definition.scss:73", "DetectedLanguage #CountryImage")]
        [global::Zebble.Services.CssBody("height: 16px; width: 16px; margin-top: 15px; margin-left: 10px;")]
        internal class DetectedLanguageCountryImageCssRule : CssRule
        {
            public override bool Matches(View view)
            {
                // As with the other DetectedLanguage rules, a missing DetectedLanguage ancestor is
                // the only case that rejects.
                view = CssEngine.FindParentByType<global::UI.Pages.DetectedLanguage>(view);
                if (view is null) return false;
                return true;
            }
            
            public override Task Apply(View view)
            {
                view.Css.Height = 16;
                view.Css.Width = 16;
                // The 15px top and 10px left margins place the square image inside its container;
                // width and height are equal, so the box stays square.
                view.Css.Margin.Top = 15;
                view.Css.Margin.Left = 10;
                
                return Task.CompletedTask;
            }
        }
    }
}
