namespace WelteRio.Player.Model.Configuration
{
    public sealed class ClickThroughAction : URLReportingAction
    {
        /// <summary>
        /// Opens nothing itself; it only reports ActiveAction so that the caller can handle the
        /// click-through.
        /// </summary>
        internal override void Execute( ActionContext context )
        {
            context.Result = ActionEventResult.ActiveAction;
        }
    }
}
