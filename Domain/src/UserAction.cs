/*
 * Records one user action as whole seconds since a fixed UTC reference day, plus page, action and
 * object text. Each action serializes as 'seconds~page~action~object', and lists are joined with
 * '|', so Escape replaces both separators inside values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Olive;

namespace Domain
{
    public class UserAction
    {
        /// <summary>
        /// Taking Date drops the time part, so Seconds and Timestamp count from midnight UTC.
        /// </summary>
        public static readonly DateTime BigBang = new DateTime(2022, 1, 1, 1, 1, 1, DateTimeKind.Utc).Date;
        public int Seconds;
        public string Page;
        public string Action;
        public string Object;

        public DateTime Timestamp => BigBang.AddSeconds(Seconds);

        public UserAction(string page, string action, string @object) : this(ThisSecond, page, action, @object)
        {
        }

        public UserAction(int seconds, string page, string action, string @object)
        {
            Seconds = seconds;
            Page = Escape(page);
            Action = Escape(action);
            Object = Escape(@object);
        }

        /// <summary>
        /// The replacement is one-way, so parsed values keep '_' and '#'.
        /// </summary>
        static string Escape(string value) => value.OrEmpty().Replace("~", "_").Replace("|", "#");

        public static int ThisSecond => (int)DateTime.UtcNow.Subtract(BigBang).TotalSeconds;

        public override string ToString() => $"{Seconds}~{Page}~{Action}~{Object}";

        public static UserAction Parse(string line)
        {
            // Lines with fewer than four fields throw inside the try and also give null; extra
            // fields are ignored.
            if (line.IsEmpty() || line == "{NULL}") return null;

            try
            {
                var parts = line.Split('~');
                return new UserAction(
                    seconds: parts[0].FastToInt(),
                    page: parts[1],
                    action: parts[2],
                    @object: parts[3]);
            }
            catch
            {
                return null;
            }
        }

        public static List<UserAction> Deserialize(string all)
        {
            return all.OrEmpty().Split('|')
                .Select(Parse).ExceptNull().ToList();
        }
    }
}
