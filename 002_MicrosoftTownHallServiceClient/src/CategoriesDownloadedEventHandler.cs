/*
 * Callback signature for handlers notified when categories finish downloading.
 */
namespace Microsoft.TownHall.ServiceClient
{
    public delegate void CategoriesDownloadedEventHandler(object sender, CategoriesDownloadedEventArgs e);
}
