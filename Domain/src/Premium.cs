/*
 * Maps purchase codes to plan options with a duration label. Known codes are matched exactly
 * against the table; unknown codes get a duration inferred from substrings. Variant picks an
 * available option of a different duration, in table order.
 */
using Olive;
using System;

namespace Domain;

public static class Premium
{
    static readonly Option[] Options = new[]
    {
        new Option("standard_annual_ios","Annual"),
        new Option("standard_annual","Annual"),
        new Option("EssentialAnnual","Annual"),
        new Option("essential_life","Lifetime"),
        new Option("EssentialLife","Lifetime"),
        new Option("annual_pro","Annual"),
        new Option("charity","Charitable Scheme"),
        new Option("pro_annual_2023","Annual"),
        new Option("pro_annual_family_2023","Annual (Family)"),
        new Option("ProAnnual","Annual"),
        new Option("solverio_annually","Annual"),
        new Option("solverio_life","Lifetime"),
        new Option("ProLife","Lifetime"),
        new Option("solverio_monthly","Monthly")
        {
            Available = false
        },
        new Option("solverio_quarterly","Quarterly")
        {
            Available = false
        },
        new Option("essential_monthly_2021","Monthly"),
        new Option("EssentialMonthly","Monthly"),
        new Option("pro_monthly_2021","Monthly"),
        new Option("pro_monthly_2023","Monthly"),
        new Option("pro_monthly_family_2023","Monthly (Family)"),
        new Option("ProMonthly","Monthly"),
    };

    public static Option ByCode(string code)
    {
        // The match is exact and case-sensitive, so "proannual" falls through to inference.
        return Options.FirstOrDefault(x => x.Code == code) ?? BuildOptionFromCode(code);
    }

    static Option BuildOptionFromCode(string code)
    {
        code = code.OrEmpty().ToLower();

        // Substrings are tested in the order annual, life, month. "Pro_Monthly_X" becomes
        // "pro_monthly_x" and maps to Monthly, while a code containing both "annual" and "life"
        // maps to Annual. The stored code stays lowercased.
        var variant = code.Contains("annual") ? "Annual" : code.Contains("life") ? "Lifetime" : code.Contains("month") ? "Monthly" : "Unknown";

        return new Option(code, variant);
    }

    public static Option Variant(this Option option, string variant)
    {
        // Returns null when the option already has the requested duration. Otherwise it returns
        // the first available match: "Annual" gives standard_annual_ios, and "Monthly" skips the
        // unavailable solverio_monthly to give essential_monthly_2021.
        if (option.Duration == variant)
            return null;

        // Null when no available option exists, as for "Quarterly" or "Unknown".
        return Options.FirstOrDefault(opt => opt.Available && opt.Duration == variant);
    }

    public record Option
    {
        public string Duration, Code;
        public bool Available = true;

        public Option(string code, string duration)
        {
            Code = code;
            Duration = duration;
        }

        public override string ToString() => Duration;

        public string Scope()
        {
            // Only "Annual" is renamed (to "Yearly"); unrecognised durations give an empty string.
            return Duration switch
            {
                "Monthly" => "Monthly",
                "Annual" => "Yearly",
                "Quarterly" => "Quarterly",
                "Lifetime" => "Lifetime",
                _ => string.Empty
            };
        }
    }
}
