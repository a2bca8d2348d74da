/*
 * Payload for a completed user download, holding the user list and update timestamp supplied to
 * the constructor.
 */
using System;

namespace Microsoft.TownHall.ServiceClient
{
    public class UsersDownloadedEventArgs : EventArgs
    {
        public UserList Users { get; set; }
        public DateTime UpdatedDateTime { get; set; }

        public UsersDownloadedEventArgs(UserList users, DateTime updatedDateTime)
        {
            Users = users;
            UpdatedDateTime = updatedDateTime;
        }
    }
}
