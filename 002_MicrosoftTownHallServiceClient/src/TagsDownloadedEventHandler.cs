/*
 * Callback signature for handlers notified when a tag download completes.
 */
using System.Xml.Serialization;
using System.Xml.XPath;

namespace Microsoft.TownHall.ServiceClient
{
    public delegate void TagsDownloadedEventHandler(object sender, TagsDownloadedEventArgs e);
}
