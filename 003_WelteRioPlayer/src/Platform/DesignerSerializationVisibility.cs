/*
 * Enumerates three serialization visibility modes: content, hidden and visible.
 */
namespace WelteRio.Player.Platform
{
    internal enum DesignerSerializationVisibility
    {
        Content,
        Hidden,
        Visible,
    }
}
