/*
 * Dark-mode styling rules for several screens and modules, each class pairing a selector from
 * Styles\Common.css with a Matches test and an Apply step. Matches reads the selector right to
 * left. It may first test the view's own type, class, id or pseudo state, then climbs the visual
 * tree with CssEngine helpers. Each search starts from the ancestor the previous one found and
 * returns false on the first null, so the dark-mode class must sit above every other selector
 * part. Apply writes the colors from the CssBody attribute straight into the view's Css settings
 * and returns a completed task because nothing is awaited. The rules share no state, and each
 * decision rests only on the view and its ancestors.
 */
namespace File_App.UI.Styles.Common
{
	using Zebble;
	using Zebble.Services;
	using global::UI.Modules;
	using global::UI.Pages;
	using System.Threading.Tasks;
	
	/// <summary>
	/// dark-mode GameIntro PrimaryButton { background: #121212; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode GameIntro PrimaryButton")]
	[CssBody("background: #121212;")]
	class DarkModeGameIntroPrimaryButtonCssRule : CssRule
	{
		/// <summary>
		/// The GameIntro ancestor is found first, then a dark-mode class is searched from that
		/// GameIntro upward; the PrimaryButton part of the selector is not tested in this method.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.GameIntro>(view);
			// Any null along the chain means the selector cannot match, so the method fails at
			// that hop without searching further.
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		/// <summary>
		/// The inner cast to PrimaryButton requires that type and throws InvalidCastException for
		/// any other view; the outer cast back to View only reaches Css. The background shorthand
		/// is mapped to BackgroundColor alone.
		/// </summary>
		public override Task Apply(View untypedView)
		{
			// Write changes here:
			((View/*autocast*/)((PrimaryButton/*tql:143b07e7-4759-46ba-a6f1-7e2d1aeb1e04*/)untypedView)).Css.BackgroundColor = "#121212"/*tql:b12a9c77-6b55-457c-b783-d6ef070f00cb*/;
			// Nothing is awaited, so a completed task is returned rather than marking the method
			// async.
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode GameBox { background-color: #2c2c2c; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode GameBox")]
	[CssBody("background-color: #2c2c2c;")]
	class DarkModeGameBoxCssRule : CssRule
	{
		/// <summary>
		/// Only the dark-mode ancestor is checked here; the GameBox part of the selector is
		/// expressed by the cast in Apply, not by a test.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		/// <summary>
		/// Casts to GameBox before setting the color, so a view of another type makes the cast
		/// throw.
		/// </summary>
		public override Task Apply(View untypedView)
		{
			// Write changes here:
			((View/*autocast*/)((GameBox/*tql:fb4b7a08-3d83-46a8-8afe-0da328246159*/)untypedView)).Css.BackgroundColor = "#2c2c2c"/*tql:73f93ea0-2a6e-4869-9397-98a283c4d590*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode GameBox .note { color: #E1E1E1; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode GameBox .note")]
	[CssBody("color: #E1E1E1;")]
	class DarkModeGameBoxNoteCssRule : CssRule
	{
		/// <summary>
		/// GameBox must be found first, and dark-mode is then searched from that GameBox upward, so
		/// a dark-mode class that sits only inside the GameBox does not count; the .note class
		/// itself is not tested here.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.GameBox>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		/// <summary>
		/// Sets TextColor with no cast, so any view type that Matches accepts can take it.
		/// </summary>
		public override Task Apply(View view)
		{
			// Write changes here:
			view.Css.TextColor = "#E1E1E1"/*tql:76745156-a643-46be-8e1d-c59e5efd7e0c*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode WordCardsCarousel { background: #1f1f1f; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode WordCardsCarousel")]
	[CssBody("background: #1f1f1f;")]
	class DarkModeWordCardsCarouselCssRule : CssRule
	{
		/// <summary>
		/// Only the dark-mode ancestor is tested; the WordCardsCarousel type is carried by the cast
		/// in Apply.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		public override Task Apply(View untypedView)
		{
			// Write changes here:
			((View/*autocast*/)((WordCardsCarousel/*tql:05abf7e4-bfa8-4ac2-9f0f-a6e5bf810677*/)untypedView)).Css.BackgroundColor = "#1f1f1f"/*tql:379edb28-7868-4e03-bfc5-2fdd6be389c5*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode Preferences OptionsFormElement .option { background: #464646; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode Preferences OptionsFormElement .option")]
	[CssBody("background: #464646;")]
	class DarkModePreferencesOptionsFormElementOptionCssRule : CssRule
	{
		/// <summary>
		/// Three ancestor hops in selector order: OptionsFormElement, then Preferences above it,
		/// then dark-mode above that. For example, an option inside an OptionsFormElement on a
		/// Preferences page under a dark-mode view matches, while the same option with no dark-mode
		/// ancestor fails at the last hop. The .option class is not tested in this method.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<OptionsFormElement>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		/// <summary>
		/// Base background for options; the :active rule that follows sets a different color when
		/// the view's pseudo state includes active.
		/// </summary>
		public override Task Apply(View view)
		{
			// Write changes here:
			view.Css.BackgroundColor = "#464646"/*tql:f9d16b91-05c0-44de-92b0-7b12127beb70*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode Preferences OptionsFormElement .option:active { background: #52becc; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode Preferences OptionsFormElement .option:active")]
	[CssBody("background: #52becc;")]
	class DarkModePreferencesOptionsFormElementOptionActiveCssRule : CssRule
	{
		/// <summary>
		/// Unlike the plain option rule, this one tests the view itself before climbing the tree.
		/// </summary>
		public override bool Matches(View view)
		{
			// Both must hold: the view carries the option class and its pseudo state contains
			// active as a whole word. A view failing either test returns false before any ancestor
			// is searched.
			if (!HasClass(view, "option") || !view.PseudoCssState.ContainsWholeWord("active"/*tql:47f65601-d317-451c-b668-e14062e01f15*/)) return false;
			
