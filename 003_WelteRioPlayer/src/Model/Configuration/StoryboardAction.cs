/*
 * Names the two commands, start and stop, that apply to a storyboard.
 */
namespace WelteRio.Player.Model.Configuration
{
    public enum StoryboardAction
    {
        Start,
        Stop,
    }
}
