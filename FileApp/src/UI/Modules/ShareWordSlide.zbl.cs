/*
 * Builds the store icon path that the markup assigns to StoreImage.
 */
namespace UI.Modules
{
    partial class ShareWordSlide
    {
        static string GetStoreImage()
        {
            var suffix = "";
            return "Images/Icons/storeicons" + suffix + ".png";
        }
    }
}
