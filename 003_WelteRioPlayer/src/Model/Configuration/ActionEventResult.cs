namespace WelteRio.Player.Model.Configuration
{
    /// <summary>
    /// Possible result of the action execution
    /// </summary>
    public enum ActionEventResult
    {
        /// <summary>
        /// Action was not executed due to some internal issue (not satisfied conditions, incorrect actions, etc.)
        /// </summary>
        NoAction,          
        /// <summary>
        /// Action was executed, however it had no effect on actions state 
        /// (E.g. due to internal issue action was interpreted as EnterBravo instead of expected EnterMovie,. but both actions leaves the stuff in Movie space.
        /// Shared resources should not be recapturded/updated in such case.
        /// </summary>
        InactiveAction,   
        /// <summary>
        /// Action was excuted and effected on actual state. Bravura and related changes were captured etc.
        /// </summary>
        ActiveAction,    
    }
}
