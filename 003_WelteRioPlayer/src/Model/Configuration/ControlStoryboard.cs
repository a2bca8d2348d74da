/*
 * Starts or stops a configured storyboard when the action executes, and does nothing when no
 * storyboard is set. The Storyboard property names ReferenceConverter<Storyboard> as its type
 * converter. Init always succeeds.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media.Animation;
using WelteRio.Player.Platform;


namespace WelteRio.Player.Model.Configuration
{
    public sealed class ControlStoryboard : Action
    {
        private Storyboard m_storyboard;
        private StoryboardAction m_action;

        [TypeConverter(typeof(ReferenceConverter<Storyboard>))]
        public Storyboard Storyboard
        {
            get { return m_storyboard; }
            set { m_storyboard = value; }
        }

        public StoryboardAction Action
        {
            get { return m_action; }
            set { m_action = value; }
        }


        internal override bool Init()
        {
            return true;
        }

        internal override void Execute(ActionContext context)
        {
            // Unlike Assign, this never checks context.Simulate and never sets context.Result.
            if (Storyboard == null) return;
            switch (Action)
            {
                case StoryboardAction.Start:
                    {
                        Storyboard.Begin();
                        break;
                    }
                case StoryboardAction.Stop:
                    {
                        Storyboard.Stop();
                        break;
                    }
                // Any StoryboardAction value other than Start or Stop throws instead of being
                // ignored.
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

    }
}
