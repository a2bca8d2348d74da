/*
 * Payload for a completed question download, holding the nugget list and an update timestamp
 * exactly as passed to the constructor.
 */
using System;

namespace Microsoft.TownHall.ServiceClient
{
    public class QuestionsDownloadedEventArgs : EventArgs
    {        
        public NuggetList Nuggets { get; set; }
        public DateTime UpdatedDateTime { get; set; }

        public QuestionsDownloadedEventArgs(NuggetList nuggets, DateTime updatedDateTime)
        {
            Nuggets = nuggets;
            UpdatedDateTime = updatedDateTime;
        }
    }
}
