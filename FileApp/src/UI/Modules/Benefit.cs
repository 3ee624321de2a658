/*
 * Holds one benefit's title, description and icon name, and turns the icon name into a relative
 * PNG path under the subscribe images folder.
 */
namespace UI.Modules
{
    public class Benefit
    {
        public string Title { get; set; }
        public string IconName { get; set; }
        public string Description { get; set; }

        public Benefit(string title, string description, string iconName)
        {
            Title = title;
            Description = description;
            IconName = iconName;
        }

        public string GetIconPath()
        {
            return "Images/Subscribe/" + IconName + ".png";
        }
    }
}
