/*
 * Builds a tree of configuration actions that run against an ActionContext. Every Action adds
 * itself to a static pending list when it is constructed, so ConfigObjects.Init can call Init on
 * it later. ActionsGroup runs its children in list order. ActionDecorator forwards to one optional
 * child. FilteredAction runs its child no more often than its Interval allows.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;
using WelteRio.Player.Platform;

namespace WelteRio.Player.Model.Configuration
{
    public abstract class Action : ConfigObject
    {
        internal abstract bool Init();

        internal abstract void Execute(ActionContext context);

        /// <summary>
        /// Registration happens for every instance, including children nested in groups or
        /// decorators, so nested actions also receive Init directly from ConfigObjects.Init.
        /// </summary>
        protected Action()
        {
            ConfigObjects.RegisterForDeferredInit(this);
        }
    }

    [ContentProperty("Children")]
    public class ActionsGroup : Action
    {
        public ActionsGroup()
        {
            Children = new XamlCollection<Action>();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public XamlCollection<Action> Children { get; private set; }

        internal override bool Init()
        {
            return true;
        }

        internal override void Execute(ActionContext context)
        {
            foreach (var action in Children)
            {
                action.Execute(context);
            }
        }
    }

    [ContentProperty("Child")]
    public abstract class ActionDecorator : Action
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Action Child { get; set; }

        internal override bool Init()
        {
            // A missing child counts as success. Otherwise the child's result is passed on, and
            // false keeps this decorator in the pending list for a later retry.
            return Child == null || Child.Init();
        }

        internal override void Execute(ActionContext context)
        {
            if (Child != null)
                Child.Execute(context);
        }
    }

    public sealed class FilteredAction : ActionDecorator
    {
        [TypeConverter(typeof(DurationConverter))]
        public Duration Interval { get; set; }

        private DateTime _lastExecuted = DateTime.MinValue;

        internal override void Execute(ActionContext context)
        {
            // An Interval with no TimeSpan never throttles. _lastExecuted starts at MinValue, so
            // the first call always passes. Example with a 5 s interval: a run at 0 s skips a call
            // at 3 s and runs one at 5 s.
            if (!Interval.HasTimeSpan || DateTime.Now - _lastExecuted >= Interval.TimeSpan)
            {
                // The timestamp is taken before the child runs, so a child that throws still
                // counts as executed.
                _lastExecuted = DateTime.Now;
                base.Execute(context);
            }
        }
    }

}
