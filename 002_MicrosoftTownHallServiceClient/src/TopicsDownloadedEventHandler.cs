/*
 * Callback signature for handlers notified when topics finish downloading.
 */
namespace Microsoft.TownHall.ServiceClient
{
    public delegate void TopicsDownloadedEventHandler(object sender, TopicsDownloadedEventArgs e);
}
