/*
 * Callback signatures raised when registration or sign-in completes, each carrying its own
 * completion arguments.
 */
using System.Xml.Serialization;
using System.Xml.XPath;

namespace Microsoft.TownHall.ServiceClient
{
    public delegate void RegistrationEventHandler(object sender, RegistrationCompletedEventArgs e);
    public delegate void SignInEventHandler(object sender, SignInCompletedEventArgs e);
}
