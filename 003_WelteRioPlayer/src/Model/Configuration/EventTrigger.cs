/*
 * Binds an action to an event on a source object: Init resolves a string Source through Ref,
 * attaches OnEvent to the named event by reflection, and each raised event then runs the action
 * with a new context.
 */
using System;
using System.Windows;
using WelteRio.Player.Platform;

namespace WelteRio.Player.Model.Configuration
{
    public sealed class EventTrigger : ActionDecorator
    {
        public string EventName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets source object
        /// </summary>
        public object Source
        {
            get;
            set;
        }

        internal override bool Init()
        {
            var source = Source is string ? Ref.Resolve<object>(Source as string) : Source;
            if (source == null)
                return false;

            // With no event name, a resolved source still returns true, but nothing is subscribed
            // and Source keeps its unresolved value.
            if (String.IsNullOrEmpty(EventName))
                return true;

            Source = source;

            // event name is defined - so subscribe for corresponding event
            var event_info = source.GetType().GetEvent(EventName);
            // An event name the source type lacks is skipped, and Init still returns true.
            if (event_info != null)
                event_info.AddEventHandler(source, new RoutedEventHandler(OnEvent));

            return true;
        }

        private void OnEvent(object sender, RoutedEventArgs args)
        {
            var evnt = args is ActionEventArgs ? args as ActionEventArgs : new ActionEventArgs();
            Execute(new ActionContext(evnt));
        }
    }
}
