/*
 * Checks how XmlSerializer reads and writes the model classes. Each test deserializes literal XML
 * through Read or serializes through Write and asserts on fields or fragments. Together the cases
 * pin down snake_case element names and defaults for missing elements. They also show that unknown
 * elements are skipped and that asset metadata binds only in the data-contract namespace. Finally
 * they cover how date text with or without a UTC suffix becomes a local DateTime and is written
 * back as UTC text.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using MivaRa.Client.Model;
using Xunit;

namespace BackEnd.Tests
{
    public class MivaRaModelTests
    {
        static T Read<T>(string xml)
        {
            // Uses a new serializer for each call. XmlSerializer wraps any parse error in
            // InvalidOperationException, which MalformedDateTextFails relies on.
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }

        static string Write<T>(T value)
        {
            // The output starts with an XML declaration, so tests look for fragments with Contains
            // rather than comparing whole texts.
            StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(writer, value);
            return writer.ToString();
        }

        [Fact]
        public void TasksAndProjectsAreRead()
        {
            TaskCollection tasks = Read<TaskCollection>("<tasks><task><id>7</id><name>Craters</name><project_id>2</project_id><asset_count>12</asset_count></task><task><id>8</id></task></tasks>");
            Assert.Equal(2, tasks.Items.Count);
            Assert.Equal("Craters", tasks.Items[0].Name);
            Assert.Equal(12, tasks.Items[0].AssetCount);
            // The second task has only an id, so ProjectId keeps its default of 0.
            Assert.Equal(0, tasks.Items[1].ProjectId);

            // created_at stays plain text here, and the unknown element is skipped rather than
            // raising an error.
            ProjectCollection projects = Read<ProjectCollection>("<projects><project><id>2</id><name>Mapping</name><created_at>2010-03-01 12:00:00 UTC</created_at><active>true</active><tasks>4</tasks><unknown>x</unknown></project></projects>");
            Assert.Equal("2010-03-01 12:00:00 UTC", projects.Items[0].CreatedAt);
            Assert.True(projects.Items[0].Active);
            Assert.Equal(4, projects.Items[0].Tasks);
        }

        [Fact]
        public void ClassificationCarriesAssetsWithNamespacedMetadataAndAnnotations()
        {
            // The xmlns on metadata becomes the default namespace of its child elements too, which
            // lets image_id and the others bind.
            const string ns = "http://schemas.datacontract.org/2004/07/MivaRaMVC.Models";
            Classification c = Read<ClassificationCollection>(
                "<classifications><classification><id>1</id><user_id>3</user_id><project_id>2</project_id><application_id>9</application_id>" +
                "<assets><asset><id>A1</id><project_id>2</project_id><location>tiles/a1.jpg</location><external_ref>ext</external_ref>" +
                "<metadata xmlns='" + ns + "'><image_id>I1</image_id><map_resolution>256</map_resolution><region_id>1</region_id><latitude_min>-5.5</latitude_min><max_tile_x>3</max_tile_x></metadata></asset></assets>" +
                "<annotations><annotation><id>4</id><answer-id>6</answer-id><user_id>3</user_id><task_id>7</task_id><value>crater</value></annotation></annotations>" +
                "</classification></classifications>").Items[0];

            Asset asset = c.Assets[0];
            Assert.Equal("A1", asset.Id);
            Assert.Equal("I1", asset.Metadata.ImageId);
            Assert.Equal(256, asset.Metadata.MapResolution);
            Assert.Equal(-5.5, asset.Metadata.LatitudeMin);
            Assert.Equal(3, asset.Metadata.MaxTileX);
            Assert.Equal(6, c.Annotations[0].AnswerId);
            Assert.Equal("crater", c.Annotations[0].Value);
        }

        [Fact]
        public void MetadataInTheEmptyNamespaceIsNotBound()
        {
            Asset asset = Read<Asset>("<asset><id>A1</id><metadata><image_id>I1</image_id></metadata></asset>");
            // Without that namespace the metadata element is not matched at all, and Metadata
            // stays null.
            Assert.Null(asset.Metadata);
        }

        [Fact]
        public void AnnotationsAndAssetsAreReadAsFlatCollections()
        {
            AnnotationCollection annotations = Read<AnnotationCollection>("<annotations><annotation><id>1</id></annotation><annotation><id>2</id><value>v</value></annotation></annotations>");
            Assert.Equal(2, annotations.Items.Count);
            Assert.Null(annotations.Items[0].Value);

            AssetCollection assets = Read<AssetCollection>("<assets><asset><id>A</id></asset><asset><id>B</id></asset></assets>");
            Assert.Equal("B", assets.Items[1].Id);
        }

        [Fact]
        public void FavouriteDateIsReadAsLocalTimeAndWrittenBackAsUtc()
        {
            Favourite f = Read<FavouriteCollection>("<favourites><favourite><id>5</id><created_on>2010-03-01 12:00:00 UTC</created_on><asset_id>8</asset_id><asset_location>a.jpg</asset_location></favourite></favourites>").Items[0];

            // Converting the expected UTC value to local time keeps this test true in any time
            // zone.
            Assert.Equal(new DateTime(2010, 3, 1, 12, 0, 0, DateTimeKind.Utc).ToLocalTime(), f.CreatedOn);
            Assert.Equal(DateTimeKind.Local, f.CreatedOn.Value.Kind);
            // Writing back gives the original UTC text, not the local time.
            Assert.Contains("<created_on>2010-03-01 12:00:00 UTC</created_on>", Write(f));
        }

        [Fact]
        public void DateWithoutUtcSuffixIsAlsoTakenAsUtc()
        {
            // Text with no suffix is read as the same UTC instant.
            Favourite f = Read<Favourite>("<favourite><created_on>2010-03-01 12:00:00</created_on></favourite>");
            Assert.Equal(new DateTime(2010, 3, 1, 12, 0, 0, DateTimeKind.Utc).ToLocalTime(), f.CreatedOn);
        }

        [Fact]
        public void EmptyOrAbsentDatesStayNullAndAreNotWritten()
        {
            User u = Read<User>("<user><id>3</id><login>ann</login><joined></joined><classifications>4</classifications></user>");
            Assert.Null(u.Joined);
            Assert.Null(u.LastActive);
            Assert.Equal(4, u.Classifications);
            // Absent or empty dates are left out of the written XML altogether.
            Assert.DoesNotContain("joined", Write(u));
            Assert.DoesNotContain("last_active", Write(u));
        }

        [Fact]
        public void UserDatesRoundTripThroughUtcText()
        {
            User u = Read<User>("<user><joined>2009-12-31 23:30:00 UTC</joined><last_active>2010-01-02 08:15:00 UTC</last_active></user>");
            // Compared in UTC because the local value can fall on another day, such as 2010-01-01
            // in zones east of UTC.
            Assert.Equal(new DateTime(2009, 12, 31, 23, 30, 0, DateTimeKind.Utc), u.Joined.Value.ToUniversalTime());
            string xml = Write(u);
            Assert.Contains("<joined>2009-12-31 23:30:00 UTC</joined>", xml);
            Assert.Contains("<last_active>2010-01-02 08:15:00 UTC</last_active>", xml);
        }

        [Fact]
        public void MalformedDateTextFails()
        {
            // Day/month text does not fit the expected format, and the failure surfaces as the
            // serializer's InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => Read<Favourite>("<favourite><created_on>01/03/2010</created_on></favourite>"));
        }
    }
}
