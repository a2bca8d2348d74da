/*
 * Callback signatures for a question download completing and for a question post completing.
 */
using System.Xml.Serialization;
using System.Xml.XPath;

namespace Microsoft.TownHall.ServiceClient
{
    public delegate void QuestionsDownloadedEventHandler(object sender, QuestionsDownloadedEventArgs e);
    public delegate void QuestionPostedEventHandler(object sender, QuestionPostedEventArgs e);
}
