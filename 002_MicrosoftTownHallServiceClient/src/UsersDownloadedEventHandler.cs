/*
 * Callback signature for handlers notified when a user download completes.
 */
using System.Xml.Serialization;
using System.Xml.XPath;

namespace Microsoft.TownHall.ServiceClient
{
    public delegate void UsersDownloadedEventHandler(object sender, UsersDownloadedEventArgs e);
}
