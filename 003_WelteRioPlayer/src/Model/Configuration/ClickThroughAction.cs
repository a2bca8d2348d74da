namespace WelteRio.Player.Model.Configuration
{
    public sealed class ClickThroughAction : URLReportingAction
    {
        /// <summary>
        /// Opens the URL in a new browser window, unless simulating, and reports ActiveAction.
        /// </summary>
        internal override void Execute( ActionContext context )
        {
            if ( !context.Simulate && !string.IsNullOrEmpty( URL ) )
                System.Windows.Browser.HtmlPage.Window.Navigate( new System.Uri( URL, System.UriKind.Absolute ), "_blank" );
            context.Result = ActionEventResult.ActiveAction;
        }
    }
}
