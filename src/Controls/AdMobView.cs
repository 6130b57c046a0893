// Stand-in for the ad banner: a plain view. The ad network's renderer belongs to the phone
// platforms and is not rebuilt here, so this view shows nothing.
using Xamarin.Forms;

namespace RangeFinder.Controls
{
    public class AdMobView : View
    {
    }
}
