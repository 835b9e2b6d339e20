/*
 * The outcome of Core's donation phrase check: Donated when a phrase matched, otherwise Default.
 */
namespace GalleryCreator
{
    public enum DonatedResult
    {
        Donated,
        Default
    }
}
