/*
 * Shows a quote in large white text over a tinted photo, with a translation box, a translate icon
 * and an options bar below. The background photo comes from the nested Gallery. Gallery holds one
 * shuffled list of relative photo paths shared by every instance. Each new view takes the next
 * path in turn and joins it to a configurable base address. Word and Quote are derived from the
 * single Model bindable, so assigning a new view model refreshes the text and the translation.
 * ShownInLearning and CanChat are plain values read once during initialization, so they must be
 * set before the view is initialized.
 */
using SolveRio;
using Domain;
using UI.Pages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zebble;

namespace UI.Modules
{
    using Olive;

    [Olive.EscapeGCopAttribute("Auto-generated"), Zebble.Services.Css.SourceCodeAttribute("Views/Definition/WordsOfWisdom.zbl")]
    internal class WordsOfWisdom : Zebble.VSpacer, UI.Pages.IDefinitionChild
    {
        /// <summary>
        /// Runs the base initialization first, then builds the whole child tree in one pass. Later
        /// changes reach the UI only through the bindings made here.
        /// </summary>
        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            {
                // Background follows the shared frame color through a binding, so it updates if
                // that color changes.
                this.Bind("BackgroundColor", () => Domain.SolveRioColors.Frame);
                // Only the third padding argument varies: 0 inside learning and 15 elsewhere. It
                // is evaluated once here, so toggling ShownInLearning afterwards has no effect on
                // spacing.
                Style.Padding(default(float?), default(float?), (this.ShownInLearning ? 0 : 15), default(float?), default(float?), default(float?), default(float?));

                // The stack receives the photo first and the tinted spacer second, so the spacer
                // with the text follows the photo.
                var __stack1 = new Stack();

                // Path is fixed when this view is constructed, and Gallery.Pick advances a shared
                // counter. Two views built one after the other therefore show consecutive photos
                // from the shuffled list. The image is scaled to 1.4 and its height is set to the
                // full height of its container.
                var __solveRioImage1 = new SolveRioImage
                {
                    Path = WordsOfWisdom.Gallery.Pick(),
                    Absolute = true,
                    ScaleX = 1.4f,
                    ScaleY = 1.4f,
                    Wiggle = true
                }.Set(__ctrl1 => __ctrl1.Style.Height = 100.Percent());

                // The tint spacer's minimum height is two thirds of the root view's width at build
                // time; for a root 360 wide that gives 240. The value is not recomputed on resize.
                var __spacer1 = new Spacer()
                    .Bind("BackgroundColor", () => Domain.SolveRioColors.TintBlack)
                    .Set(__ctrl1 => __ctrl1.Height.MinLimit(Zebble.View.Root.ActualWidth / 1.5f));

                // Middle wraps the text block so it is placed inside the tinted area.
                var __middle1 = new Middle();

                // Enabled and the style flags are copied once, while Word and the source text stay
                // bound to the model. The text color is bound to white so it reads over the tinted
                // photo.
                var __smartText1 = new SmartText
                {
                    Enabled = CanChat,
                    TextAlignment = Alignment.Centre,
                    Xl = true,
                    Bold = true,
                    UseLighterText = true
                }
                .Bind("Word", () => Word)
                .Bind("SourceText", () => Quote, x => x.Text)
                .Bind("TextColor", () => Domain.SolveRioColors.White)
                .Set(__ctrl1 => __ctrl1.Style.Margin.Top(30))
                .Set(__ctrl1 => __ctrl1.Style.Margin.Bottom(15));

                // The translation box is fed the same quote text as the smart text, so both change
                // together when Model changes.
                var __translateBox1 = new TranslateBox()
                    .Bind("OriginalText", () => Quote, x => x.Text)
                    .Bind("TextColor", () => Domain.SolveRioColors.White);

                // The bottom margin of 30 matches the top margin of 30 on the smart text, so the
                // text block has equal space above and below.
                var __center1 = new Center()
                    .Set(__ctrl1 => __ctrl1.Style.Margin.Bottom(30));

                var __translateIcon1 = new TranslateIcon().Bind("Source", () => Quote);

                // Added beside the stack, so it comes after the photo block. ShowThickRuler is the
                // inverse of ShownInLearning at build time, and CanChat is copied, not bound.
                var __optionsBar1 = new OptionsBar
                {
                    CanChat = CanChat,
                    ShowThickRuler = !ShownInLearning
                }.Bind("Word", () => Word).Bind("Example", () => Quote);

                // The tree is assembled bottom up: the icon into its center, then the text block
                // into the middle, and so on. Each container is filled before it is added to its
                // parent.
                await __center1.Add(__translateIcon1);
                await __middle1.AddRange(new Zebble.View[] { __smartText1, __translateBox1, __center1 });
                await __spacer1.Add(__middle1);
                await __stack1.AddRange(new Zebble.View[] { __solveRioImage1, __spacer1 });
                // The view ends up with two children: the photo stack and then the options bar.
                await this.AddRange(new Zebble.View[] { __stack1, __optionsBar1 });
            }
        }

        public int RenderedWordId { set; get; }

        public Boolean ShownInLearning { set; get; }

