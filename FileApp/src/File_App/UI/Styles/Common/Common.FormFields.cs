/*
 * Holds the styling rules for form fields, section titles, text views and green pages. Each rule
 * is a CssRule subclass whose CssSelector and CssBody attributes record the selector and
 * declarations it stands for. Matches tests the ancestor part of the selector by walking up from
 * the view through its parents; the three TextView class rules also test the view's own type and
 * class. Apply then writes the declared values onto view.Css. In most rules the target's own type
 * or id is never checked, so casts in Apply to FormField, TextView, TextInput, ItemPicker or
 * TimePicker hold only if the view passed in already has that type.
 */
#pragma warning disable
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// The .purple selector has no ancestor part, so Matches accepts every view. Apply makes no
	/// cast, so any view type works.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:4", ".purple")]
	[CssBody(@"color: #AE24F6;")]
	internal class PurpleCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.TextColor = "#AE24F6";
			
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Matches is unconditional. Apply casts to FormField before setting the top margin to 5, so a
	/// view of any other type would throw InvalidCastException.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:4", "FormField")]
	[CssBody(@"margin-top: 5px;")]
	internal class FormField_1CssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			return true;
		}
		public override Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.FormField)untypedView;
			view.Css.Margin.Top = 5;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:4", "FormField > #Label")]
	[CssBody(@"width: 100%; height: 25px; text-align: left;")]
	internal class FormFieldLabel_1CssRule : CssRule
	{
		/// <summary>
		/// The &gt; combinator is tested against the immediate parent only. A label one level
		/// deeper, as in FormField &gt; Stack &gt; Label, fails because only view.parent is
		/// examined.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			// Reassigning the parameter is local to this method; the caller's reference is
			// unchanged.
			view = view.parent;
			// A view without a parent, such as a root, fails the rule here instead of being
			// dereferenced below.
			if (view is null) return false;
			if (!(view is Zebble.FormField)) return false;
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.Height = 25;
			// 100.Percent() gives a relative width, so the label spans its container while its
			// height stays at a fixed 25.
			view.Css.Width = 100.Percent();
			view.Css.TextAlignment = Alignment.Left;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "FormField > #Icon")]
	[CssBody(@"display: none;")]
	internal class FormFieldIcon_1CssRule : CssRule
	{
		/// <summary>
		/// Uses the same immediate-parent test as the label rule, so only a direct child of a
		/// FormField is hidden.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = view.parent;
			if (view is null) return false;
			if (!(view is Zebble.FormField)) return false;
			return true;
		}
		/// <summary>
		/// display: none is expressed by marking the view as ignored. This is the only asynchronous
		/// Apply here, so its task completes only after IgnoredAsync finishes.
		/// </summary>
		public override async Task Apply(Zebble.View view)
		{
			await view.Css.IgnoredAsync(true);
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:5", ".form-field-container")]
	[CssBody(@"margin: 10px; border-bottom-width: 1px; border-color: #cdcdcd;")]
	internal class FormFieldContainerCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			// The margin: 10px shorthand becomes Margin(all: 10), giving 10 on each side. The
			// border width is set only for the bottom, but the colour is set for the border as a
			// whole.
			view.Css.Margin(all: 10);
			view.Css.Border.Bottom = 1;
			view.Css.Border.Color = "#cdcdcd";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:5", ".form-field-container .icon")]
	[CssBody(@"width: 22px; margin-top: 7px;")]
	internal class FormFieldContainerIconCssRule : CssRule
	{
		/// <summary>
		/// For the descendant combinator, any enclosing view with class form-field-container
		/// satisfies the rule. The view's own icon class is not tested here.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = CssEngine.FindParentByCssClass(view, "form-field-container");
			if (view is null) return false;
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.Width = 22;
			view.Css.Margin.Top = 7;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", ".form-field-container FormField")]
	[CssBody(@"padding-left: 10px;")]
	internal class FormFieldContainerFormFieldCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = CssEngine.FindParentByCssClass(view, "form-field-container");
			if (view is null) return false;
			return true;
		}
		public override Task Apply(Zebble.View untypedView)
		{
			// The cast requires a FormField; padding-left 10 then indents the field inside its
			// container.
			var view = (Zebble.FormField)untypedView;
			view.Css.Padding.Left = 10;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:6", ".form-field-container FormField #Label")]
	[CssBody(@"color: #555;")]
	internal class FormFieldContainerFormFieldLabelCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// Selector parts are matched right to left. The first lookup finds the nearest
			// enclosing FormField. The second lookup starts from that FormField, so it looks for a
			// form-field-container above the FormField and not merely above the label.
			view = CssEngine.FindParentByType<Zebble.FormField>(view);
			if (view is null) return false;
			view = CssEngine.FindParentByCssClass(view, "form-field-container");
			if (view is null) return false;
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.TextColor = "#555";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector(@"", ".form-field-container FormField TextInput")]
	[CssBody(@"border: 0; color: #555; padding-left: 0;")]
	internal class FormFieldContainerFormFieldTextInputCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = CssEngine.FindParentByType<Zebble.FormField>(view);
			if (view is null) return false;
			view = CssEngine.FindParentByCssClass(view, "form-field-container");
			if (view is null) return false;
			return true;
		}
		public override Task Apply(Zebble.View untypedView)
		{
			// The ItemPicker and TimePicker rules below repeat this ancestor test and body, and
			// differ only in the type cast, so a change to one is likely needed in all three.
			var view = (Zebble.TextInput)untypedView;
			view.Css.Padding.Left = 0;
			// Maps the single-value border: 0 declaration onto the whole border.
			view.Css.Border = 0;
			view.Css.TextColor = "#555";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector(@"", ".form-field-container FormField ItemPicker")]
	[CssBody(@"border: 0; color: #555; padding-left: 0;")]
	internal class FormFieldContainerFormFieldItemPickerCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = CssEngine.FindParentByType<Zebble.FormField>(view);
			if (view is null) return false;
			view = CssEngine.FindParentByCssClass(view, "form-field-container");
			if (view is null) return false;
			return true;
		}
		public override Task Apply(Zebble.View untypedView)
		{
			// The cast requires an ItemPicker; otherwise Apply matches the TextInput rule.
			var view = (Zebble.ItemPicker)untypedView;
			view.Css.Padding.Left = 0;
			view.Css.Border = 0;
			view.Css.TextColor = "#555";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector(@"", ".form-field-container FormField TimePicker")]
	[CssBody(@"border: 0; color: #555; padding-left: 0;")]
	internal class FormFieldContainerFormFieldTimePickerCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = CssEngine.FindParentByType<Zebble.FormField>(view);
			if (view is null) return false;
			view = CssEngine.FindParentByCssClass(view, "form-field-container");
			if (view is null) return false;
			return true;
		}
		public override Task Apply(Zebble.View untypedView)
		{
			// The cast requires a TimePicker; otherwise Apply matches the TextInput rule.
			var view = (Zebble.TimePicker)untypedView;
			view.Css.Padding.Left = 0;
			view.Css.Border = 0;
			view.Css.TextColor = "#555";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:11", ".form-field-container FormField ItemPicker #Caret")]
	[CssBody(@"width: 13px; height: 13px;")]
	internal class FormFieldContainerFormFieldItemPickerCaretCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// Three lookups chain upward, each starting from the previous match. For example,
			// Container > FormField > ItemPicker > Caret matches. The same views without the
			// ItemPicker fail at the first null check.
			view = CssEngine.FindParentByType<Zebble.ItemPicker>(view);
			if (view is null) return false;
			view = CssEngine.FindParentByType<Zebble.FormField>(view);
			if (view is null) return false;
			view = CssEngine.FindParentByCssClass(view, "form-field-container");
			if (view is null) return false;
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.Height = 13;
			view.Css.Width = 13;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:11", ".form-field-container FormField TimePicker #Caret")]
	[CssBody(@"width: 13px; height: 13px;")]
	internal class FormFieldContainerFormFieldTimePickerCaretCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// This is the same chain as the ItemPicker caret rule, with a TimePicker required as
			// the nearest step.
			view = CssEngine.FindParentByType<Zebble.TimePicker>(view);
			if (view is null) return false;
			view = CssEngine.FindParentByType<Zebble.FormField>(view);
			if (view is null) return false;
			view = CssEngine.FindParentByCssClass(view, "form-field-container");
			if (view is null) return false;
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.Height = 13;
			view.Css.Width = 13;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:12", ".section-title")]
	[CssBody(@"color: #bababa; font-size: 20px; border-color: #eee; border-bottom-width: 1px; padding-bottom: 7px;")]
	internal class SectionTitle_1CssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			return true;
		}
		/// <summary>
		/// Sets five properties from the CssBody. The text colour and border colour are separate
		/// values: #bababa applies to the text and #eee to the border.
		/// </summary>
		public override Task Apply(Zebble.View view)
		{
			view.Css.Font.Size = 20;
			view.Css.Padding.Bottom = 7;
			view.Css.TextColor = "#bababa";
			view.Css.Border.Color = "#eee";
			view.Css.Border.Bottom = 1;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:12", ".secondary-section-title")]
	[CssBody(@"color: #bababa; font-size: 20px; border-color: #eee; border-bottom-width: 1px; padding-bottom: 7px;")]
	internal class SecondarySectionTitle_1CssRule : CssRule
	{
		/// <summary>
		/// This body is identical to the .section-title rule.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.Font.Size = 20;
			view.Css.Padding.Bottom = 7;
			view.Css.TextColor = "#bababa";
			view.Css.Border.Color = "#eee";
			view.Css.Border.Bottom = 1;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:12", ".secondary-section-title")]
	[CssBody(@"padding-top: 10px;")]
	internal class SecondarySectionTitle_2CssRule : CssRule
	{
		/// <summary>
		/// The second rule for .secondary-section-title writes only the top padding. Because it
		/// touches a different property from the first rule, a matching view ends with padding
		/// bottom 7 and top 10 whichever runs first.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.Padding.Top = 10;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:12", ".annotation")]
	[CssBody(@"font-size: 12px; color: #9C88A8;")]
	internal class AnnotationCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			// No cast is made, so any view with the annotation class gets the smaller font and
			// muted colour.
			view.Css.Font.Size = 12;
			view.Css.TextColor = "#9C88A8";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:12", "TextView")]
	[CssBody(@"color: #3A1251; font-size: 14px;")]
	internal class TextView_1CssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			return true;
		}
		public override Task Apply(Zebble.View untypedView)
		{
			// Every TextView passes Matches. The .title, .Remindertitle and .intro rules also
			// write Font.Size, so on those views the rule applied last decides the final size.
			var view = (Zebble.TextView)untypedView;
			view.Css.Font.Size = 14;
			view.Css.TextColor = "#3A1251";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:12", "TextView.title")]
	[CssBody(@"color: #3A1251; text-align: center; font-size: 18px; padding: 10px 20px 10px 20px;")]
	internal class TextViewTitle_1CssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// The || short-circuits, so HasClass runs only for TextViews. This rule checks no
			// ancestors.
			if (!(view is Zebble.TextView) || !HasClass(view, "title")) return false;
			return true;
		}
		public override Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.TextView)untypedView;
			view.Css.Font.Size = 18;
			// The four-value padding shorthand runs top, right, bottom, left. So 10px 20px 10px
			// 20px becomes top 10, right 20, bottom 10, left 20.
			view.Css.Padding(top: 10, right: 20, bottom: 10, left: 20);
			view.Css.TextColor = "#3A1251";
			view.Css.TextAlignment = Alignment.Center;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector(@"", "TextView.Remindertitle")]
	[CssBody(@"color: #3A1251; text-align: center; font-size: 18px; padding: 0px 20px 10px 20px;")]
	internal class TextViewRemindertitle_1CssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			if (!(view is Zebble.TextView) || !HasClass(view, "Remindertitle")) return false;
			return true;
		}
		public override Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.TextView)untypedView;
			view.Css.Font.Size = 18;
			// This differs from the .title rule only in a top padding of 0 instead of 10.
			view.Css.Padding(top: 0, right: 20, bottom: 10, left: 20);
			view.Css.TextColor = "#3A1251";
			view.Css.TextAlignment = Alignment.Center;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:11", "TextView.intro")]
	[CssBody(@"text-align: center; padding: 0 20px 20px 20px; font-size: 15px;")]
	internal class TextViewIntroCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			if (!(view is Zebble.TextView) || !HasClass(view, "intro")) return false;
			return true;
		}
		public override Task Apply(Zebble.View untypedView)
		{
			// No text colour is written here, so colour for .intro views comes only from other
			// rules such as the plain TextView rule.
			var view = (Zebble.TextView)untypedView;
			view.Css.Font.Size = 15;
			view.Css.Padding(top: 0, right: 20, bottom: 20, left: 20);
			view.Css.TextAlignment = Alignment.Center;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:13", "Onboarding TextView")]
	[CssBody(@"text-align: center;")]
	internal class OnboardingTextViewCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// The global:: qualifier is needed because inside File_App.UI.Styles.Common a bare UI
			// would resolve to File_App.UI. It forces the top-level UI.Templates namespace
			// instead.
			view = CssEngine.FindParentByType<global::UI.Templates.Onboarding>(view);
			if (view is null) return false;
			return true;
		}
		public override Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.TextView)untypedView;
			view.Css.TextAlignment = Alignment.Center;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:13", "Onboarding TextInput")]
	[CssBody(@"text-align: center;")]
	internal class OnboardingTextInputCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = CssEngine.FindParentByType<global::UI.Templates.Onboarding>(view);
			if (view is null) return false;
			return true;
		}
		public override Task Apply(Zebble.View untypedView)
		{
			// The ancestor test matches the Onboarding TextView rule; only the cast to TextInput
			// differs.
			var view = (Zebble.TextInput)untypedView;
			view.Css.TextAlignment = Alignment.Center;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:13", "Page.green TextView")]
	[CssBody(@"text-align: center;")]
	internal class PageGreenTextViewCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// The walk starts at the parent, so the view itself never counts. A Page without the
			// green class is skipped and the search continues upward. For example, a TextView
			// inside a plain Page inside a green Page still matches. Reaching the root returns
			// false.
			view = view.parent;
			while (true)
			{
				if (view is null) return false;
				if (view is Zebble.Page && HasClass(view, "green")) break;
				view = view.parent;
			}
			return true;
		}
		public override Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.TextView)untypedView;
			view.Css.TextAlignment = Alignment.Center;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:13", "Page.green TextInput")]
	[CssBody(@"text-align: center;")]
	internal class PageGreenTextInputCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// This is the same upward walk as the TextView variant; only the cast in Apply
			// differs.
			view = view.parent;
			while (true)
			{
				if (view is null) return false;
				if (view is Zebble.Page && HasClass(view, "green")) break;
				view = view.parent;
			}
			return true;
		}
		public override Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.TextInput)untypedView;
			view.Css.TextAlignment = Alignment.Center;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:13", "Onboarding Container .options-list TextView")]
	[CssBody(@"text-align: left;")]
	internal class OnboardingContainerOptionsListTextViewCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// Lookups run right to left: options-list first, then a Container above it, then an
			// Onboarding above that Container. A matching TextView also passes the Onboarding
			// TextView rule, which sets centre alignment, so the rule applied last decides the
			// result.
			view = CssEngine.FindParentByCssClass(view, "options-list");
			if (view is null) return false;
			view = CssEngine.FindParentByType<Container>(view);
			if (view is null) return false;
			view = CssEngine.FindParentByType<global::UI.Templates.Onboarding>(view);
			if (view is null) return false;
			return true;
		}
		public override Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.TextView)untypedView;
			view.Css.TextAlignment = Alignment.Left;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:13", "Page.green Container .options-list TextView")]
	[CssBody(@"text-align: left;")]
	internal class PageGreenContainerOptionsListTextViewCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = CssEngine.FindParentByCssClass(view, "options-list");
			if (view is null) return false;
			view = CssEngine.FindParentByType<Container>(view);
			if (view is null) return false;
			// The walk begins at the Container's parent, so the green Page must sit above the
			// Container found, not be the Container itself.
			view = view.parent;
			while (true)
			{
				if (view is null) return false;
				if (view is Zebble.Page && HasClass(view, "green")) break;
				view = view.parent;
			}
			return true;
		}
		public override Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.TextView)untypedView;
			view.Css.TextAlignment = Alignment.Left;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:13", "Page.green #BodyScroller")]
	[CssBody(@"background: #32BDD2;")]
	internal class PageGreenBodyScrollerCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// The #BodyScroller id is not checked, so any view under a green Page passes Matches.
			// Only Apply's background colour depends on the rule being paired with the right view.
			view = view.parent;
			while (true)
			{
				if (view is null) return false;
				if (view is Zebble.Page && HasClass(view, "green")) break;
				view = view.parent;
			}
			return true;
		}
		public override Task Apply(Zebble.View view)
		{
			view.Css.BackgroundColor = "#32BDD2";
			return Task.CompletedTask;
		}
	}
}