			view = CssEngine.FindParentByType<OptionsFormElement>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		public override Task Apply(View view)
		{
			// Write changes here:
			view.Css.BackgroundColor = "#52becc"/*tql:1c01b9df-4efc-4939-89fd-91533fabfc1a*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode Search SearchModule #InputContainer { background-color: #464646; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode Search SearchModule #InputContainer")]
	[CssBody("background-color: #464646;")]
	class DarkModeSearchSearchModuleInputContainerCssRule : CssRule
	{
		/// <summary>
		/// SearchModule is found first, then the Search page above it, then dark-mode; the
		/// #InputContainer id is not tested in this method.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.SearchModule>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.Search>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		public override Task Apply(View view)
		{
			// Write changes here:
			view.Css.BackgroundColor = "#464646"/*tql:a5e81df5-97c1-4934-8032-f6b02ab92747*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode PromotePopup .steps { background: #1f1f1f; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode PromotePopup .steps")]
	[CssBody("background: #1f1f1f;")]
	class DarkModePromotePopupStepsCssRule : CssRule
	{
		/// <summary>
		/// Only the PromotePopup and dark-mode ancestors are tested; the .steps class is not.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.PromotePopup>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		public override Task Apply(View view)
		{
			// Write changes here:
			view.Css.BackgroundColor = "#1f1f1f"/*tql:c8e4bd3a-2ab5-484d-8c0d-ce44acd3a029*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode PromotePopup #Step0 .item { background: #2c2c2c; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode PromotePopup #Step0 .item")]
	[CssBody("background: #2c2c2c;")]
	class DarkModePromotePopupStep0ItemCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Starting at the Step0 id means items under any other step id fail here. PromotePopup
			// is then searched above Step0, and dark-mode above that. The .item class is not
			// tested.
			view = CssEngine.FindParentById(view, "Step0"/*tql:871c35b4-1b08-49aa-afb2-370c2eae7aa1*/);
			if (view == null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.PromotePopup>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		/// <summary>
		/// Same color as the GameBox background rule, set on whichever view passed Matches.
		/// </summary>
		public override Task Apply(View view)
		{
			// Write changes here:
			view.Css.BackgroundColor = "#2c2c2c"/*tql:40dface6-ac80-41d4-ba59-9c4350af4c43*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode Categories ListView .stats TextView { color: #989898; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode Categories ListView .stats TextView")]
	[CssBody("color: #989898;")]
	class DarkModeCategoriesListViewStatsTextViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The stats class is the nearest part tested, then ListView, Categories and dark-mode
			// in that order; the TextView part is carried by the cast in Apply.
			view = CssEngine.FindParentByCssClass(view, "stats"/*tql:368e7ae7-a191-41dc-a6d3-fe718ab606eb*/);
			if (view == null) return false;
			
			view = CssEngine.FindParentByType<Zebble.ListView>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.Categories>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		/// <summary>
		/// The cast requires a TextView and throws for any other view type that reached this rule.
		/// </summary>
		public override Task Apply(View untypedView)
		{
			// Write changes here:
			((View/*autocast*/)((TextView/*tql:c0eba591-93b7-4404-b03e-41d9afd00ec3*/)untypedView)).Css.TextColor = "#989898"/*tql:473f73de-9473-48e3-bd4a-ea6e85f18079*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode Categories ListView ListView #Graph { background: #505050; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode Categories ListView ListView #Graph")]
	[CssBody("background: #505050;")]
	class DarkModeCategoriesListViewListViewGraphCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The two ListView searches follow the selector's ListView ListView; the second is
			// passed the ListView the first one found, so it starts from there rather than from
			// the original view. The #Graph id is not tested.
			view = CssEngine.FindParentByType<Zebble.ListView>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByType<Zebble.ListView>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.Categories>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		public override Task Apply(View view)
		{
			// Write changes here:
			view.Css.BackgroundColor = "#505050"/*tql:3edec70c-8ab6-4a61-924f-0245f850e1eb*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode Practice #ExamplesTitle { color: #ACACAC; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode Practice #ExamplesTitle")]
	[CssBody("color: #ACACAC;")]
	class DarkModePracticeExamplesTitleCssRule : CssRule
	{
		/// <summary>
		/// Only the Practice page and dark-mode ancestors are tested; the #ExamplesTitle id is not.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		public override Task Apply(View view)
		{
			// Write changes here:
			view.Css.TextColor = "#ACACAC"/*tql:3376c9b7-4096-4776-9023-e6b42d65917b*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode Practice #ExamplesContainer #BulletsContainer Carousel-Bullet { background-color: #505050; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode Practice #ExamplesContainer #BulletsContainer Carousel-Bullet")]
	[CssBody("background-color: #505050;")]
	partial class DarkModePracticeExamplesContainerBulletsContainerCarouselBulletCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Ids are searched innermost first: BulletsContainer, then ExamplesContainer above it,
			// then the Practice page and dark-mode. The Carousel-Bullet type is not tested in this
			// method.
			view = CssEngine.FindParentById(view, "BulletsContainer"/*tql:cde5d4c0-fdd0-4d6e-967b-0468a3a3bb22*/);
			if (view == null) return false;
			
			view = CssEngine.FindParentById(view, "ExamplesContainer"/*tql:8ccd5458-4abf-45bc-939b-f939344e8ed0*/);
			if (view == null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	}
	
	/// <summary>
	/// dark-mode Practice #ExamplesContainer #BulletsContainer Carousel-Bullet:active { background-color: #E1E1E1; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode Practice #ExamplesContainer #BulletsContainer Carousel-Bullet:active")]
	[CssBody("background-color: #E1E1E1;")]
	partial class DarkModePracticeExamplesContainerBulletsContainerCarouselBulletActiveCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The view must be a Bullet from the Zebble carousel plugin and its pseudo state must
			// contain active as a whole word. Inactive bullets fail here, while the plain bullet
			// rule above has no such test.
			if (!(view/*tql:6b0dba14-5f37-470f-9d44-b6fcaf09fe85*/ is Zebble.Plugin.Carousel.Bullet) || !view.PseudoCssState.ContainsWholeWord("active"/*tql:6460c320-70b1-47b7-a129-bac43848b8c9*/)) return false;
			
			view = CssEngine.FindParentById(view, "BulletsContainer"/*tql:d16906a1-9b19-41e0-ba93-6cdbc673dde8*/);
			if (view == null) return false;
			
			view = CssEngine.FindParentById(view, "ExamplesContainer"/*tql:3052aa3d-3b2b-4115-895a-827fe870c3aa*/);
			if (view == null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	}
	
	/// <summary>
	/// dark-mode Practice #BodyScroller #Body #SlidesContainer .Slid { background: #2c2c2c; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode Practice #BodyScroller #Body #SlidesContainer .Slid")]
	[CssBody("background: #2c2c2c;")]
	class DarkModePracticeBodyScrollerBodySlidesContainerSlidCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Four hops, innermost first: the SlidesContainer, Body and BodyScroller ids, then
			// Practice, then dark-mode. A Body id with no SlidesContainer below it is never
			// reached, because the chain starts at SlidesContainer. The .Slid class itself is not
			// tested.
			view = CssEngine.FindParentById(view, "SlidesContainer"/*tql:9bfe6946-6780-4d33-b782-70dba7dc38b7*/);
			if (view == null) return false;
			
			view = CssEngine.FindParentById(view, "Body"/*tql:601ef5e0-1a55-4348-96d5-4f547bc9d63d*/);
			if (view == null) return false;
			
			view = CssEngine.FindParentById(view, "BodyScroller"/*tql:0112a3ea-07d8-49bf-b191-6d12ea89296c*/);
			if (view == null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		/// <summary>
		/// Background for the slide views; the #cardText rule below sets only text color inside
		/// them.
		/// </summary>
		public override Task Apply(View view)
		{
			// Write changes here:
			view.Css.BackgroundColor = "#2c2c2c"/*tql:88fb2356-bc81-4885-adb3-848b08f8a03b*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode Practice #BodyScroller #Body #SlidesContainer .Slid #cardText { color: #E1E1E1; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode Practice #BodyScroller #Body #SlidesContainer .Slid #cardText")]
	[CssBody("color: #E1E1E1;")]
	class DarkModePracticeBodyScrollerBodySlidesContainerSlidCardTextCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Starts at a Slid-class ancestor, one hop deeper than the slide rule above, before
			// walking the same ids; the #cardText id is not tested here.
			view = CssEngine.FindParentByCssClass(view, "Slid"/*tql:bbde3de1-3968-485c-a2d1-a511f156c696*/);
			if (view == null) return false;
			
			view = CssEngine.FindParentById(view, "SlidesContainer"/*tql:c5e4c6ef-eb61-4582-aed7-7cbc4b92affc*/);
			if (view == null) return false;
			
			view = CssEngine.FindParentById(view, "Body"/*tql:72342377-c3dd-47ab-8aee-1ab53454ebf4*/);
			if (view == null) return false;
			
			view = CssEngine.FindParentById(view, "BodyScroller"/*tql:99cdb0ac-35b7-420c-86d1-55f7d18fce80*/);
			if (view == null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		/// <summary>
		/// Light text color on the dark slide background.
		/// </summary>
		public override Task Apply(View view)
		{
			// Write changes here:
			view.Css.TextColor = "#E1E1E1"/*tql:c3d40b48-0b58-41fd-a65c-f0eff127658b*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode GamesHome GameBox TextView#Subtitle { color: #E1E1E1; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode GamesHome GameBox TextView#Subtitle")]
	[CssBody("color: #E1E1E1;")]
	class DarkModeGamesHomeGameBoxTextViewSubtitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The view must be a TextView and its Id must equal Subtitle exactly, using
			// case-sensitive string equality; otherwise no ancestor is searched.
			if (!(view/*tql:97898df5-385c-437b-8a99-e0aa919fac96*/ is TextView) || !(view.Id == "Subtitle"/*tql:298fc892-9e8c-464d-94e1-5070f8366d80*/)) return false;
			
			view = CssEngine.FindParentByType<global::UI.Modules.GameBox>(view);
			if (view == null) return false;
			
			// GamesHome is searched above the GameBox found, so a GameBox on another page fails
			// here.
			view = CssEngine.FindParentByType<global::UI.Pages.GamesHome>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		/// <summary>
		/// The cast requires a TextView, matching the type test already made in Matches.
		/// </summary>
		public override Task Apply(View untypedView)
		{
			// Write changes here:
			((View/*autocast*/)((TextView/*tql:2e379b22-8fa0-41ff-8f03-31e6d0c8e208*/)untypedView)).Css.TextColor = "#E1E1E1"/*tql:05a684cd-99fc-4710-8785-5da7c00602ef*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode ReminderPopup { background-color: #2c2c2c; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode ReminderPopup")]
	[CssBody("background-color: #2c2c2c;")]
	class DarkModeReminderPopupCssRule : CssRule
	{
		/// <summary>
		/// Only the dark-mode ancestor is tested; the ReminderPopup type is carried by the cast in
		/// Apply.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		/// <summary>
		/// Casts to ReminderPopup, so a view of another type makes the cast throw.
		/// </summary>
		public override Task Apply(View untypedView)
		{
			// Write changes here:
			((View/*autocast*/)((ReminderPopup/*tql:53c0645c-23ab-41ae-b8d3-edb38b25a86d*/)untypedView)).Css.BackgroundColor = "#2c2c2c"/*tql:5142ae4c-9dac-45ad-9f20-17e58cbb0ef5*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode ReminderPopup #ButtonContainer Button { background: #505050; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode ReminderPopup #ButtonContainer Button")]
	[CssBody("background: #505050;")]
	class DarkModeReminderPopupButtonContainerButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The ButtonContainer id is found first, then ReminderPopup above it, then dark-mode.
			// The Button part is carried by the cast in Apply, so this Matches also returns true
			// for the green and red buttons handled below.
			view = CssEngine.FindParentById(view, "ButtonContainer"/*tql:f259c102-1cca-43fe-babc-1380ad01ddf0*/);
			if (view == null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.ReminderPopup>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		/// <summary>
		/// Gray background for every button under ButtonContainer; the green and red rules set
		/// their own colors.
		/// </summary>
		public override Task Apply(View untypedView)
		{
			// Write changes here:
			((View/*autocast*/)((Button/*tql:4b7c43b4-e8a8-48fd-a681-fd488ac332be*/)untypedView)).Css.BackgroundColor = "#505050"/*tql:5dcb2f4c-a339-43f2-8ebe-b272ddb67725*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode ReminderPopup #ButtonContainer Button.green { background: #00d49c; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode ReminderPopup #ButtonContainer Button.green")]
	[CssBody("background: #00d49c;")]
	class DarkModeReminderPopupButtonContainerButtonGreenCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The view must be a Zebble Button with the green class before the ancestor chain is
			// walked.
			if (!(view/*tql:ec1509dc-4432-497c-8d53-e357c2eb599f*/ is Zebble.Button) || !HasClass(view, "green"/*tql:e199bdce-83bb-41ae-bb27-8de972df92cf*/)) return false;
			
