/*
 * Supplies a fixed, in-app pool of FailedNativeAdInfo ads (headline, body, target link and an
 * image or video URL) and hands them out one at a time. Two static arrays are built once, when the
 * class is first used: the image ads (three rotating ads plus the PsudoAd list), then the full
 * pool, which adds the video ads and shuffles the order. GetUnavailableAd walks that pool in a
 * loop through the shared Iterator. FailedAdUrl picks the media URL to show for an ad, and
 * HasImage tells image ads from video ads. PsudoAd.Verify lets a caller check that an ad's image
 * downloads before using it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zebble;
using Zebble.AdMob;

namespace UI.Modules
{
    public static class AdmobAdsHelper
    {
        /// <summary>
        /// Index of the last ad handed out, shared by all callers; it starts at -1 so the first
        /// call returns entry 0.
        /// </summary>
        static int Iterator = -1;

        /// <summary>
        /// Must stay above UnavailableAds: static initializers run in text order, so this array
        /// already exists when UnavailableAds concatenates it. Moved below, Concat would receive
        /// null and type initialization would fail. It holds 3 rotating ads followed by the 29
        /// PsudoAd entries, 32 in all.
        /// </summary>
        static FailedNativeAdInfo[] UnavailableImageAds = new FailedNativeAdInfo[]
            {
                new UnicefAd(),
                new DoctorsAd(),
                new VisitBritain()
            }
            .Concat(PsudoAd.All())
            .ToArray();

        /// <summary>
        /// The full pool: the 7 video ads followed by the 32 image ads, 39 in all, reordered by
        /// Randomize and fixed into an array once. The order therefore stays the same on every lap
        /// of GetUnavailableAd within a run.
        /// </summary>
        static FailedNativeAdInfo[] UnavailableAds = VideoAd.All()
            .Concat(UnavailableImageAds)
            .Randomize()
            .ToArray();

        /// <summary>
        /// Round-robin over UnavailableAds: increment, wrap to 0 past the end, return. With 39
        /// entries the first call returns index 0 and the 39th returns index 38; the 40th reaches
        /// 39, is reset, and returns index 0 again. The same instances come back on every lap, so
        /// callers share them.
        /// </summary>
        public static FailedNativeAdInfo GetUnavailableAd(string a)
        {
            Iterator++;
            if (Iterator >= UnavailableAds.Length) Iterator = 0;
            return UnavailableAds[Iterator];
        }

        /// <summary>
        /// The rotating arm must stay ahead of the FailedNativeAdInfo arm, because a rotating ad is
        /// also a FailedNativeAdInfo and the general arm would catch it first. Rotating ads get a
        /// fresh random pick from their image list on every call. Other failed ads return ImageUrl,
        /// which for a VideoAd holds the video link. Any other NativeAdInfo gives null.
        /// </summary>
        public static string FailedAdUrl(NativeAdInfo ad) => ad switch
        {
            RotatingFailedNativeAdInfo rotating => rotating.GetImageUrls().PickRandom(),
            FailedNativeAdInfo fallback => fallback.ImageUrl,
            _ => null
        };

        /// <summary>
        /// True for every ad that is not a VideoAd, null included, since null as VideoAd is null.
        /// </summary>
        public static bool HasImage(NativeAdInfo ad) => ad as VideoAd == null;

        /// <summary>
        /// Base for ads whose text and picture change from read to read. Subclasses supply arrays
        /// of bodies and image URLs, and each Body read or FailedAdUrl call draws one at random, so
        /// two reads of the same ad can disagree.
        /// </summary>
        public abstract class RotatingFailedNativeAdInfo : FailedNativeAdInfo
        {
            protected abstract string[] GetBodies();
            public abstract string[] GetImageUrls();
            public override string Body
            {
                get => GetBodies().PickRandom();
                // Assignments are discarded, so Body always comes from GetBodies.
                set { }
            }
        }

        /// <summary>
        /// Plain ad with one fixed body; its image URL is built from its title rather than passed
        /// in.
        /// </summary>
        public class PsudoAd : FailedNativeAdInfo
        {
            public PsudoAd(string url, string title, string body)
            {
                TargetUrl = url;
                Headline = title;
                Body = body;

                // Lowercases the title and turns spaces into hyphens, e.g. "Jump into Ireland"
                // becomes jump-into-ireland.jpg. Other characters, such as apostrophes, are kept
                // as they are.
                ImageUrl = $"https://cdn.example/images/dummy-ads/{title.ToLower().Replace(" ", "-")}.jpg";
            }

            /// <summary>
            /// Downloads the image and returns this same instance when content came back. An empty
            /// download throws, and any download error reaches the caller unchanged, so a failed
            /// check surfaces as a faulted task.
            /// </summary>
            public async Task<PsudoAd> Verify()
            {
                try
                {
                    if ((await Device.Network.Download(ImageUrl.AsUri())).Length == 0)
                        throw new Exception();
                    return this;
                }
                catch (Exception)
                {
                    throw;
                }
            }

            /// <summary>
            /// Each enumeration builds new PsudoAd objects. The static pool enumerates it only
            /// once, at initialization, so the pool's instances stay fixed for the run.
            /// </summary>
            public static IEnumerable<PsudoAd> All()
            {
                yield return new PsudoAd("https://www.visitbritain.com/gb/en", "VisitBritain", "Visit Stonehenge and experience the wonder of one of the most prehistoric monuments in the world.");
                yield return new PsudoAd("https://www.ireland.com/en-us/", "Jump into Ireland", "Explore the Wild Atlantic Way where Ireland meets the Atlantic ocean, and magic is made.");
                yield return new PsudoAd("https://www.visittheusa.co.uk/", "Discover America", "Enter a wonderland of fog and fabulousness, a bridge between cultures. So long, inhibitions; hello, San Francisco!");
                yield return new PsudoAd("https://caen-keepexploring.canada.travel/canada-nice", "Destination Canada", "Delight in the spectacle of Niagara Falls; feel the force of the current and hypnotic mist.");
                yield return new PsudoAd("https://www.discovernewzealand.com/", "Discover New Zealand", "Feel the magic of the iconic Hobbit land");
                yield return new PsudoAd("https://www.australia.com/en-gb", "Australia", "Visit Sydney’s world-famous beach suburb Bondi Beach");
                yield return new PsudoAd("https://www.visitscotland.com/", "Scotland", "Explore the dramatic history within the sprawling countryside of Scotland");
                yield return new PsudoAd("https://www.visitwales.com/", "Wales", "Explore the dramatic coastline of Wales");
                yield return new PsudoAd("https://www.southafrica.net/uk/en/", "South Africa", "From city life to adventure, wildlife to culture, breathtaking scenery to sun-soaked coasts – discover South Africa");
                yield return new PsudoAd("https://discovernorthernireland.com/", "Northern Ireland", "Explore Northern Ireland’s wild, rugged coastlines that demand awe and adventure.");

                // Uni
                yield return new PsudoAd("https://www.ox.ac.uk/", "University of Oxford", "The University of Oxford is the oldest university in the English-speaking world.");
                yield return new PsudoAd("https://www.cam.ac.uk/", "University of Cambridge", "The University of Cambridge is the second-oldest university in the English-speaking world");
                yield return new PsudoAd("https://www.ed.ac.uk/", "Uni of Edinburgh", "With our rich history, noted alumni and distinguished scholars, the University of Edinburgh has much to be proud of in our many centuries as a world-renowned university.");
                yield return new PsudoAd("https://www.gre.ac.uk/", "Uni of Greenwich", "University of Greenwich’s historic campuses in London and Kent offer first-class facilities, inspiring teaching and a friendly, diverse community.");
                yield return new PsudoAd("https://www.gla.ac.uk/", "Uni of Glasgow", "The University of Glasgow has been changing the world for more than 560 years");
                yield return new PsudoAd("https://www.manchester.ac.uk/", "Uni of Manchester", "Study for a degree from The University of Manchester and gain a passport to a successful life and career.");
                yield return new PsudoAd("https://www.liverpool.ac.uk/", "Uni of Liverpool", "For advancement of learning and ennoblement of life");
                yield return new PsudoAd("https://www.bristol.ac.uk/", "Uni of Bristol", "Bristol is one of the most popular and successful universities in the UK, ranked in the world's top 60 in the QS World University Rankings 2021.");
                yield return new PsudoAd("https://www.cardiff.ac.uk/", "Cardiff University", "Cardiff University is an ambitious and innovative university with a bold and strategic vision located in a beautiful and thriving capital city.");
                yield return new PsudoAd("https://www.kcl.ac.uk/", "King’s College London", "King’s College London: World-changing ideas. Life-changing impact.");

                // Charity
                yield return new PsudoAd("https://www.shelter.org.uk/", "Shelter", "Shelter helps millions of people every year struggling with bad housing or homelessness through our advice, support and legal services.");
                yield return new PsudoAd("https://www.gosh.org/", "Great Ormond Street", "This extraordinary hospital has always depended on charitable support to give seriously ill children the best chance to fulfil their potential.");
                yield return new PsudoAd("https://www.nspcc.org.uk/", "NSPCC", "Everything we do protects children today and prevents abuse tomorrow, to transform society for every childhood.");
                yield return new PsudoAd("https://www.oxfam.org.uk/", "Oxfam", "Oxfam is a global movement of millions of people who share the belief that, in a world rich in resources, poverty isn't inevitable.");
                yield return new PsudoAd("https://www.stonewall.org.uk/", "Stonewall", "We're here to let all lesbian, gay, bi and trans people, here and abroad, know they're not alone.");
                yield return new PsudoAd("https://www.wateraid.org/uk/", "Water Aid", "Clean water, decent toilets and good hygiene are basic human rights. They should be a normal part of daily life for everyone, everywhere – but they aren't. That's why we're here.");
                yield return new PsudoAd("https://www.samaritans.org/", "Samaritans", "Whatever you're going through, a Samaritan will face it with you. We're here 24 hours a day, 365 days a year.");
                yield return new PsudoAd("https://www.bhf.org.uk/", "British Heart Foundation", "We fund over £100 million of research each year into all heart and circulatory diseases and the things that cause them.");
                yield return new PsudoAd("https://www.guidedogs.org.uk/", "Guide Dogs", "Guide Dogs exists to provide life-changing services to people in the UK who are registered blind, partially sighted or living with sight loss.");
            }
        }

        /// <summary>
        /// Every instance gets the same headline, and no body or target link is set here. The video
        /// address is kept in ImageUrl, which is what FailedAdUrl returns for it, and HasImage
        /// reports false for it.
        /// </summary>
        public class VideoAd : FailedNativeAdInfo
        {
            public VideoAd(string videoUrl)
            {
                Headline = "Go Pro";
                ImageUrl = videoUrl;
            }

            public static IEnumerable<VideoAd> All()
            {
                yield return new VideoAd("https://cdn.example/video/Exam.mp4");
                yield return new VideoAd("https://cdn.example/video/Categories-A.mp4");
                yield return new VideoAd("https://cdn.example/video/Idioms-A.mp4");
                yield return new VideoAd("https://cdn.example/video/Watch-Prep.mp4");
                yield return new VideoAd("https://cdn.example/video/Watch-Prep-B.mp4");
                yield return new VideoAd("https://cdn.example/video/Chrome-Extension-A.mp4");
                yield return new VideoAd("https://cdn.example/video/Exam-B.mp4");
            }
        }

        class UnicefAd : RotatingFailedNativeAdInfo
        {
            public UnicefAd()
            {
                Headline = "UNICEF";
                TargetUrl = "https://www.unicef.org/";
            }

            /// <summary>
            /// Range(1, 5) yields five URLs numbered 1 to 5; a new array is built on each call.
            /// </summary>
            public override string[] GetImageUrls() => Enumerable.Range(1, 5).Select(x => $"https://cdn.example/images/dummy-ads/unicef/{x}.jpg").ToArray();

            /// <summary>
            /// A new array is built on each Body read, and PickRandom chooses one of its four
            /// lines.
            /// </summary>
            protected override string[] GetBodies() => new[]
            {
                "For every child, a fair chance",
                "For every child, good health",
                "For every child, a decent education",
                "For every child, clean water",
            };
        }

        class DoctorsAd : RotatingFailedNativeAdInfo
        {
            public DoctorsAd()
            {
                Headline = "Doctors Without Borders";
                TargetUrl = "https://www.doctorswithoutborders.org/";
            }
            public override string[] GetImageUrls() => Enumerable.Range(1, 5).Select(x => $"https://cdn.example/images/dummy-ads/doctors-without-borders/{x}.jpg").ToArray();

            protected override string[] GetBodies() => new[]
            {
                "Commited to providing the best care possible to every patient",
                "Our independence allows us to go where many others can't or won't",
                "Accountability to our patients, staff, and donors is at the core of our identity",
                "Core principles that drive our work",
            };
        }

        class VisitBritain : RotatingFailedNativeAdInfo
        {
            public VisitBritain()
            {
                Headline = "Visit Britain";
                TargetUrl = "https://www.visitbritain.com/gb/en";
            }

            /// <summary>
            /// Range(1, 4) gives four images, numbered 1 to 4, one fewer than the other rotating
            /// ads.
            /// </summary>
            public override string[] GetImageUrls() => Enumerable.Range(1, 4).Select(x => $"https://cdn.example/images/dummy-ads/visit-britain/{x}.jpg").ToArray();

            protected override string[] GetBodies() => new[]
            {
                "Picture-postcard countryside and a history where myths and legends collide",
                "Millions of people visit Britain from around the world.",
                "Beautiful cities, countryside and coastline studded with gold sand beaches and secret coves",
            };
        }
    }
}
