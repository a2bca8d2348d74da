/*
 * Maps a Responses XML element to a list of responses, each read from ResponseID and Body elements
 * plus an Originator element named after its property.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Microsoft.TownHall.ServiceClient
{
    [XmlRoot(ElementName="Responses")]
    public class ResponseList : List<Response>
    {
        public ResponseList()
        {
        }
    }

    [XmlRoot(ElementName = "Response")]
    public class Response
    {
        [XmlElement(ElementName = "ResponseID")]
        public long ResponseID { get; set; }
        
        [XmlElement(ElementName = "Body")]
        public string Body { get; set; }

        public Originator Originator { get; set; }
    }
}
