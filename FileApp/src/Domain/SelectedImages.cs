/*
 * Maps sense IDs to chosen image paths, stored as "key>value" pairs joined by "|". Parse keeps
 * only segments that split into exactly two parts. For example, "a>x.png|b" yields just a mapped
 * to x.png. A repeated key makes ToDictionary throw.
 */
using System.Linq;

namespace Domain
{
    public class SelectedImages : System.Collections.Generic.Dictionary<string, string>
    {
        public SelectedImages(System.Collections.Generic.Dictionary<string, string> items) : base(items) { }

        public static SelectedImages Parse(string serialized) => new SelectedImages(
            items: serialized.OrEmpty().Split('|').Trim().Select(v => v.Split('>')).Where(v => v.Length == 2).ToDictionary(x => x[0], x => x[1])
        );

        public override string ToString() => this.Select(v => v.Key + ">" + v.Value).ToString("|");

        /// <summary>
        /// Drops each entry whose value equals the default for the same key, so only choices that
        /// differ from the default remain.
        /// </summary>
        public void RemoveDefaults(System.Collections.Generic.Dictionary<string, string> selectedByDefault)
        {
            foreach (var item in selectedByDefault)
            {
                if (this.GetOrDefault(item.Key) == item.Value)
                    Remove(item.Key);
            }
        }

        /// <summary>
        /// Acts as a toggle: choosing the image already stored for a sense clears it, and any other
        /// image replaces it. The image string is passed through TrimAfter first, so the comparison
        /// and the stored value use the same form. It then saves the user file and sends a vote
        /// message.
        /// </summary>
        public async System.Threading.Tasks.Task Save(Word word, WordSense sense, string image)
        {
            image = image.TrimAfter("#buyEnvato=");
            if (TryGetValue(sense.ID, out var x) && x == image) Remove(sense.ID);
            else this[sense.ID] = image;

            UserFile.SaveInBackground();
            await AmazonSqs.Send(new ImageVoteQueueMessage(word, sense, image));
        }

        /// <summary>
        /// Incoming entries overwrite existing ones that have the same key.
        /// </summary>
        internal void Merge(SelectedImages selectedImages) => selectedImages.Do(x => this[x.Key] = x.Value);
    }
}
