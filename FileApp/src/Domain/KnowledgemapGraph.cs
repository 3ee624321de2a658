/*
 * Renders a grid of colored squares as a PNG, one square per word, showing whether the user knew
 * it, must learn it or has no answer yet. CreateBoxesGraphByWord turns a knowledge range into a
 * knowledge array plus the active word's position. CreateBoxesGraph then lays out the grid, paints
 * it on a Skia surface and returns a new instance holding the image bytes and pixel size. Colors
 * come from static fields set once and from the dark-mode flag read when an instance is
 * constructed.
 */
using SkiaSharp;
using Olive;
using System;
using System.Linq;
using Zebble;

namespace Domain
{
    public class KnowledgemapGraph
    {
        public const int Columns = 25;

        static readonly SKColor Green1, Green2, Red1, Red2, None1, None2, DarkNone1, DarkNone2, Border, DarkBorder;
        static SKColor ActiveBoxColor;
        readonly bool IsDark;
        readonly SKColor BackgroundColor;
        bool DarkerBox;

        public float Width, Height;

        /// <summary>
        /// Each shade pair gets a single color, so both variants of a pair draw identically.
        /// </summary>
        static KnowledgemapGraph()
        {
            Green1 = Green2 = Convert(SolveRioColors.Turquoise);
            Red1 = Red2 = Convert(SolveRioColors.Violet);
            None1 = None2 = Convert(SolveRioColors.Cloud);
            DarkNone1 = DarkNone2 = Convert(SolveRioColors.DarkE);
            Border = Convert(SolveRioColors.DarkDE);
            DarkBorder = Convert(SolveRioColors.DarkDE);
        }

        public KnowledgemapGraph()
        {
            IsDark = Session.IsDark;
            BackgroundColor = IsDark ? Convert(SolveRioColors.Black) : SKColors.White;
            ActiveBoxColor = Convert(SolveRioColors.Eggplant);
        }

        public byte[] ResultAsBinary { get; set; }

        public KnowledgemapGraph CreateBoxesGraphByWord(KnowledgeRange range, int activeWordRank, float width)
        {
            var subjectWords = new RangeWordList(range);
            return CreateBoxesGraph(subjectWords.GetKnowledgeArray(), width, Columns, range.Words.IndexOf(x => x.Rank == activeWordRank));
        }

        public KnowledgemapGraph CreateBoxesGraph(bool?[] knowledgeMapArray, float imageWidth, int? columnCnt, int activeBoxIndex = -1)
        {
            // An empty array yields a graph with zero size and no image bytes.
            if (knowledgeMapArray.None()) return new KnowledgemapGraph();

            imageWidth *= Device.Screen.HardwareDensity;

            // Without an explicit column count, the grid comes out about 1.64 times wider than
            // tall in cells: 100 words give ceil(sqrt(100/1.64)*1.64) = 13 columns and
            // ceil(100/13) = 8 rows.
            var column = columnCnt ?? (int)Math.Ceiling(Math.Sqrt(knowledgeMapArray.Length / 1.64) * 1.64);

            var rowCnt = (int)Math.Ceiling((double)knowledgeMapArray.Length / column);

            var margin = 1.5f * Device.Screen.HardwareDensity;
            // Each cell is a box plus a trailing margin, and the last row's margin is left out of
            // the height. For example, 300 px wide, 25 columns and density 1 give 10.5 px boxes
            // and, for 4 rows, a height of ceil(4*12-1.5) = 47 px.
            var boxLength = imageWidth / column - margin;
            Height = (int)Math.Ceiling(rowCnt * (boxLength + margin) - margin);
            Width = imageWidth;

            var surface = SKSurface.Create(new SKImageInfo((int)Width, (int)Height));
            var canvas = surface.Canvas;
            canvas.Clear(BackgroundColor);

            // The loop covers every cell of the full grid, so cells past the end of the array are
            // painted in the inactive color.
            for (var index = 0; index < rowCnt * column; index++)
            {
                var notUsed = index >= knowledgeMapArray.Length;
                var col = index % column;
                var row = index / column;

                var startX = col * (boxLength + margin);
                var startY = row * (boxLength + margin);

                canvas.DrawRect(startX, startY, boxLength, boxLength, new SKPaint
                {
                    Color = notUsed ? NotActiveColor : knowledgeMapArray[index] == true ? GreenColor : knowledgeMapArray[index] == false ? RedColor : NoneColor,
                    Style = SKPaintStyle.Fill,
                    IsAntialias = true
                });

                // The active word gets a centered marker half the box size, offset by a quarter of
                // the box on each side.
                if (index == activeBoxIndex)
                    canvas.DrawRect(startX + boxLength / 4, startY + boxLength / 4,
                        boxLength / 2, boxLength / 2, new SKPaint { Color = ActiveBoxColor, Style = SKPaintStyle.Fill });
            }

            canvas.Save();

            // A null encoding result becomes an empty byte array.
            var resultAsBinary = surface.Snapshot().Encode(SKEncodedImageFormat.Png, 100)?.ToArray() ?? Array.Empty<byte>();
            return new KnowledgemapGraph
            {
                Width = Width, Height = Height,
                ResultAsBinary = resultAsBinary
            };
        }

        SKColor GreenColor => DarkerBox ? Green2 : Green1;
        SKColor RedColor => DarkerBox ? Red2 : Red1;
        SKColor NoneColor => IsDark ? DarkerBox ? DarkNone2 : DarkNone1 : DarkerBox ? None2 : None1;
        SKColor BorderColor => IsDark ? DarkBorder : Border;
        SKColor NotActiveColor => IsDark ? Convert(SolveRioColors.Grey2) : Convert(SolveRioColors.DarkE);

        static SKColor Convert(Color color) => new(color.Red, color.Green, color.Blue, color.Alpha);
    }
}
