/*
 * A XamlCollection of AdItem that adds no behavior of its own.
 */
using WelteRio.Player.Platform;

namespace WelteRio.Player.Model
{
    public class AdItems : XamlCollection<AdItem>
    {
        public AdItems()
        {}
    }
}
