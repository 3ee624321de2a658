/*
 * Keeps a user's liked subjects as (subject, category) pairs and round-trips them through a
 * compact text form of pipe-separated 'L:category-subject' tokens. The private constructor parses
 * that text with Item.FromString, and ToString writes the same form back, so the order in Items
 * survives a save. Like and Neutralize add and remove pairs. Visit reorders a category so the
 * visited subject comes first, and GetLikedSubjectIds reads the pairs back in stored order. The
 * Subject-based overloads and the listing methods delegate to Personalization instead of reading
 * Items.
 */
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using SolveRio;

namespace Domain
{
    public class SubjectStatusCollection
    {
        readonly ConcurrentList<Item> Items = new ConcurrentList<Item>();

        SubjectStatusCollection(string input)
        {
            // Empty input gives an empty collection; otherwise each pipe-separated token becomes
            // an Item, and unreadable tokens are skipped rather than failing the whole parse.
            if (input.IsEmpty()) return;

            Items.AddRange(input.Split('|')
                .Select(Item.FromString)
                .ExceptNull());
        }

        public static SubjectStatusCollection FromString(string input) => new SubjectStatusCollection(input);

        public bool Visit(int id, int categoryId)
        {
            // Returns false and changes nothing when the subject is not liked in that category.
            // Otherwise the category's items are copied out, the visited one is moved to the
            // front, and the whole category is re-appended after the other categories. For
            // example, 'L:2-5|L:2-7|L:3-1' with Visit(7, 2) becomes 'L:3-1|L:2-7|L:2-5'.
            var category = Items.Where(x => x.CategoryId == categoryId).ToList();

            if (category.Any(x => x.SubjectId == id)) category.RemoveWhere(x => x.SubjectId == id);
            else return false;

            category.Insert(0, new Item(id, categoryId));
            Items.RemoveWhere(x => x.CategoryId == categoryId);
            Items.AddRange(category);

            return true;
        }

        public void Like(int subjectId, int categoryId)
        {
            // Skips a pair that is already stored, so this method never adds a duplicate; new
            // pairs go to the end, after earlier likes in the same category.
            if (Items.Where(x => x.SubjectId == subjectId && x.CategoryId == categoryId).FirstOrDefault() != null)
                return;

            Items.Add(new Item(subjectId, categoryId));
        }

        public void Neutralize(int subjectId, int categoryId)
        {
            // Removes every matching pair, including any duplicates that came from parsed text.
            Items.RemoveWhere(x => x.SubjectId == subjectId && x.CategoryId == categoryId);
        }

        public void Like(Subject subject) => Personalization.LikeSubject(subject);

        public void Neutralize(Subject subject) => Personalization.NeutralizeSubject(subject);

        public void Clear() => Items.Clear();

        public int[] GetLikedSubjectIds(int categoryId)
        {
            return Items.Where(x => x.CategoryId == categoryId)
                .Select(x => x.SubjectId).ToArray();
        }

        /// <summary>
        /// Checks the stored pairs directly rather than asking Personalization, matching on both
        /// the subject's id and its category.
        /// </summary>
        public bool Liked(Subject subject) => GetLikedSubjectIds(subject.CategoryId).Contains(subject.Id);

        public Subject[] Liked(CategoryType category) => Personalization.GetLikedSubjects(category);

        public Subject[] Liked() => AllFavourites();

        public Subject[] AllFavourites() => Personalization.GetCategories().SelectMany(x => Personalization.GetLikedSubjects(x.Id)).ToArray();

        public Subject[] GetLikedVocabularySubjects() => Personalization.GetLikedVocabularySubjects();

        /// <summary>
        /// Up to count subjects of the category, liked and higher priority ones first.
        /// </summary>
        public Subject[] Pick(CategoryType category, int count) => Personalization.GetCategory(category).GetSubjects().Take(count).ToArray();

        public override string ToString() => string.Join("|", Items.Select(x => x.ToString()));

        class Item
        {
            public static Item FromString(string encoded)
            {
                try
                {
                    var parts = encoded.Split(':');

                    // Only tokens with the 'L' prefix are kept; anything else, or a token without
                    // an id part, yields null and is dropped by the constructor.
                    if (parts[0] != "L") return null;

                    var (subjectId, categoryId) = DecodeId(parts[1]);

                    return new Item(subjectId, categoryId);
                }
                catch
                {
                    return null;
                }
            }

            public Item(int subjectId, int categoryId)
            {
                SubjectId = subjectId;
                CategoryId = categoryId;
            }

            public int SubjectId { get; }
            public int CategoryId { get; }

            string EncodedId => $"{CategoryId}-{SubjectId}";

            /// <summary>
            /// The category comes before the dash and the subject after it, the reverse of the
            /// tuple order, so '4-12' gives subject 12 in category 4.
            /// </summary>
            static (int SubjectId, int CategoryId) DecodeId(string codedId)
            {
                var parts = codedId.Split('-');
                return (parts.LastOrDefault().FastToInt(), parts.FirstOrDefault().FastToInt());
            }

            public override string ToString() => "L:" + EncodedId;
        }
    }
}
