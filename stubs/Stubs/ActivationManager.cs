// Stand-in for the licence service, which cannot be had here: it always answers that the licence
// is not valid.
namespace MobileDevice
{
    public static class ActivationManager
    {
        public static bool IsValidLicense
        {
            get { return false; }
        }
    }
}
