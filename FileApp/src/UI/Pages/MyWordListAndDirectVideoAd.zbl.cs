/*
 * Builds the Zebble views for a word-list editor and a direct video ad page, binding each
 * control's text, colors, visibility and taps to view models. The MyWordListVM view holds the
 * whole editor and is reused by both the full page (MyWordList) and the popup (MyWordListPopUp),
 * so the editor's layout lives in one place. Each view fills its Model field from ViewModel.The as
 * a field initializer, so the model is in place before InitializeFromMarkup builds children and
 * binds to it. Each InitializeFromMarkup awaits the base first and then adds its children in
 * order, which sets their top-to-bottom placement.
 */
namespace UI.Pages
{
	using Domain;
	using Zebble;
	using Olive;
	using Zebble.Mvvm;
	using System;
	using System.Linq.Expressions;
	using System.Threading.Tasks;
	
	[CacheView, Olive.EscapeGCop("Auto-generated")]
	[Zebble.Services.Css.SourceCode(@"Views/Misc/Profile/MyWordList.zbl")]
	internal class MyWordListVM : Zebble.Stack, Zebble.ITemplate<VM.Pages.MyWordListVM>
	{
		/// <summary>
		/// Field initializers run at construction, so every binding lambda below reads this model.
		/// </summary>
		public VM.Pages.MyWordListVM Model = ViewModel.The<VM.Pages.MyWordListVM>();
		/// <summary>
		/// Kept as a public field, unlike the other children, so the input stays reachable from
		/// outside this method.
		/// </summary>
		public SolveRioTextInput QueryInput = new SolveRioTextInput();
		
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			// Ignored is bound to AddWordsMode, so the list-name block drops out of layout while
			// words are being added.
			var __stack1 = (new Zebble.Stack()).Bind("Ignored", () => Model.AddWordsMode);
			{
				{
					var __subtitle1 = new Subtitle ()
									{
										Text = "List Name", Translate = true
									}.Set(x => x.Style.Margin.Bottom(15));
				
					var __solveRioTextInput1 = new SolveRioTextInput ()
											{
												Squared = true
											}.Bind("Text", ()=>Model.Name);
				
					await __stack1.AddRange(new Zebble.View[]{__subtitle1, __solveRioTextInput1});
				}
			}
			// The converter negates AddWordsMode, so this block shows exactly when the name block
			// above is ignored: only one of the two is laid out at a time.
			var __stack2 = ((new Zebble.Stack()).Bind("Ignored", () => Model.AddWordsMode,(bool x) => !x)).Set(x => x.Style.Margin.Bottom(15));
			{
				{
					var __subtitle2 = new Subtitle ()
									{
										Text = "Add Words", Translate = true
									}.Set(x => x.Style.Margin.Bottom(15));
				
					var __row1 = (new Row()).Bind("BackgroundColor", () => Domain.SolveRioColors.Frame4).Set(x => x.Style.BorderRadius = 5);
					{
						{
							var __hGap1 = new HGap ()
									{
										Xxl = true
									};
							QueryInput.Id = "QueryInput";
							QueryInput.Placeholder = "Search for a word";
							QueryInput.Rounded = true;
							QueryInput.Borderless = true;
							QueryInput.Translate = true;
							QueryInput.TextAlignment = Zebble.Alignment.Left;
							// The input's text and Model.Query are bound together, so the icon
							// swap below follows what is typed through HasQuery.
							QueryInput.Bind("Text", ()=>Model.Query);
						
							var __hGap2 = new HGap ()
									{
										Xxl = true
									};
						
							// Floats over the right end of the search row, so its tap clears the
							// query without taking room from the input.
							var __floating1 = new Floating {CenterRight = true}
												.On(x => x.Tapped, ()=>Model.TapClearQuery());
							{
								var __fittedRow1 = new FittedRow();
								{
									// Shown only when HasQuery is true; the search icon below uses
									// the opposite condition, so exactly one of the two appears.
									var __xIcon1 = (new XIcon()).Bind("Ignored", () => Model.HasQuery,(bool x) => !x);
									var __icon1 = (new Icon()
											{
												Sm = true, Of = "search"
											}).Bind("Ignored", () => Model.HasQuery);
									var __hGap3 = new HGap {Sm = true};
									
									await __fittedRow1.AddRange(new Zebble.View[]{__xIcon1, __icon1, __hGap3});
								}
								await __floating1.Add(__fittedRow1);
							}
						
							await __row1.AddRange(new Zebble.View[]{__hGap1, QueryInput, __hGap2, __floating1});
						}
					}
				
					await __stack2.AddRange(new Zebble.View[]{__subtitle2, __row1});
				}
			}
			// Caps the results area at 65% of the container's height so the save and remove
			// controls stay below it.
			var __vStickyScroll1 = new VStickyScroll()
			.Set(x => x.Style.Height(65.Percent()));
			{
				{
					var __stack3 = new Zebble.Stack()
			.Set(x => x.Style.Padding.Bottom(15));
					{
						{
							// The item size of 92 matches the height that SearchItemView gives
							// itself, so layout slots and rendered rows line up.
							var __collectionView1 = new Zebble.CollectionView<VM.Pages.MyWordListVM.SearchRow,MyWordListVM.SearchItemView>()
											{
												Source = Model.SearchItems, ItemSize = 92
											};
						
							await __stack3.Add(__collectionView1);
						}
					}
				
					await __vStickyScroll1.Add(__stack3);
				}
			}
			// The caption comes from Model.SaveText rather than a fixed string, so the view model
			// decides what the button says.
			var __primaryButton1 = new PrimaryButton ()
							{
								Translate = true
							}
							.Bind("Text", ()=>Model.SaveText)
							.On(x => x.Tapped, ()=>Model.TapSave())
							.Set(x => x.Style.Margin.Top(15));
		
