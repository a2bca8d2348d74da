/*
 * Payload for a completed tag download, carrying the tag list and an update timestamp exactly as
 * passed in.
 */
using System;

namespace Microsoft.TownHall.ServiceClient
{
    public class TagsDownloadedEventArgs : EventArgs
    {
        public TagList Tags { get; set; }
        public DateTime UpdatedDateTime { get; set; }

        public TagsDownloadedEventArgs(TagList tags, DateTime updatedDateTime)
        {
            Tags = tags;
            UpdatedDateTime = updatedDateTime;
        }
    }
}
