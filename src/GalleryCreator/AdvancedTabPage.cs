/*
 * Names the pages of the advanced tab that a view can be asked to select through SelectTabPage.
 */
namespace GalleryCreator
{
    public enum AdvancedTabPage
    {
        TabHome,
        TabMaster
    }
}