			// The separator and Remove List button are grouped so one binding to HideRemoveButton
			// drops both together.
			var __stack4 = (new Zebble.Stack()).Bind("Ignored", () => Model.HideRemoveButton).Set(x => x.Style.Padding.Top(15));
			{
				{
					var __hRule1 = new HRule()
			.Set(x => x.Style.Margin.Bottom(15));
				
					var __dangerButton1 = new DangerButton ()
											{
												Text = "Remove List", Translate = true
											}
											.On(x => x.Tapped, ()=>Model.RemoveList());
				
					await __stack4.AddRange(new Zebble.View[]{__hRule1, __dangerButton1});
				}
			}
		
			// Adding at the end fixes the order: name block, add-words block, results, save
			// button, remove section.
			await this.AddRange(new Zebble.View[]{__stack1, __stack2, __vStickyScroll1, __primaryButton1, __stack4});
		}
	
	   	[CacheView, Olive.EscapeGCop("Auto-generated")]
		[Zebble.Services.Css.SourceCode(@"Views/Misc/Profile/MyWordList.zbl")]
		public class SearchItemView : Zebble.Stack, Zebble.ITemplate<VM.Pages.MyWordListVM.SearchRow>
		{
			/// <summary>
			/// Each row has its own SearchRow model, which its title, rank and button bindings
			/// read.
			/// </summary>
			public VM.Pages.MyWordListVM.SearchRow Model = ViewModel.The<VM.Pages.MyWordListVM.SearchRow>();
			
