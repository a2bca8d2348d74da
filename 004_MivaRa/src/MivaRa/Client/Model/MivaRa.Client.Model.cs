/*
 * Defines the data shapes that the client reads and writes: image metadata, assets and collections
 * of them, nudge results, annotations, crater circles, users and a project type. Each class only
 * holds values, and its setters store them unchanged. The classes in MivaRa.Client.Model carry
 * both XmlSerializer attributes, which give snake_case element names, and DataContract attributes,
 * which give the property names, so one object can go through either serializer under different
 * names. Asset nests a Metadata, AssetCollection holds Assets, and AssetArray carries an
 * AssetCollection on the data-contract path only. User's date values reach XML only through string
 * bridge properties.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace MivaRa.Client.Model {
/// <summary>
/// The root and every element of Metadata use the MivaRaMVC.Models data contract namespace.
/// Asset.Metadata declares the same namespace, so a metadata element nested in an asset still
/// binds. Change the namespace in every place together, or elements will silently read as defaults.
/// </summary>
[System.Xml.Serialization.XmlRootAttribute(IsNullable=false, ElementName="metadata", Namespace="http://schemas.datacontract.org/2004/07/MivaRaMVC.Models")]
[System.Runtime.Serialization.DataContractAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Metadata : AbstractMivaRaObject
    {
        
        /// <summary>
        /// These classes rely on the implicit public parameterless constructor, which XmlSerializer
        /// needs. Declaring a constructor with parameters, and no parameterless one, would stop
        /// XmlSerializer from building the type. With no DataMember Order set,
        /// DataContractSerializer writes and expects the members of each class in alphabetical
        /// order.
        /// </summary>
        private string descriptionField;
        
        private string imageIdField;
        
        /// <summary>
        /// Int and double fields default to 0, so an element missing from the XML reads the same as
        /// an element that holds 0.
        /// </summary>
        private int instrumentIdField;
        
        /// <summary>
        /// The six latitude and longitude fields are never checked against each other. A document
        /// whose minimum exceeds its maximum is stored as given.
        /// </summary>
        private double latitudeCenterField;
        
        private double latitudeMaxField;
        
        private double latitudeMinField;
        
        private double longitudeCenterField;
        
        private double longitudeMaxField;
        
        private double longitudeMinField;
        
        private double mapResolutionField;
        
        private int maxTileXField;
        
        private int maxTileYField;
        
        private int regionIdField;
        
        private int xField;
        
        private int yField;
        
        /// <summary>
        /// The XML element is "description", while the data contract member is named after the
        /// property, "Description". Renaming the property changes only the data-contract name;
        /// changing ElementName changes only the XML name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="description", Namespace="http://schemas.datacontract.org/2004/07/MivaRaMVC.Models")]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
        
        /// <summary>
        /// The image id is a string, so a missing element leaves it null rather than empty.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="image_id", Namespace="http://schemas.datacontract.org/2004/07/MivaRaMVC.Models")]
        public string ImageId
        {
            get
            {
                return this.imageIdField;
            }
            set
            {
                this.imageIdField = value;
            }
        }
        
        /// <summary>
        /// This is an int here, but the matching member of the orbiter image item is a byte.
        /// Copying this value there needs an explicit cast, and in an unchecked context 300 becomes
        /// 44 (300 − 256).
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="instrument_id", Namespace="http://schemas.datacontract.org/2004/07/MivaRaMVC.Models")]
        public int InstrumentId
        {
            get
            {
                return this.instrumentIdField;
            }
            set
            {
                this.instrumentIdField = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer parses and writes doubles culture-invariantly through XmlConvert, so
        /// "12.5" reads as 12.5 whatever the machine's locale, while "12,5" fails to parse.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="latitude_center", Namespace="http://schemas.datacontract.org/2004/07/MivaRaMVC.Models")]
        public double LatitudeCenter
        {
            get
            {
                return this.latitudeCenterField;
            }
            set
            {
                this.latitudeCenterField = value;
            }
        }
        
        /// <summary>
        /// The maximum is a separate element. It is not derived from the centre and the minimum, so
        /// all three must be sent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="latitude_max", Namespace="http://schemas.datacontract.org/2004/07/MivaRaMVC.Models")]
        public double LatitudeMax
        {
            get
            {
                return this.latitudeMaxField;
            }
            set
            {
                this.latitudeMaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="latitude_min", Namespace="http://schemas.datacontract.org/2004/07/MivaRaMVC.Models")]
        public double LatitudeMin
        {
            get
            {
                return this.latitudeMinField;
            }
            set
            {
                this.latitudeMinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="longitude_center", Namespace="http://schemas.datacontract.org/2004/07/MivaRaMVC.Models")]
        public double LongitudeCenter
        {
            get
            {
                return this.longitudeCenterField;
            }
            set
            {
                this.longitudeCenterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="longitude_max", Namespace="http://schemas.datacontract.org/2004/07/MivaRaMVC.Models")]
        public double LongitudeMax
        {
            get
            {
                return this.longitudeMaxField;
            }
            set
            {
                this.longitudeMaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="longitude_min", Namespace="http://schemas.datacontract.org/2004/07/MivaRaMVC.Models")]
        public double LongitudeMin
        {
            get
            {
                return this.longitudeMinField;
            }
            set
            {
                this.longitudeMinField = value;
            }
        }
        
        /// <summary>
        /// The resolution is stored as a plain double with no unit conversion or range check.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="map_resolution", Namespace="http://schemas.datacontract.org/2004/07/MivaRaMVC.Models")]
        public double MapResolution
        {
            get
            {
                return this.mapResolutionField;
            }
            set
            {
                this.mapResolutionField = value;
            }
        }
        
        /// <summary>
        /// The tile maxima are independent ints. Nothing here relates them to X and Y or to the
        /// coordinate bounds.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="max_tile_x", Namespace="http://schemas.datacontract.org/2004/07/MivaRaMVC.Models")]
        public int MaxTileX
        {
            get
            {
                return this.maxTileXField;
            }
            set
            {
                this.maxTileXField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="max_tile_y", Namespace="http://schemas.datacontract.org/2004/07/MivaRaMVC.Models")]
        public int MaxTileY
        {
            get
            {
                return this.maxTileYField;
            }
            set
            {
                this.maxTileYField = value;
            }
        }

        /// <summary>
        /// The element name is "region_id". As with every Metadata element, its namespace must
        /// match the root's namespace or the value reads as 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="region_id", Namespace="http://schemas.datacontract.org/2004/07/MivaRaMVC.Models")]
        public int RegionId {
            get {
                return this.regionIdField;
            }
            set {
                this.regionIdField = value;
            }
        }
        
        /// <summary>
        /// Single-letter element names "x" and "y" must match exactly, because XML element names
        /// are case-sensitive.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="x", Namespace="http://schemas.datacontract.org/2004/07/MivaRaMVC.Models")]
        public int X
        {
            get
            {
                return this.xField;
            }
            set
            {
                this.xField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="y", Namespace="http://schemas.datacontract.org/2004/07/MivaRaMVC.Models")]
        public int Y
        {
            get
            {
                return this.yField;
            }
            set
            {
                this.yField = value;
            }
        }
    }

    /// <summary>
    /// An asset root sits in the empty namespace, unlike Metadata. Only the metadata child switches
    /// namespace, through the attribute on the Metadata property below.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(IsNullable = false, ElementName = "asset", Namespace = "")]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Asset : AbstractMivaRaObject {
        
        /// <summary>
        /// The asset id is a string, while Annotation and User use int ids, so values from
        /// different types cannot be compared directly.
        /// </summary>
        private string idField;
        
        /// <summary>
        /// The project id is an int, so a missing project_id element reads as 0.
        /// </summary>
        private int projectIdField;
        
        private string locationField;
        
        private string externalRefField;
        
        private Metadata metadataField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElement(ElementName="id")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElement(ElementName="project_id")]
        public int ProjectId {
            get {
                return this.projectIdField;
            }
            set {
                this.projectIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElement(ElementName="location")]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElement(ElementName="external_ref")]
        public string ExternalRef {
            get {
                return this.externalRefField;
            }
            set {
                this.externalRefField = value;
            }
        }
        
        /// <summary>
        /// The namespace here must stay equal to the one on Metadata's own elements, so that the
        /// nested element and its children bind together. An asset without a metadata element
        /// leaves this null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElement(ElementName="metadata", Namespace="http://schemas.datacontract.org/2004/07/MivaRaMVC.Models")]
        public Metadata Metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
            }
        }
    }

    /// <summary>
    /// Holds the result of a nudge: whether it passed, the original bounds, the zoom it was shown
    /// at and the offsets applied. All of these are plain stored values, with no calculation
    /// between them.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(IsNullable = false, ElementName = "nudge_info", Namespace = "")]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class NudgeInfo : AbstractMivaRaObject {
        
        private bool passedField;
        
        private double originalMinLatField;
        
        private double originalMinLongField;
        
        private double originalMaxLatField;
        
        private double originalMaxLongField;
        
        private double displayedAtZoomField;
        
        private double nudgedXOffsetField;
        
        private double nudgedYOffsetField;
        
        /// <summary>
        /// XmlSerializer reads xs:boolean text, so "true", "false", "1" and "0" are accepted, while
        /// "True" or "yes" fail to deserialize.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElement(ElementName="passed")]
        public bool Passed {
            get {
                return this.passedField;
            }
            set {
                this.passedField = value;
            }
        }
        
        /// <summary>
        /// The four original_* elements keep the bounds as sent. Nothing here applies the nudged
        /// offsets to them, so adjusted bounds must be computed by the caller.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElement(ElementName="original_min_lat")]
        public double OriginalMinLat {
            get {
                return this.originalMinLatField;
            }
            set {
                this.originalMinLatField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElement(ElementName="original_min_long")]
        public double OriginalMinLong {
            get {
                return this.originalMinLongField;
            }
            set {
                this.originalMinLongField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElement(ElementName="original_max_lat")]
        public double OriginalMaxLat {
            get {
                return this.originalMaxLatField;
            }
            set {
                this.originalMaxLatField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElement(ElementName="original_max_long")]
        public double OriginalMaxLong {
            get {
                return this.originalMaxLongField;
            }
            set {
                this.originalMaxLongField = value;
            }
        }
        
        /// <summary>
        /// The zoom is a double, so fractional zoom values survive the round trip.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElement(ElementName="displayed_at_zoom")]
        public double DisplayedAtZoom {
            get {
                return this.displayedAtZoomField;
            }
            set {
                this.displayedAtZoomField = value;
            }
        }
        
        /// <summary>
        /// The two offsets are separate doubles. A missing element reads as 0, which is
        /// indistinguishable from no offset.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElement(ElementName="nudged_x_offset")]
        public double NudgedXOffset {
            get {
                return this.nudgedXOffsetField;
            }
            set {
                this.nudgedXOffsetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElement(ElementName="nudged_y_offset")]
        public double NudgedYOffset {
            get {
                return this.nudgedYOffsetField;
            }
            set {
                this.nudgedYOffsetField = value;
            }
        }
    }
}

namespace Microsoft.Dallas.Services {
    /// <summary>
    /// Carries only data-contract attributes, and unlike the other model classes it does not derive
    /// from AbstractMivaRaObject. XmlSerializer therefore uses the property names as element names,
    /// and the data contract namespace comes by default from this CLR namespace. It repeats
    /// Metadata's members except X and Y, with narrower types for two ids.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class OrbiterImageMetadataItem {
        
        /// <summary>
        /// A byte holds 0 to 255, so instrument and region ids above 255 cannot be represented
        /// here, and a received value outside that range fails deserialization.
        /// </summary>
        private byte InstrumentIdField;
        
        private byte RegionIdField;
        
        private string ImageIdField;
        
        private double MapResolutionField;
        
        private double LongitudeMinField;
        
        private double LongitudeCenterField;
        
        private double LongitudeMaxField;
        
        private double LatitudeMinField;
        
        private double LatitudeCenterField;
        
        private double LatitudeMaxField;
        
        private string DescriptionField;
        
        private int MaxTileXField;
        
        private int MaxTileYField;

        /// <summary>
        /// The byte type makes values from Metadata's int InstrumentId need an explicit cast when
        /// copied in, so check the range before converting.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte InstrumentId {
            get {
                return this.InstrumentIdField;
            }
            set {
                this.InstrumentIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte RegionId {
            get {
                return this.RegionIdField;
            }
            set {
                this.RegionIdField = value;
            }
        }
        
        /// <summary>
        /// The backing fields are capitalized, but the wire names come from the properties carrying
        /// DataMember, so renaming a field does not change the contract.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImageId {
            get {
                return this.ImageIdField;
            }
            set {
                this.ImageIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MapResolution {
            get {
                return this.MapResolutionField;
            }
            set {
                this.MapResolutionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double LongitudeMin {
            get {
                return this.LongitudeMinField;
            }
            set {
                this.LongitudeMinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double LongitudeCenter {
            get {
                return this.LongitudeCenterField;
            }
            set {
                this.LongitudeCenterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double LongitudeMax {
            get {
                return this.LongitudeMaxField;
            }
            set {
                this.LongitudeMaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double LatitudeMin {
            get {
                return this.LatitudeMinField;
            }
            set {
                this.LatitudeMinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double LatitudeCenter {
            get {
                return this.LatitudeCenterField;
            }
            set {
                this.LatitudeCenterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double LatitudeMax {
            get {
                return this.LatitudeMaxField;
            }
            set {
                this.LatitudeMaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <summary>
        /// The tile maxima are ints, as in Metadata, so they copy across without a cast.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxTileX {
            get {
                return this.MaxTileXField;
            }
            set {
                this.MaxTileXField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxTileY {
            get {
                return this.MaxTileYField;
            }
            set {
                this.MaxTileYField = value;
            }
        }
    }
}

namespace MivaRa.Client.Model {

/// <summary>
/// An annotation root sits in the empty namespace, and its elements take the names given on each
/// property.
/// </summary>
[System.Xml.Serialization.XmlRootAttribute(IsNullable = false, ElementName = "annotation", Namespace = "")]
[System.Runtime.Serialization.DataContractAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Annotation : AbstractMivaRaObject
    {
        
        /// <summary>
        /// The annotation id is an int, whereas Asset uses a string id.
        /// </summary>
        private int idField;
        
        private int answerIdField;
        
        private int userIdField;
        
        private int taskIdField;
        
        private string valueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="id")]
        public int Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
        
        /// <summary>
        /// This element name uses a hyphen, "answer-id", where the other elements in this document
        /// use underscores. The XML must use the hyphenated form, or the value stays 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="answer-id")]
        public int AnswerId
        {
            get
            {
                return this.answerIdField;
            }
            set
            {
                this.answerIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="user_id")]
        public int UserId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="task_id")]
        public int TaskId
        {
            get
            {
                return this.taskIdField;
            }
            set
            {
                this.taskIdField = value;
            }
        }

        /// <summary>
        /// The annotation value is free text stored as a string. Nothing here parses it or limits
        /// its length.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="value")]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// Describes a circle by a centre offset and a diameter. The radius is not stored, so a radius
    /// of 4.5 is written as a diameter of 9.0.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(IsNullable = false, ElementName = "circular_crater_definition", Namespace = "")]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class CircularCraterDefinition : AbstractMivaRaObject {
        
        private double offsetCenterXField;
        
        private double offsetCenterYField;
        
        private double diameterField;
        
        /// <summary>
        /// The centre is stored as an X and Y offset pair of doubles. Nothing here says which point
        /// the offset is measured from, so both sides must agree on it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElement(ElementName="offset_center_x")]
        public double OffsetCenterX {
            get {
                return this.offsetCenterXField;
            }
            set {
                this.offsetCenterXField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElement(ElementName="offset_center_y")]
        public double OffsetCenterY {
            get {
                return this.offsetCenterYField;
            }
            set {
                this.offsetCenterYField = value;
            }
        }
        
        /// <summary>
        /// The diameter is an unchecked double, so zero or negative values are stored as given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElement(ElementName="diameter")]
        public double Diameter {
            get {
                return this.diameterField;
            }
            set {
                this.diameterField = value;
            }
        }
    }
}

namespace CraterCity.Service.Components.DataContract {
    /// <summary>
    /// Adds an asset collection to the members inherited from TileExtents, for the data-contract
    /// serializer only, since it has no XML attributes. Its contract namespace comes by default
    /// from this CLR namespace, while the nested AssetCollection keeps its own namespace.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class AssetArray : TileExtents {
        
        private MivaRa.Client.Model.AssetCollection assetCollectionField;
        
        /// <summary>
        /// This is null until it is assigned, and a null value is serialized as a nil element
        /// rather than as an empty collection.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MivaRa.Client.Model.AssetCollection AssetCollection {
            get {
                return this.assetCollectionField;
            }
            set {
                this.assetCollectionField = value;
            }
        }
    }
}
namespace MivaRa.Client.Model {

    /// <summary>
    /// A user root in the empty namespace. Its two dates travel as DateTime? on the data-contract
    /// path and as strings on the XML path.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(IsNullable = false, ElementName = "user", Namespace = "")]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class User : AbstractMivaRaObject
    {
        
        private int idField;
        
        private string loginField;
        
        private string nameField;
        
        private string emailField;
        
        /// <summary>
        /// Nullable, so a user with no join date can be represented by null rather than
        /// DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> joinedField;
        
        private int classificationsField;
        
        private System.Nullable<System.DateTime> lastActiveField;
        
        private int lastClassifiedField;
        
		[System.Xml.Serialization.XmlElementAttribute(ElementName="id")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="login")]
        public string Login
        {
            get
            {
                return this.loginField;
            }
            set
            {
                this.loginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="name")]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="email")]
        public string Email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps XmlSerializer off this nullable property, so XML goes only through
        /// Joined_Internal, while DataMember keeps it on the data-contract path.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.DateTime> Joined
        {
            get
            {
                return this.joinedField;
            }
            set
            {
                this.joinedField = value;
            }
        }
        
		/// <summary>
		/// This is the XML-only bridge for Joined. It has no DataMember, so DataContractSerializer
		/// skips it. It must stay public with both accessors, or XmlSerializer leaves out the
		/// joined element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="joined")]
        public string Joined_Internal
        {
            get
            {
                // The text written for the join date is whatever the inherited FromDateTime
                // produces from the nullable value.
                return FromDateTime(this.Joined);
            }
            set
            {
                // Reading XML sets Joined through the inherited ToDateTime, so any parsing rule or
                // failure comes from that helper, not from this setter.
                this.Joined = ToDateTime(value);
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="classifications")]
        public int Classifications
        {
            get
            {
                return this.classificationsField;
            }
            set
            {
                this.classificationsField = value;
            }
        }
        
        /// <summary>
        /// Handled like Joined: XmlIgnore here, and the XML element goes through
        /// LastActive_Internal.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.DateTime> LastActive
        {
            get
            {
                return this.lastActiveField;
            }
            set
            {
                this.lastActiveField = value;
            }
        }
        
		/// <summary>
		/// The XML bridge for LastActive, using the same inherited conversion helpers as
		/// Joined_Internal, so both dates share one text format.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="last_active")]
        public string LastActive_Internal
        {
            get
            {
                return FromDateTime(this.LastActive);
            }
            set
            {
                this.LastActive = ToDateTime(value);
            }
        }
        
        /// <summary>
        /// The last classified value is an int, so a missing element reads as 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="last_classified")]
        public int LastClassified
        {
            get
            {
                return this.lastClassifiedField;
            }
            set
            {
                this.lastClassifiedField = value;
            }
        }
    }

    /// <summary>
    /// Wraps a list of assets under an "assets" root in the empty namespace.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(IsNullable = false, ElementName = "assets", Namespace = "")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class AssetCollection : AbstractMivaRaObject {
        
        /// <summary>
        /// The list starts null, and nothing here creates it, so code that builds a collection must
        /// assign Items before adding to it.
        /// </summary>
        private List<Asset> assetsField;
        
		/// <summary>
		/// XmlElement on a list writes each item as a repeated asset element directly under the
		/// assets root, with no wrapper element. Three assets produce three sibling asset elements.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="asset", Namespace="")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<Asset> Items {
            get {
                return this.assetsField;
            }
            set {
                this.assetsField = value;
            }
        }
    }

    /// <summary>
    /// The project kinds on the data-contract path. EnumMember without a Value uses each member's
    /// name as its wire value, so renaming a member changes what is sent and read.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum ProjectType
    {
        /// <summary>
        /// Unknown is first and so equals 0, which makes default(ProjectType) and an unset field
        /// read as Unknown.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mapping,
        
        /// <summary>
        /// Adding a member after this one keeps the existing numeric values, and a peer must know
        /// the new name before it can read it.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CraterCounting,
    }
}
