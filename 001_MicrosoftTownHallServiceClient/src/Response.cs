/*
 * Maps a Responses XML document to Response records, each with an ID, a body and an originator.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Microsoft.TownHall.ServiceClient
{
  [XmlRoot(ElementName = "Responses")]
  public class ResponseList : List<Response>
  {
  }

  [XmlRoot(ElementName = "Response")]
  public class Response
  {
    [XmlElement(ElementName = "ResponseID")]
    public long ResponseID { get; set; }

    [XmlElement(ElementName = "Body")]
    public string Body { get; set; }

    /// <summary>
    /// Has no XmlElement attribute, so its element name defaults to Originator.
    /// </summary>
    public Originator Originator { get; set; }

  }
}