			view = CssEngine.FindParentById(view, "ButtonContainer"/*tql:c4f42dcd-5344-428e-bb41-6a0fee45af35*/);
			if (view == null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.ReminderPopup>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		/// <summary>
		/// The cast matches the Button type already tested in Matches.
		/// </summary>
		public override Task Apply(View untypedView)
		{
			// Write changes here:
			((View/*autocast*/)((Button/*tql:c0eac8ef-9542-482a-930d-cf78f05ec799*/)untypedView)).Css.BackgroundColor = "#00d49c"/*tql:906ab9b2-810e-4a39-96bf-25c7c5b4c82b*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode ReminderPopup #ButtonContainer Button.red { background: #ff005c; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode ReminderPopup #ButtonContainer Button.red")]
	[CssBody("background: #ff005c;")]
	class DarkModeReminderPopupButtonContainerButtonRedCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Same as the green rule, except the view must carry the red class.
			if (!(view/*tql:a758b782-1464-487c-9bb2-f147be1c7b68*/ is Zebble.Button) || !HasClass(view, "red"/*tql:f527fd78-bf59-41a5-a8e6-3dc316cbac5e*/)) return false;
			
			view = CssEngine.FindParentById(view, "ButtonContainer"/*tql:628c2aac-8365-4858-99d4-337810bfbed3*/);
			if (view == null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.ReminderPopup>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		/// <summary>
		/// Red background for buttons that passed the red class test.
		/// </summary>
		public override Task Apply(View untypedView)
		{
			// Write changes here:
			((View/*autocast*/)((Button/*tql:15ccbaad-7180-4f92-ba73-ed2931ea1c95*/)untypedView)).Css.BackgroundColor = "#ff005c"/*tql:7c947bfd-8fb0-4da5-9f92-71adac4a0051*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode WordSummaryStart #PlayContainer { background-color: #2c2c2c; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode WordSummaryStart #PlayContainer")]
	[CssBody("background-color: #2c2c2c;")]
	class DarkModeWordSummaryStartPlayContainerCssRule : CssRule
	{
		/// <summary>
		/// Only WordSummaryStart and dark-mode are tested; the #PlayContainer id is not.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		public override Task Apply(View view)
		{
			// Write changes here:
			view.Css.BackgroundColor = "#2c2c2c"/*tql:f02a4fea-788d-4b35-9988-fea0113efdfa*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode WordSummaryStart ListView:lazy-loaded ListViewItem #Word { color: white; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode WordSummaryStart ListView:lazy-loaded ListViewItem #Word")]
	[CssBody("color: white;")]
	class DarkModeWordSummaryStartListViewLazyLoadedListViewItemWordCssRule : CssRule
	{
		/// <summary>
		/// The selector puts a pseudo class on an ancestor, so the ListView step is a hand-written
		/// loop rather than a CssEngine helper.
		/// </summary>
		public override bool Matches(View view)
		{
			// The nearest ListViewItem ancestor anchors the search; the #Word id itself is not
			// tested.
			view = CssEngine.FindParentByType<Zebble.ListViewItem>(view);
			if (view == null) return false;
			
			// The loop starts at the item's parent and climbs one level per pass.
			view = view.parent;
			while (true)
			{
				// Reaching the top of the tree without finding a lazy-loaded ListView means no
				// match.
				if (view == null) return false;
				
				// A ListView without lazy-loaded in its pseudo state is passed over and the climb
				// continues. An outer lazy-loaded ListView can therefore still satisfy the
				// selector.
				if (view is Zebble.ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded"/*tql:53727e74-6c3c-43df-8b4c-97fea8d619b2*/)) break;
				
