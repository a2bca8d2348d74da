/*
 * Sets one named public instance property on a target object when the action executes. Before
 * assigning, a string value or string target is passed to Ref.Resolve, and the original string is
 * kept if that returns null. In simulation mode nothing is assigned, but the context result is
 * still set to ActiveAction. Init always succeeds.
 */
using System;
using System.Reflection;
using System.Windows;
using WelteRio.Player.Platform;


namespace WelteRio.Player.Model.Configuration
{
    public sealed class Assign : Action
    {
        private object m_value;
        private object m_target;
        private string m_property;

        public object Value
        {
            get { return m_value; }
            set { m_value = value; }
        }
        public object Target
        {
            get { return m_target; }
            set { m_target = value; }
        }
        public string Property
        {
            get { return m_property; }
            set { m_property = value; }
        }

        internal override Boolean Init()
        {
            return true;
        }

        internal override void Execute(ActionContext context)
        {
            // Without a target or a property name the action returns at once and leaves
            // context.Result unchanged.
            if (Target == null || 
                String.IsNullOrEmpty(Property)) return;

            if (!context.Simulate)
            {
                var value = Value;
                {
                    // The null-coalescing fallback means an unresolvable string is assigned as the
                    // literal text itself.
                    if (value is String) value = Ref.Resolve<object>(value as String) ?? Value;
                    var target = Target;
                    if (target is String) target = Ref.Resolve<object>(target as String) ?? Target;
                    // Only public instance properties are looked up, so static or non-public
                    // properties count as missing.
                    var flags = BindingFlags.SetProperty | BindingFlags.Public | BindingFlags.Instance;
                    var property = target.GetType().GetProperty(Property, flags);
                    // A property that the target does not have is skipped.
                    if (property == null) return;
                    // Conversion only runs when the value's runtime type cannot be assigned
                    // directly; otherwise the object, or null, is set as is.
                    if (value != null && !property.PropertyType.IsAssignableFrom(value.GetType()))
                        value = Convert.ChangeType(value, property.PropertyType, null);
                    property.SetValue(target, value, null);
                }
            }
            // Reached in both real and simulated runs, so a simulated run reports the same result
            // as a real one.
            context.Result = ActionEventResult.ActiveAction;
        }


    }
}
