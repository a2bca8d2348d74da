/*
 * Tells user input from a mouse button apart from mouse wheel input.
 */
namespace WelteRio.Player.View
{
    public enum UserAction
    {
        MouseButton,
        MouseWheel,
    }
}
