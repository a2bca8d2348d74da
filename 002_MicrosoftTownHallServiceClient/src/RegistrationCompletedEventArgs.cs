/*
 * Event data that hands RegistrationCompleted handlers the user built from the registration reply.
 */
using System;

namespace Microsoft.TownHall.ServiceClient
{
    public class RegistrationCompletedEventArgs : EventArgs
    {
        public User User { get; set; }
        public RegistrationCompletedEventArgs(User user)
        {
            this.User = user;
        }
    }
}