				view = view.parent;
			}
			
			// WordSummaryStart is searched from the lazy-loaded ListView where the loop stopped.
			view = CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		/// <summary>
		/// white is passed as a color name, while the other rules use hex strings.
		/// </summary>
		public override Task Apply(View view)
		{
			// Write changes here:
			view.Css.TextColor = "white";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode WordSummaryStart ListView:lazy-loaded ListViewItem #Time { color: #ACACAC; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode WordSummaryStart ListView:lazy-loaded ListViewItem #Time")]
	[CssBody("color: #ACACAC;")]
	class DarkModeWordSummaryStartListViewLazyLoadedListViewItemTimeCssRule : CssRule
	{
		/// <summary>
		/// Same ancestor walk as the #Word rule, including the lazy-loaded loop; only the applied
		/// color differs, and #Time itself is not tested.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<Zebble.ListViewItem>(view);
			if (view == null) return false;
			
			view = view.parent;
			while (true)
			{
				if (view == null) return false;
				
				if (view is Zebble.ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded"/*tql:3d6b78e6-df08-42e7-a0b6-c42c5b6b0c36*/)) break;
				
				view = view.parent;
			}
			
			view = CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		public override Task Apply(View view)
		{
			// Write changes here:
			view.Css.TextColor = "#ACACAC"/*tql:f681f2c0-5cc9-4a98-bedd-9017cbb99c9c*/;
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// dark-mode Subscribe #BodyScrollerWrapper #Body .card { background: #1f1f1f; border-color: #52becc; }
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"Styles\Common.css", ".dark-mode Subscribe #BodyScrollerWrapper #Body .card")]
	[CssBody("background: #1f1f1f; border-color: #52becc;")]
	class DarkModeSubscribeBodyScrollerWrapperBodyCardCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The Body id is found first, then BodyScrollerWrapper above it, then Subscribe and
			// dark-mode; the .card class is not tested here.
			view = CssEngine.FindParentById(view, "Body"/*tql:2c8fdd41-ce98-4abe-ac8d-db0f9bcf8ae3*/);
			if (view == null) return false;
			
			view = CssEngine.FindParentById(view, "BodyScrollerWrapper"/*tql:7b49e9c9-2e56-47af-bd55-12d6c49960ac*/);
			if (view == null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view);
			if (view == null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null) return false;
			
			return true;
		}
	
		/// <summary>
		/// The two CssBody declarations map to two settings: background to BackgroundColor and
		/// border-color to the border's Color.
		/// </summary>
		public override Task Apply(View view)
		{
			// Write changes here:
			view.Css.BackgroundColor = "#1f1f1f"/*tql:8dafda27-0313-4731-b3ca-0bd2ebbcb0ad*/;
			view.Css.Border.Color = "#52becc"/*tql:cf25672e-1c40-4d44-8c84-69fab46ef5a8*/;
			return Task.CompletedTask;
		}
	}
}
