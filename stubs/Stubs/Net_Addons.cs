// Stand-in for the store and its billing, which are not rebuilt: ShowStore completes no purchase,
// so everything stays unpaid.
namespace MobileDevice
{
    public class Net_Addons
    {
        public static readonly Net_Addons Instance = new Net_Addons();

        public void ShowStore()
        {
        }
    }
}
