/*
 * A plain settings entry: a required title, plus an optional id, description and untyped data
 * payload.
 */
using Zebble.Mvvm;
using VM.Pages;

namespace Intro
{
    public class SettingOption
    {
        public SettingOption(string title) => Title = title;

        public object Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }

        public object Data { get; set; }
    }
}
