/*
 * Payload for a completed topic download, carrying the topic list and an update timestamp exactly
 * as passed to the constructor.
 */
using System;

namespace Microsoft.TownHall.ServiceClient
{
    public class TopicsDownloadedEventArgs : EventArgs
    {
        public TopicList Topics { get; set; }
        public DateTime UpdatedDateTime { get; set; }

        public TopicsDownloadedEventArgs(TopicList topics, DateTime updatedDateTime)
        {
            Topics = topics;
            UpdatedDateTime = updatedDateTime;
        }
    }
}