        /// <summary>
        /// Each access builds a new derived bindable from Model, so bindings made from it follow
        /// whatever view model Model holds.
        /// </summary>
        Bindable<Word> Word => Model.Get((WordCardViewModel x) => x.Word);

        /// <summary>
        /// Null whenever the model's card is not a Quote, and every text binding then receives
        /// null.
        /// </summary>
        Bindable<Quote> Quote => Model.Get((WordCardViewModel x) => x.Card as Quote);
        /// <summary>
        /// The single input of this view; assigning its value updates the text, the translation and
        /// the options bar.
        /// </summary>
        public Bindable<WordCardViewModel> Model { get; } = new Bindable<WordCardViewModel>();

        /// <summary>
        /// Defaults to true and is read only during initialization, so it must be assigned before
        /// then to disable chat.
        /// </summary>
        public bool CanChat { set; get; } = true;

        /// <summary>
        /// Supplies photo addresses in rotation; its state is static and shared by every
        /// WordsOfWisdom instance.
        /// </summary>
        class Gallery
        {
            /// <summary>
            /// Shared rotation counter, starting at 0 and increased before each read, so the first
            /// pick uses index 1.
            /// </summary>
            static int Next;

            /// <summary>
            /// The verbatim string holds one relative photo path with query options per line.
            /// ToLines splits it into entries, and Randomize reorders them once, when the static
            /// field is first initialized. The order then stays fixed while the process runs, and
            /// only the counter moves through it.
            /// </summary>
            static readonly string[] Photos = ((@$"1006115/pexels-photo-1006115.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1009911/pexels-photo-1009911.jpeg?auto=compress&cs=tinysrgb&w=1600
1045110/pexels-photo-1045110.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
105908/pexels-photo-105908.jpeg?auto=compress&cs=tinysrgb&w=1600
1060417/pexels-photo-1060417.jpeg?auto=compress&cs=tinysrgb&w=1600
1089855/pexels-photo-1089855.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1108701/pexels-photo-1108701.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
110874/pexels-photo-110874.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1120601/pexels-photo-1120601.jpeg?auto=compress&cs=tinysrgb&w=1600
1154510/pexels-photo-1154510.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1162251/pexels-photo-1162251.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1166209/pexels-photo-1166209.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1183021/pexels-photo-1183021.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1188037/pexels-photo-1188037.jpeg?auto=compress&cs=tinysrgb&w=1600
1192327/pexels-photo-1192327.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1194551/pexels-photo-1194551.jpeg?auto=compress&cs=tinysrgb&w=1600
1214011/pexels-photo-1214011.jpeg?auto=compress&cs=tinysrgb&w=1600
122597/pexels-photo-122597.jpeg?auto=compress&cs=tinysrgb&w=1600
12366044/pexels-photo-12366044.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1242286/pexels-photo-1242286.jpeg?auto=compress&cs=tinysrgb&w=1600
1247584/pexels-photo-1247584.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1294229/pexels-photo-1294229.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1301981/pexels-photo-1301981.jpeg?auto=compress&cs=tinysrgb&w=1600
1327876/pexels-photo-1327876.jpeg?auto=compress&cs=tinysrgb&w=1600
13863157/pexels-photo-13863157.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
14149963/pexels-photo-14149963.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1436102/pexels-photo-1436102.jpeg?auto=compress&cs=tinysrgb&w=1600
144251/yosemite-national-park-landscape-california-144251.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1470822/pexels-photo-1470822.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1550618/pexels-photo-1550618.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1565315/pexels-photo-1565315.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
163891/italy-sicily-sea-ocean-163891.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1642770/pexels-photo-1642770.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1655083/pexels-photo-1655083.jpeg?auto=compress&cs=tinysrgb&w=1600
1685539/pexels-photo-1685539.jpeg?auto=compress&cs=tinysrgb&w=1600
1717051/pexels-photo-1717051.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1746056/pexels-photo-1746056.jpeg?auto=compress&cs=tinysrgb&w=1600
1796727/pexels-photo-1796727.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1809644/pexels-photo-1809644.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
1820563/pexels-photo-1820563.jpeg?auto=compress&cs=tinysrgb&w=1600
206359/pexels-photo-206359.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
2067627/pexels-photo-2067627.jpeg?auto=compress&cs=tinysrgb&w=1600
2080964/pexels-photo-2080964.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
2086917/pexels-photo-2086917.png?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
2113562/pexels-photo-2113562.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
2140977/pexels-photo-2140977.jpeg?auto=compress&cs=tinysrgb&w=1600
2187963/pexels-photo-2187963.jpeg?auto=compress&cs=tinysrgb&w=1600
2189880/pexels-photo-2189880.jpeg?auto=compress&cs=tinysrgb&w=1600
2290328/pexels-photo-2290328.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
230887/pexels-photo-230887.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
2310638/pexels-photo-2310638.jpeg?auto=compress&cs=tinysrgb&w=1600
2356087/pexels-photo-2356087.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
2406397/pexels-photo-2406397.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
2440024/pexels-photo-2440024.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
248833/pexels-photo-248833.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
2524767/pexels-photo-2524767.jpeg?auto=compress&cs=tinysrgb&w=1600
2567011/pexels-photo-2567011.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
258444/pexels-photo-258444.jpeg?auto=compress&cs=tinysrgb&w=1600
2609952/pexels-photo-2609952.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
267313/pexels-photo-267313.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
2684011/pexels-photo-2684011.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
268533/pexels-photo-268533.jpeg?auto=compress&cs=tinysrgb&w=1600
2734512/pexels-photo-2734512.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
2790391/pexels-photo-2790391.jpeg?auto=compress&cs=tinysrgb&w=1600
2838579/pexels-photo-2838579.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
2923595/pexels-photo-2923595.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
2941985/pexels-photo-2941985.jpeg?auto=compress&cs=tinysrgb&w=1600
3197556/pexels-photo-3197556.jpeg?auto=compress&cs=tinysrgb&w=1600
326055/pexels-photo-326055.jpeg?auto=compress&cs=tinysrgb&w=1600
3307218/pexels-photo-3307218.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
3363556/pexels-photo-3363556.jpeg?auto=compress&cs=tinysrgb&w=1600
3384692/pexels-photo-3384692.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
3421812/pexels-photo-3421812.jpeg?auto=compress&cs=tinysrgb&w=1600
347145/pexels-photo-347145.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
3538721/pexels-photo-3538721.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
355465/pexels-photo-355465.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
355829/pexels-photo-355829.jpeg?auto=compress&cs=tinysrgb&w=1600
355872/pexels-photo-355872.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
358528/pexels-photo-358528.jpeg?auto=compress&cs=tinysrgb&w=1600
36038/mountains-mountain-peaks-sky-sunrise.jpg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
3801516/pexels-photo-3801516.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
395196/pexels-photo-395196.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
40731/ladybug-drop-of-water-rain-leaf-40731.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
414171/pexels-photo-414171.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
414612/pexels-photo-414612.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
416920/pexels-photo-416920.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
424759/pexels-photo-424759.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
433155/pexels-photo-433155.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
4399984/pexels-photo-4399984.jpeg?auto=compress&cs=tinysrgb&w=1600
449461/pexels-photo-449461.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
459038/pexels-photo-459038.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
46231/water-lilies-pink-water-lake-46231.jpeg?auto=compress&cs=tinysrgb&w=1600
4629695/pexels-photo-4629695.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
4870641/pexels-photo-4870641.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
532197/pexels-photo-532197.jpeg?auto=compress&cs=tinysrgb&w=1600
53347/pelargonium-bloom-flower-floral-53347.jpeg?auto=compress&cs=tinysrgb&w=1600
540518/pexels-photo-540518.jpeg?auto=compress&cs=tinysrgb&w=1600
544554/pexels-photo-544554.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
547114/pexels-photo-547114.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
5707718/pexels-photo-5707718.jpeg?auto=compress&cs=tinysrgb&w=1600
577584/pexels-photo-577584.jpeg?auto=compress&cs=tinysrgb&w=1600
595354/pexels-photo-595354.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
6048899/pexels-photo-6048899.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
60702/blossom-bloom-flower-wild-flower-60702.jpeg?auto=compress&cs=tinysrgb&w=1600
618848/pexels-photo-618848.jpeg?auto=compress&cs=tinysrgb&w=1600
6357186/pexels-photo-6357186.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
65924/aster-flower-purple-65924.jpeg?auto=compress&cs=tinysrgb&w=1600
688830/pexels-photo-688830.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
6930510/pexels-photo-6930510.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
73813/balkan-anemone-flower-blossom-bloom-73813.jpeg?auto=compress&cs=tinysrgb&w=1600
753426/pexels-photo-753426.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
808465/pexels-photo-808465.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
8698559/pexels-photo-8698559.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
8769767/pexels-photo-8769767.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
8956453/pexels-photo-8956453.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
924844/pexels-photo-924844.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
927414/pexels-photo-927414.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
932320/pexels-photo-932320.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
933054/pexels-photo-933054.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
958362/pexels-photo-958362.jpeg?auto=compress&cs=tinysrgb&w=1600
9751095/pexels-photo-9751095.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1
998653/pexels-photo-998653.jpeg?auto=compress&cs=tinysrgb&w=1260&h=750&dpr=1")
                                                                                                                   .ToLines())
                                                                                                                   .Randomize()
                                                                                                                   .ToArray();

            /// <summary>
            /// Returns the next photo address in the shuffled order, wrapping around at the end of
            /// the list.
            /// </summary>
            public static string Pick()
            {
                // The counter is advanced before indexing, so the first call returns the entry at
                // index 1 and index 0 comes last in each round.
                Next = Next + 1;
                // Joins the base address configured under "photos" with "/photos/" and the chosen
                // path; the second argument to Of is the default base. The modulo wraps the index
                // within the array. With three entries, successive calls read indices 1, 2, 0, 1,
                // 2 and so on.
                return SolveRio.ConfiguredEndpoints.Of("photos", "https://images.pexels.com") + "/photos/" + Photos[Next % Photos.Length];
            }
        }
    }
}