			protected override async Task InitializeFromMarkup()
			{
				await base.InitializeFromMarkup();
				// Must stay equal to the ItemSize set on the collection view that uses this
				// template.
				this.Height(92);
				var __row1 = ((new Row()).Set(x => x.Style.Padding(12, null, null, null)))
										.Set(x => x.Style.Height(Zebble.Length.AutoStrategy.Container));
				{
					var __stack1 = (new Zebble.Stack()).Set(x => x.Style.Margin.Right(15));
					{
						var __bold1 = (new Bold(null)).Bind("Text", () => Model.Title);
						// The other-forms line is dropped from layout when NoOtherForms is true,
						// so entries without forms leave no blank line.
						var __otherForms1 = ((new Light { Sm = true}).Bind("Text", () => Model.OtherForms)).Bind("Ignored", () => Model.NoOtherForms);
						var __light1 = (__otherForms1).Set(x => x.Style.Margin(null, null, 7.5f));
						// Both the rank text and its color come from the row model, so the color
						// can change with the rank.
						var __regular1 = (new Regular { Xs = true}).Bind("Text", () => Model.RankText).Bind("TextColor", () => Model.RankColor);
						
						await __stack1.AddRange(new Zebble.View[]{__bold1, __light1, __regular1});
					}
					var __fittedMiddle1 = new FittedMiddle();
					{
						// Button color and title are both bound to the model, letting one fixed
						// 80-wide button show different states; a tap calls TapAdd.
						var __primaryButton1 = ((new PrimaryButton { Dense = true, Translate = true}).Bind("BackgroundColor", () => Model.ButtonColor)).Bind("Text", () => Model.ButtonTitle).On(x => x.Tapped, ()=>Model.TapAdd())
													.Set(x => x.Style.Width(80));
					
						await __fittedMiddle1.Add(__primaryButton1);
					}
				
					await __row1.AddRange(new Zebble.View[]{__stack1, __fittedMiddle1});
				}
				var __hRule1 = new HRule();
				
				await this.AddRange(new Zebble.View[]{__row1, __hRule1});
			}
		}
	}
	
	[CacheView, Olive.EscapeGCop("Auto-generated")]
	[Zebble.Services.Css.SourceCode(@"Views/Misc/Profile/MyWordList.zbl")]
	internal class MyWordList : NavBarPage, Zebble.ITemplate<VM.Pages.MyWordList>
	{
		public VM.Pages.MyWordList Model = ViewModel.The<VM.Pages.MyWordList>();
		
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			// The nav bar title is read through Model.VM, the same PageTitle the popup binds.
			this.Set(x => x.NavBar.Bind("Title", () => Model.VM.PageTitle));
			{
				var __spacer1 = (new Spacer()).Set(x => x.Style.Height = Zebble.Length.AutoStrategy.Container);
				{
					// Container height lets the editor fill the spacer, so its 65% results area is
					// measured against the page.
					var __myWordListVM1 = (new MyWordListVM()).Set(x => x.Style.Height = Zebble.Length.AutoStrategy.Container);
					
					await __spacer1.Add(__myWordListVM1);
				}
			
				await Body.Add(__spacer1);
			}
		}
	}
	
	[CacheView, Olive.EscapeGCop("Auto-generated")]
	[Zebble.Services.Css.SourceCode(@"Views/Misc/Profile/MyWordList.zbl")]
	internal class MyWordListPopUp : BaseFittedPopUp, Zebble.ITemplate<VM.Pages.MyWordListPopUp>
	{
		public VM.Pages.MyWordListPopUp Model = ViewModel.The<VM.Pages.MyWordListPopUp>();
		
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			// Same title source as the full page, so both hosts of the editor show the same
			// heading.
			this.Bind("Title", () => Model.VM.PageTitle);
			{
				var __myWordListVM1 = (new MyWordListVM());
				
				await Content.Add(__myWordListVM1);
			}
		}
	
		/// <summary>
		/// Closing goes through the view model, so its TapClose decides what happens when the popup
		/// is dismissed.
		/// </summary>
		public override Task TapClose()
		=> Model.TapClose();
	}
	
	[CacheView, Olive.EscapeGCop("Auto-generated")]
	[Zebble.Services.Css.SourceCode(@"Views/Pro/Ads/DirectVideoAd.zbl")]
	internal class DirectVideoAd : BasePage, Zebble.ITemplate<VM.Pages.DirectVideoAd>
	{
		public VM.Pages.DirectVideoAd Model = ViewModel.The<VM.Pages.DirectVideoAd>();
		
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			// Sets the safe-area background to black, framing the video page.
			this.Set(x => x.SafeArea.Bind("BackgroundColor", () => Domain.SolveRioColors.Black));
			{
				var __matchedSpacer1 = new MatchedSpacer();
				{
					var __row1 = new Row();
					{
						var __filler1 = new Filler();
						// The continue button is enabled only when CanContinue is true; its tap
						// calls TapContinue.
						var __translucentIconButton1 = ((new TranslucentIconButton { Circle = true}).Bind("Enabled", () => Model.CanContinue)).On(x => x.Tapped, ()=>Model.TapContinue());
						{
							// The countdown label is ignored once CanContinue is true, and the X
							// icon below is ignored while it is false, so the button shows the
							// timer first and the close mark after.
							var __light1 = (((new Light { TextAlignment = Zebble.Alignment.Left, Lg = true}).Bind("Ignored", () => Model.CanContinue)).Bind("Text", () => Model.TimerText))
								.Set(x => x.Style.Width(18))
								.Set(x => x.Style.Height(18));
							var __xIcon1 = (new XIcon()).Bind("Ignored", () => Model.CanContinue,(bool x) => !x);
							
							await __translucentIconButton1.AddRange(new Zebble.View[]{__light1, __xIcon1});
						}
					
						await __row1.AddRange(new Zebble.View[]{__filler1, __translucentIconButton1});
					}
					var __vGap1 = new VGap();
					var __middle1 = new Middle();
					{
						// The frame's current-time display is ignored, so only the countdown above
						// shows time.
						var __videoFrame1 = ((new VideoFrame { Model = Model.Video})).Set(x => x.CurrentTimeContainer.Ignored = true);
					
						await __middle1.Add(__videoFrame1);
					}
				
					await __matchedSpacer1.AddRange(new Zebble.View[]{__row1, __vGap1, __middle1});
				}
				// The lower band holds the advertiser's logo, name, subtitle and Open button on a
				// light background.
				var __spacer1 = (new Spacer()).Bind("BackgroundColor", () => Domain.SolveRioColors.Light2);
				{
					var __row2 = new Row();
					{
						var __icon1 = (new Icon { Xl = true, Circle = true}).Bind("Path", () => Model.CompanyLogoUrl);
						var __middle2 = (new Middle()).Set(x => x.Style.Margin(null, 15));
						{
							var __companyText1 = (new Bold(null) { Xxl = true}).Bind("Text", () => Model.Company);
							// Bind is chained on the same label, so one view carries both the
							// company text and the black color.
							var __bold1 = (__companyText1).Bind("TextColor", () => Domain.SolveRioColors.Black);
							var __subtitleText1 = (new Regular { Sm = true}).Bind("Text", () => Model.Subtitle);
							var __subtitleColored1 = (__subtitleText1).Bind("TextColor", () => Domain.SolveRioColors.Black);
							// This is the subtitle label carrying its text, color and visibility
							// bindings; it is hidden when HideSubtitle is true.
							var __regular1 = (__subtitleColored1).Bind("Ignored", () => Model.HideSubtitle);
							
							await __middle2.AddRange(new Zebble.View[]{__bold1, __regular1});
						}
						var __fittedMiddle1 = new FittedMiddle();
						{
							// Content width lets the Open button take only the room its text
							// needs; a tap calls TapOpen.
							var __tertiaryButton1 = (new TertiaryButton { Text = "Open"}).On(x => x.Tapped, ()=>Model.TapOpen())
																.Set(x => x.Style.Width = Zebble.Length.AutoStrategy.Content);
						
							await __fittedMiddle1.Add(__tertiaryButton1);
						}
					
						await __row2.AddRange(new Zebble.View[]{__icon1, __middle2, __fittedMiddle1});
					}
				
					await __spacer1.Add(__row2);
				}
			
				await Body.AddRange(new Zebble.View[]{__matchedSpacer1, __spacer1});
			}
		}
	}
}
