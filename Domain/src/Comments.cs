/*
 * Lazily reads the embedded Comments.json once and caches its image-and-content items for every
 * later read of All.
 */
namespace Domain
{
    public static class Comments
    {
        static Item[] all;
        public static Item[] All => all ?? (all = "Comments.json".ReadEmbeddedFile().DeserializeJson<Item[]>());

        public class Item
        {
            public string Image { get; set; }
            public string Content { get; set; }
        }
    }
}
