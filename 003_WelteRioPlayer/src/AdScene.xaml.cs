/*
 * Code-behind for a XAML-defined scene that derives from the Ad class.
 */
using System.Windows;
using System.Windows.Controls;


namespace WelteRio.Player
{
    public partial class AdScene : WelteRio.Player.Model.Ad
    {
        public AdScene()
        {
            // Loads the scene's XAML markup; required before its elements exist.
            InitializeComponent();
        }
    }
}
