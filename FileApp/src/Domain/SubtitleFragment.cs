namespace Domain
{
    using System;
    using System.Linq;
    using Olive;
    using Zebble;

    class SubtitleFragment
    {
        // https://www.youtube.com/watch?v=HcWQJOdqylw   Subtitle#11
        // "2000-7960╣GID people of GID created BID the æternal, OID١眞實 beings and GID1 people of GID1 created BID1 democracy. GID2 The âncient Greeks first OID2٦iñvented BID2 drama."
        public int From { get; set; }
        public int? To { get; set; }
        public string Text { get; set; }

        public static SubtitleFragment Parse(string text)
        {
            // Format is "from-to╣text". Anything other than exactly one '╣' is logged and yields
            // null, which ParseList drops.
            var parts = text.OrEmpty().Split('╣');
            if (parts.Length != 2)
            {
                Log.For<SubtitleFragment>().Error("Invalid subtitle fragment text: " + text);
                return null;
            }

            var fromTo = parts[0].Split('-');
            return new SubtitleFragment
            {
                From = fromTo[0].FastToInt(),
                To = fromTo.ElementAtOrDefault(1).FastToIntOrNull(),
                Text = parts[1],
            };
        }

        public string ToText()
        {
            // '|' becomes '-' because the fragment list sits inside a '|'-separated Youtube
            // record. A null To adds no "-" suffix.
            return From.ToString() + To.ToString().WithPrefix("-") + "╣" + Text.Replace("|", "-");
        }

        public static SubtitleFragment[] ParseList(string full)
        {
            // Fragments are joined with '■'. Null or empty input gives an empty array, never null.
            return full.OrEmpty().Split('■').Select(Parse).ExceptNull().ToArray();
        }

        public static string ToText(SubtitleFragment[] items)
        {
            return items.Select(x => x.ToText()).ToString("■");
        }
    }
}
