/*
 * Carries the outcome of a sign-in attempt to SignInCompleted handlers: whether it succeeded, any
 * error text, and the account parsed from the reply.
 */
using System;

namespace Microsoft.TownHall.ServiceClient
{
    public class SignInCompletedEventArgs : EventArgs
    {
        public bool Succeeded { get; set; }
        public string ErrorMessage { get; set; }

        /// <summary>
        /// The constructor does not set this, so it stays null unless the raiser fills it with an
        /// object initializer, as every raiser in THServiceClient does.
        /// </summary>
        public User UserAccount { get; set; }

        /// <summary>
        /// Initializes a new instance of the SignInCompletedEventArgs class.
        /// </summary>
        /// <param name="succeeded">Whether the sign in attempt succeeded.</param>
        /// <param name="errorMessage">The error message of the sign in attempt, if any.</param>
        public SignInCompletedEventArgs(bool succeeded, string errorMessage)  
        {
            this.Succeeded = succeeded;
            this.ErrorMessage = errorMessage;
        }
    }
}
