namespace WelteRio.Player.Model.Configuration
{
    /// <summary>
    /// An action that reports to an address. Registered under a key, its URL is set by the init
    /// parameter of that name.
    /// </summary>
    public abstract class URLReportingAction : Action
    {
        public string URL { get; set; }

        internal override bool Init()
        {
            return true;
        }
    }
}
