/*
 * Exposes a read-only AdState value to the components that need it.
 */
using WelteRio.Player.Model.Configuration;
using WelteRio.Player.Platform.DeepZoom;

namespace WelteRio.Player.Model
{
    internal interface IAdStateProvider
    {
        AdState AdState
        {
            get;
        }
    }
}
