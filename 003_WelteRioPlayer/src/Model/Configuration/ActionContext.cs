namespace WelteRio.Player.Model.Configuration
{
    /// <summary>
    /// What the actions of one event share. It reads and writes through to the event's args, so a
    /// result set by an action reaches whoever raised the event.
    /// </summary>
    public sealed class ActionContext
    {
        private readonly ActionEventArgs _args;

        public ActionContext(ActionEventArgs args)
        {
            _args = args;
        }

        public bool Simulate
        {
            get { return _args.Simulate; }
            set { _args.Simulate = value; }
        }

        public ActionEventResult Result
        {
            get { return _args.Result; }
            set { _args.Result = value; }
        }
    }
}
