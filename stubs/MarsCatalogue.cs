// Stand-in data of the Mars mapping services (no real service can be had here): the orbiter and
// rover images of mars-catalogue.xml, which the stand-in DallasService and TaskService search and
// compute from, and the blank placeholder PNG that stands for an image's pixels.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml.Linq;
using Microsoft.Dallas.Services;
using MivaRa.Client.Model;

namespace Stubs
{
    public class OrbiterImage
    {
        public const int TileSize = 256;

        public string ImageId, Description;
        public InstrumentType Instrument;
        public MarsRegion Region;
        public double Resolution, LatitudeMin, LatitudeMax, LongitudeMin, LongitudeMax;
        public int MaxTileX, MaxTileY;

        /// <summary>The extent of tile (x, y): the image's extent split into its tiles, row 0 at the north.</summary>
        public OrbiterImageTileMetadataItem Tile(int x, int y)
        {
            if (x < 0 || x > MaxTileX || y < 0 || y > MaxTileY) throw new FaultException(string.Format("Image {0} has no tile {1},{2}", ImageId, x, y));
            double width = (LongitudeMax - LongitudeMin) / (MaxTileX + 1), height = (LatitudeMax - LatitudeMin) / (MaxTileY + 1);
            return new OrbiterImageTileMetadataItem
            {
                TileX = x, TileY = y,
                LongitudeMin = LongitudeMin + x * width, LongitudeMax = LongitudeMin + (x + 1) * width,
                LatitudeMax = LatitudeMax - y * height, LatitudeMin = LatitudeMax - (y + 1) * height
            };
        }

        public OrbiterImageMetadataItem ToMetadataItem()
        {
            return new OrbiterImageMetadataItem
            {
                ImageId = ImageId, InstrumentId = (byte)Instrument, RegionId = (byte)Region, MapResolution = Resolution, Description = Description,
                LatitudeMin = LatitudeMin, LatitudeMax = LatitudeMax, LatitudeCenter = (LatitudeMin + LatitudeMax) / 2,
                LongitudeMin = LongitudeMin, LongitudeMax = LongitudeMax, LongitudeCenter = (LongitudeMin + LongitudeMax) / 2,
                MaxTileX = MaxTileX, MaxTileY = MaxTileY
            };
        }

        public Metadata ToMetadata()
        {
            return new Metadata
            {
                ImageId = ImageId, InstrumentId = (int)Instrument, RegionId = (int)Region, MapResolution = Resolution, Description = Description,
                LatitudeMin = LatitudeMin, LatitudeMax = LatitudeMax, LatitudeCenter = (LatitudeMin + LatitudeMax) / 2,
                LongitudeMin = LongitudeMin, LongitudeMax = LongitudeMax, LongitudeCenter = (LongitudeMin + LongitudeMax) / 2,
                MaxTileX = MaxTileX, MaxTileY = MaxTileY
            };
        }
    }

    public class RoverImage
    {
        public int Rover, Width, Height;
        public string ImageId;
    }

    public class MarsCatalogue
    {
        public readonly List<OrbiterImage> OrbiterImages;
        public readonly List<RoverImage> RoverImages;

        public MarsCatalogue(string dataFile)
        {
            XElement data = XElement.Load(dataFile);
            OrbiterImages = data.Elements("OrbiterImage").Select(e => new OrbiterImage
            {
                ImageId = (string)e.Attribute("ImageId"), Description = (string)e.Attribute("Description"),
                Instrument = (InstrumentType)Enum.Parse(typeof(InstrumentType), (string)e.Attribute("Instrument")),
                Region = (MarsRegion)Enum.Parse(typeof(MarsRegion), (string)e.Attribute("Region")),
                Resolution = (double)e.Attribute("Resolution"),
                LatitudeMin = (double)e.Attribute("LatitudeMin"), LatitudeMax = (double)e.Attribute("LatitudeMax"),
                LongitudeMin = (double)e.Attribute("LongitudeMin"), LongitudeMax = (double)e.Attribute("LongitudeMax"),
                MaxTileX = (int)e.Attribute("MaxTileX"), MaxTileY = (int)e.Attribute("MaxTileY")
            }).ToList();
            RoverImages = data.Elements("RoverImage").Select(e => new RoverImage
            {
                Rover = (int)e.Attribute("Rover"), ImageId = (string)e.Attribute("ImageId"), Width = (int)e.Attribute("Width"), Height = (int)e.Attribute("Height")
            }).ToList();
        }

        /// <summary>The orbiter images that match what is given; a null or empty value matches all.</summary>
        public IEnumerable<OrbiterImage> Find(string instrumentId, string regionId, string mapResolution)
        {
            return OrbiterImages.Where(i =>
                Matches(instrumentId, i.Instrument) && Matches(regionId, i.Region) &&
                (string.IsNullOrEmpty(mapResolution) || double.Parse(mapResolution, CultureInfo.InvariantCulture) == i.Resolution));
        }

        /// <summary>The image with the given id among those that match; a fault when there is none.</summary>
        public OrbiterImage Get(string instrumentId, string regionId, string mapResolution, string imageId)
        {
            OrbiterImage image = Find(instrumentId, regionId, mapResolution).FirstOrDefault(i => i.ImageId == imageId);
            if (image == null) throw new FaultException("Unknown image " + imageId);
            return image;
        }

        /// <summary>An instrument or region given by its number or its name.</summary>
        static bool Matches<T>(string given, T value) where T : struct
        {
            T parsed;
            return string.IsNullOrEmpty(given) || (Enum.TryParse(given, true, out parsed) && parsed.Equals(value));
        }

        /// <summary>A blank (black) greyscale PNG of the given size.</summary>
        public static byte[] BlankPng(int width, int height)
        {
            MemoryStream pixels = new MemoryStream();
            using (DeflateStream deflate = new DeflateStream(pixels, CompressionMode.Compress, true))
            {
                byte[] row = new byte[width + 1];
                for (int y = 0; y < height; y++) deflate.Write(row, 0, row.Length);
            }
            // zlib stream: header, deflate data, Adler-32 of the raw rows (all zero bytes: a = 1, b = count).
            long count = (long)(width + 1) * height;
            uint adler = (uint)(((count % 65521) << 16) | 1);
            MemoryStream zlib = new MemoryStream();
            zlib.WriteByte(0x78);
            zlib.WriteByte(0x9C);
            pixels.WriteTo(zlib);
            zlib.Write(BigEndian(adler), 0, 4);

            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            WriteChunk(png, "IHDR", BigEndian((uint)width).Concat(BigEndian((uint)height)).Concat(new byte[] { 8, 0, 0, 0, 0 }).ToArray());
            WriteChunk(png, "IDAT", zlib.ToArray());
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void WriteChunk(Stream png, string type, byte[] data)
        {
            byte[] typeAndData = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            png.Write(BigEndian((uint)data.Length), 0, 4);
            png.Write(typeAndData, 0, typeAndData.Length);
            png.Write(BigEndian(Crc32(typeAndData)), 0, 4);
        }

        static uint Crc32(byte[] bytes)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in bytes)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            return ~crc;
        }

        static byte[] BigEndian(uint value)
        {
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }
    }
}
