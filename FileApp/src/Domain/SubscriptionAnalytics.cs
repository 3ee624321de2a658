/*
 * Compares ad spend with sales per country. GetSales counts the embedded sales list by lowercased
 * country code. Calculate sums the cost column of every CSV in the AdSpend folder per country
 * name, resolves each name to a Country, then divides spend by that country's sales count. Both
 * stages throw if any code or name fails to resolve to a Country, so the lookup tables must cover
 * every entry. The folder is created empty if absent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zebble;

namespace Domain
{
    public static class SubscriptionAnalytics
    {
        /// <summary>
        /// Builds a sales count per country from a fixed list in which each pipe-separated code is
        /// one sale, so repeats add up.
        /// </summary>
        static Dictionary<string, int> GetSales()
        {
            const string salesCountries = @"US|DE|IN|CA|HK|UY|GB|AR|NO|RU|KR|FR|IT|US|HK|CA|GR|BD|US|US|NL|PL|RU|SE|AU|TH|FI|ES|UA|VN|GT|KR|SA|FR|OM|OM|IL|TR|TR|SA|SA|NL|ES|ES|ID|CZ|FR|TR|IN|SA|US|IN|SA|UA|HU|ES|GB|GB|DE|TR|AT|BG|VN|CA|US|US|ID|DE|JO|CH|GB|AE|TR|ES|DE|VN|KR|SA|SA|DE|VN|TW|IL|CA|AU|SA|IQ|AU|KR|SG|NO|LV|IL|HK|TH|SA|AE|HK|GB|GB|ES|US|GB|SG|IN|MX|JP|BH|MA|RU|TR|US|SK|BR|SA|PL|PL|IN|SA|ZA|VN|VN|HU|SA|JP|SA|SA|SA|SA|CA|KR|TR|IN|RU|AE|HK|GB|SA|EG|EG|DE|SA|US|ES|SA|SA|AE|GB|IN|KR|IN|IN|HK|US|SA|CA|RU|UA|ES|ES|AT|IN|BR|ID|TR|GB|UA|SA|RO|US|VN|IN|TZ|VN|SA|AZ|CA|KW|KW|IN|TR|US|US|CA|AT|RU|FI|DE|CY|US|GR|MY|KR|AE|GB|GB|FR|US|GB|CA|FR|US|SA|AU|AE|US|IN|IT|BR|SA|US|EG|EG|PL|SA|DE|US|DE|US|GB|DK|SA|RO|AU|KR|US|US|US|US|JP|HK|VN|NL|NL|SA|US|IE|US|US|VN|OM|AT|IN|TW|BD|LK|KR|SA|US|US|US|US|CH|MX|SA|DE|IN|OM|GB|AE|BR|GB|AU|IN|TW|ES|JP|KZ|NL|AU|FI|IN|VN|VN|AL|FR|UA|IN|PL|TH|SA|SA|KR|HK|US|AE|CH|GB|ES|NL|CA|TR|LK|IN|CH|HK|HK|TR|PH|IN|CZ|TR|CH|GR|IN|SI|SA|OM|BD|HU|US|IN|TR|KW|PK|PK|NL|GT|TR|IL|LB|MA|DE|OM|CZ|RO|IN|FR|RU|EG|AT|US|US|IN|EG|JO|HU|TR|IN|DE|CO|CA|TH|IL|GR|RS|IN|IN|KZ|CZ|CZ|ID|US|IT|KR|SK|CA|UA|PE|CA|JO|CA|FR|EE|FR|DO|US|CA|US|TR|SE|SE|IN|DE|RU|EG|PL|CM|FR|KH|UA|IN|US|IL|UA|LT|US|GR|US|GB|GB|VN|IN|BO|CH|TR|US|CA|GB|LB|GB|TR|IN|VN|JP|MY|IT|ES|IN|IN|KE|US|SA|US|GB|KR|IN|IQ|IN|IN|ES|SA|IQ|UA|IN|IN|AU|ES|ID|ID|TR|IT|CZ|US|BH|BA|SG|SG|TR|HK|BR|US|AW|AW|BD|GB|BG|GB|DE|IN|IN|TR|TW|AE|CA|RU|GH|DE|MA|SA|SA|GB|UA|FR|CO|NL|RU|SE|VN|BG|UA|BR|NG|GB|US|UA|MK|PK|CA|US|US|PL|BG|NG|SA|UA|UZ|IN|BD|AE|US|MX|BR|GB|GB|IN|HU|GB|EG|GB|US|RU|IQ|DE|JP|IN|SA|GB|GB|US|QA|TR|TR|AT|AT|PL|GB|CA|US|GB|SA|MY|PH|VN|TR|IN|TZ|US|MX|TR|CZ|TR|IN|GB|SA|SA|UZ|GB|MZ|IN|RU|ES|ID|SA|BR|US|UA|MZ|UA|GB|SA|GB|IN|AU|UA|GE|GE|GE|US|SA|NZ|PL|US|TR|NL|JO|HU|BY|DE|TR|GB|TR|SA|SA|MY|GB|FR|IN|TR|TR|US|CL|IN|IT|FI|UA|GB|TH|HK|TH|US|GB|FR|IT|KR|PL|CA|FR|FR|FR|VN|IL|KZ|AZ|MY|IN|TR|BR|CY|AZ|IN|US|AU|US|BG|TR|TR|TR|PL|TR|DE|CA|US|IN|TR|RU|PK|BD|TR|HU|US|US|IT|IN|US|US|FR|CA|CA|US|US|GH|IN|IN|DE|SA|KR|SE|DE|US|GH|SA|SA|JP|TR|CR|MY|JO|CO|GB|SA|TR|SA|US|FR|KR|CA|CO|TR|DE|US|VN|VN|US|BR|US|DK|IN|US|IN|CZ|KR|DK|RU|GB|IN|TH|TH|BR|JP|AU|HU|US|US|SA|CA|AG|ID|IN|US|EG|AU|DK|RU|US|TR|GB|GB|GB|CZ|FI|FR|CH|CA|TR|MY|TH|CA|HK|US|CA|CA|FR|SV|SV|US|RU|KR|SA|VN|CA|CH|US|KR|US|ID|ID|US|KR|AE|US|FR|FR|FI|US|TH|MX|US|ES|ES|BR|IN|EC|US|JP|HU|PL|PL|IN|ES|ES|US|KW|IN|GB|IN|KW|CR|CA|GB|ES|CO|GB|AL|KR|TW|GB|PT|IN|AU|SA|CA|CA|IN|CA|GB|TR|CA|GB|US|HU|IN|IN|NL|EG|IN|PK|SA|EG|CA|US|IN|IN|US|AU|SA|AU|CA|CA|JP|KH|CA|RO|IT|UA|HU|SA|US|US|US|HK|MY|VN|IT|GB|GB|IN|US|CA|RO|ES|LT|RU|RU|FR|TR|PL|TR|RO|US|GB|GB|GB|US|UA|US|KR|JP|CA|QA|SA|AZ|US|NL|CZ|LT|CA|IN|IE|MT|MT|QA|DE|MD|RU|IT|CO|SE|TR|DK|IN|NG|IN|DE|TR|AU|SK|ES|BR|BR|TR|GB|TR|SK|TR|DE|IN|UA|ID|KE|IN|GR|CA|SK|PL|CL|TR|TR|DZ|EG|TH|OM|EG|CZ|DE|MX|TR|MX|JP|VN|MX|US|US|US|GR|TR|IN|EG|KR|FR|AE|IN|SK|SA|AO|TH|GB|TR|TR|EG|IN|UA|US|BG|AT|DE|LB|HU|AE|FR|UA|MY|UA|AU|PL|PL|SA|RO|SG|TR|RU|TH|IQ|IE|IN|IQ|EG|TR|FR|HK|DE|FI|BH|AE|FI|FI|CA|HK|TR|IL|US|MA|IN|FR|IN|TH|TR|IN|HK|QA|SG|TR|BR|US|LK|LK|JP|DE|CZ|BR|FR|MA|DE|CA|PL|TW|RU|OM|IN|AE|KZ|KZ|ID|NL|US|MY|IN|HR|HK|IN|KR|TZ|IN|OM|SA|GB|DE|IQ|GB|KW|KW|AE|ES|MA|UA|US|TR|CZ|CH|KH|MY|JO|FR|LT|US|DE|US|BE|BE|SA|PL|FR|IT|LB|FR|KZ|EE|AT|GB|SA|HK|US|FR|US|IN|IN|IN|DE|SA|UA|TR|ES|RO|MO|TR|DE|VN|VN|ID|PL|SA|US|HK|IN|GE|NO|PL|UA|TW|SG|FR|NL|GB|MX|CL|TR|KW|KW|CZ|DE|DZ|KH|CA|JP|FR|PL|TR|DE|FR|ES|US|IN|US|IN|CY|AU|AU|IN|TH|BG|FR|HK|UA|SA|AE|AT|DE|GB|CH|US|US|BR|GB|TR|TW|US|US|TR|RU|ES|OM|BD|RU|IN|AU|SA|UA|SA|IN|US|DE|RU|BR|SE|SA|TR|ID|ID|KR|IN|CA|DE|SA|FR|UA|GB|GB|GT|GB|GB|GB|GB|GB|GB|IN|FI|FI|US|CZ|DE|JP|HK|TH|CZ|SK|HU|DE|IN|SK|AU|BY|SA|FR|IN|SA|SA|SA|DE|LK|SA|IN|FI|ID|IN|DE|RU|RU|RU|AT|IE|AE|US|EG|CZ|DE|US|US|DE|SA|US|GB|UA|TH|KR|VN|ID|SA|IN|TR|RO|US|ES|ES|ES|RU|HU|KR|TW|PL|SA|SG|RU|TW|RU|IN|HK|UA|TR|GB|GB|TH|US|US|MX|AE|RU|CZ|TR|BG|TH|US|HU|DE|IN|SA|US|IT|EC|SA|DE|DE|IN|HK|OM|TR|FI|ID|SA|SA|RU|IN|DE|SA|HK|KR|CA|RU|AE|TR|RU|RU|AZ|UA|UA|EG|CZ|RU|KH|GB|HR|AU|TR|RU|TR|EG|IT|SA|IT|TR|IN|KH|JP|US|US|US|NL|SN|FR|AM|GB|IN|RU|OM|US|US|NL|US|RU|UA|GB|BH|CA|KW|IN|SA|US|HU|US|IN|IN|SA|JP|QA|MX|SA|GB|ES|US|TR|US|LT|LT|ES|ES|ES|ES|KR|TR|GB|GB|GB|GB|GB|GB|US|NZ|CH|GB|FI|SA|GB|RU|RU|SA|CO|RU|RU|TR|KR|HU|SK|GB|UA|SK|TH|AM|VE|FR|FR|IN|UA|MY|IT|TR|TR|SA|IN|AR|EG|HU|US|TR|BA|BD|BD|TH|TR|BY|TR|IL|UA|AM|AM|AM";
            // Codes are lowercased before grouping, so every key is lowercase; for example
            // "US|DE|US" yields us=2 and de=1, and lookups must use lowercase codes to match.
            var purchasesByCountry = salesCountries.ToLower().Split('|').GroupBy(v => v).OrderByDescending(v => v.Count())
                .ToDictionary(v => v.Key, v => v.Count());

            // Every code must map to a known Country; unresolved ones are joined with pipes and
            // reported together in one exception.
            var allMissing = purchasesByCountry.Where(v => Country.ByIso(v.Key) == null).Select(v => v.Key).ToString("|");
            if (allMissing.HasValue())
                throw new Exception("Missing ISO: " + allMissing);

            return purchasesByCountry;
        }

        public static void Calculate()
        {
            var purchasesByCountry = GetSales();
            // Each file's lines are trimmed and the first three skipped. Commas become tabs and
            // quotes are removed before splitting, so the first field is read as the country name
            // and the last as the cost. Costs are summed per name across all files, and countries
            // whose total is 10 or less are dropped; for example 6 and 7 in two files give 13,
            // which is kept.
            var result = Device.IO.Directory("AdSpend").EnsureExists().GetFiles("*.csv")
                .SelectMany(v => v.ReadAllText().ToLines().Trim().Skip(3)).Select(line => line.Replace(',', '\t').Remove("\"").Split('\t'))
                .Select(parts => new { Country = parts[0].ToString(), Cost = parts.Last().To<double>() }).ToArray()
                .GroupBy(v => v.Country).Select(x => new { CountryName = x.Key, Country = Country.ByName(x.Key), Spend = x.Sum(h => h.Cost) })
                .Where(v => v.Spend > 10).ToArray();

            // Any name that Country.ByName cannot resolve stops the run, and the exception lists
            // those names one per line.
            var missing = result.Where(v => v.Country == null).Select(x => x.CountryName).ToLinesString();
            if (missing.HasValue())
                throw new Exception("Missing: " + missing);

            // Sales are looked up by the country's ISO code, and a missing entry gives the
            // default. Cost per sale is spend over sales rounded to two places, or 0 when sales
            // are 0 so nothing is divided by zero; 125 spend and 4 sales gives 31.25. Rows sort
            // with the costliest per sale first.
            var data = result.Select(v => new { v.Country, Spend = v.Spend, Sales = purchasesByCountry.GetOrDefault(v.Country.Iso) })
              .Select(v => new { v.Country, v.Spend, v.Sales, CostPerSales = Math.Round(v.Sales == 0 ? 0 : (v.Spend / v.Sales), 2) }).OrderByDescending(v => v.CostPerSales).ToArray();

            // Each row holds ISO, name, sales, spend and cost per sale, comma-separated with one
            // row per line, and the header added next names the same five columns.
            var text = data.Select(v => v.Country.Iso + "," + v.Country.Text + "," + v.Sales + "," + v.Spend + ", " + v.CostPerSales).ToLinesString();

            text = "ISO, Country, Sales, Spend, CostPerSale\n" + text;

            var buyerIsos = data.Select(d => d.Country.Iso.ToLower()).ToArray();
            purchasesByCountry.Where(v => buyerIsos.Lacks(v.Key)).Select(v => v.Key + "|" + v.Value).ToLinesString();
        }
    }
}
