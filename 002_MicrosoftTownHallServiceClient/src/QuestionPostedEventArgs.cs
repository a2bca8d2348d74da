/*
 * Event data for QuestionPosted handlers: the question the server returned, null when posting
 * failed, and the UTC time of the report.
 */
using System;

namespace Microsoft.TownHall.ServiceClient
{
    public class QuestionPostedEventArgs : EventArgs
    {
        public Nugget Question {get; set;}
        public DateTime UpdatedDateTime { get; set; }

        public QuestionPostedEventArgs(Nugget question, DateTime updatedDateTime)
        {
            Question = question;
            UpdatedDateTime = updatedDateTime;
        }
    }
}
