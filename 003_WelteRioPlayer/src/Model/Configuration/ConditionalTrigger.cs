/*
 * Runs the decorated action only when Condition, evaluated against Arg and the context, holds;
 * otherwise it marks the context result as an inactive action.
 */
namespace WelteRio.Player.Model.Configuration
{
    public sealed class ConditionalTrigger : ActionDecorator
    {
        public Condition Condition
        {
            get;
            set;
        }

        public ConfigObject Arg
        {
            get;
            set;
        }

        internal override void Execute(ActionContext context)
        {
            // With no condition set, nothing runs and the context result is left unchanged.
            if (Condition != null)
            {
                if (Condition.Evaluate(Arg, context))
                    base.Execute(context);
                else
                    context.Result = ActionEventResult.InactiveAction;
            }
        }
    }
}
