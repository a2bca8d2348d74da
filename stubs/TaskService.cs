// Stand-in for TaskService, the task service that 006's TaskServiceClient calls (no real service can
// be had here): a synchronous contract with the client's name, actions and reply actions. It builds
// mapping tasks from the catalogue (mars-catalogue.xml), hands out counting and surveying tasks in
// turn, keeps art images in a folder and counts each user's saved tasks towards badges.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using CraterCity.Service.Components.DataContract;
using LORVAVEX.JalraNix.TaskService;
using Microsoft.Dallas.Services;
using MivaRa.Client.Model;

namespace Stubs
{
    [ServiceContract]
    public interface ITaskService
    {
        [OperationContract(Action = "http://tempuri.org/ITaskService/GetNextMappingTask", ReplyAction = "http://tempuri.org/ITaskService/GetNextMappingTaskResponse")]
        MarsMappingTask GetNextMappingTask(int regionID, int width, int height, string THEMISResolution);

        [OperationContract(Action = "http://tempuri.org/ITaskService/GetNextCountingTask", ReplyAction = "http://tempuri.org/ITaskService/GetNextCountingTaskResponse")]
        Metadata GetNextCountingTask();

        [OperationContract(Action = "http://tempuri.org/ITaskService/GetNextSurveyingTask", ReplyAction = "http://tempuri.org/ITaskService/GetNextSurveyingTaskResponse")]
        RoverImageMetaData GetNextSurveyingTask(int roverID);

        [OperationContract(Action = "http://tempuri.org/ITaskService/SaveMarsAsArtImage", ReplyAction = "http://tempuri.org/ITaskService/SaveMarsAsArtImageResponse")]
        string SaveMarsAsArtImage(int userID, string fileName, byte[] fileBytes);

        [OperationContract(Action = "http://tempuri.org/ITaskService/SaveCraterTaskData", ReplyAction = "http://tempuri.org/ITaskService/SaveCraterTaskDataResponse")]
        TaskData SaveCraterTaskData(int userId, List<Metadata> imageMetadata, List<CircularCraterDefinition> craters);

        [OperationContract(Action = "http://tempuri.org/ITaskService/SaveMappingTaskData", ReplyAction = "http://tempuri.org/ITaskService/SaveMappingTaskDataResponse")]
        TaskData SaveMappingTaskData(int userId, List<Metadata> imageMetadata, List<NudgeInfo> nudgeInfo, bool giveAward);

        [OperationContract(Action = "http://tempuri.org/ITaskService/SaveRoverTaggingTaskData", ReplyAction = "http://tempuri.org/ITaskService/SaveRoverTaggingTaskDataResponse")]
        TaskData SaveRoverTaggingTaskData(int userId, List<Metadata> imageMetadata, List<object> tags);
    }

    // Mono's host answers a FaultException thrown by an operation as an internal error; with
    // exception details the fault's reason reaches the client.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class TaskService : ITaskService
    {
        public const int TasksPerBadge = 5;
        public const int PointsPerTask = 10;

        readonly object sync = new object();
        readonly MarsCatalogue catalogue;
        readonly string artFolder;
        readonly Dictionary<int, int> savedTasks = new Dictionary<int, int>();
        readonly Dictionary<int, int> nextRoverImage = new Dictionary<int, int>();
        int nextCountingImage;

        public TaskService(MarsCatalogue catalogue, string artFolder)
        {
            this.catalogue = catalogue;
            this.artFolder = artFolder;
        }

        /// <summary>The THEMIS images of the region at the resolution asked, in a window of the given size.</summary>
        public MarsMappingTask GetNextMappingTask(int regionID, int width, int height, string THEMISResolution)
        {
            List<OrbiterImage> images = catalogue.Find(null, regionID.ToString(CultureInfo.InvariantCulture), THEMISResolution)
                .Where(i => i.Instrument == InstrumentType.ThemisIR || i.Instrument == InstrumentType.ThemisVIS).ToList();
            if (images.Count == 0)
            {
                return new MarsMappingTask { Error = string.Format("No THEMIS images of region {0} at resolution {1}", regionID, THEMISResolution) };
            }
            List<Metadata> metadata = images.Select(i => i.ToMetadata()).ToList();
            return new MarsMappingTask
            {
                BackgroundAssets = new AssetArray
                {
                    InstrumentType = images[0].Instrument, MarsRegion = (MarsRegion)regionID, ImageId = images[0].ImageId, Resolution = THEMISResolution,
                    DimensionX = width, DimensionY = height,
                    LatitudeMin = images.Min(i => i.LatitudeMin), LatitudeMax = images.Max(i => i.LatitudeMax),
                    LongitudeMin = images.Min(i => i.LongitudeMin), LongitudeMax = images.Max(i => i.LongitudeMax),
                    AssetCollection = new AssetCollection
                    {
                        Items = metadata.Select(m => new Asset
                        {
                            Id = m.ImageId, ProjectId = (int)ProjectType.Mapping, Metadata = m,
                            Location = string.Format("{0}/{1}/{2}/{3}", (InstrumentType)m.InstrumentId, (MarsRegion)m.RegionId, THEMISResolution, m.ImageId)
                        }).ToList()
                    }
                },
                ImageMetadataList = metadata
            };
        }

        /// <summary>The catalogue's orbiter images, one after the other.</summary>
        public Metadata GetNextCountingTask()
        {
            lock (sync)
            {
                return catalogue.OrbiterImages[nextCountingImage++ % catalogue.OrbiterImages.Count].ToMetadata();
            }
        }

        /// <summary>The images of the rover asked, one after the other.</summary>
        public RoverImageMetaData GetNextSurveyingTask(int roverID)
        {
            List<RoverImage> images = catalogue.RoverImages.Where(i => i.Rover == roverID).ToList();
            if (images.Count == 0) throw new FaultException("No images of rover " + roverID);
            lock (sync)
            {
                int next;
                nextRoverImage.TryGetValue(roverID, out next);
                nextRoverImage[roverID] = next + 1;
                return new RoverImageMetaData { RoverId = roverID, ImageId = images[next % images.Count].ImageId };
            }
        }

        /// <summary>Writes the image into the user's folder and answers its path.</summary>
        public string SaveMarsAsArtImage(int userID, string fileName, byte[] fileBytes)
        {
            string folder = Path.Combine(artFolder, userID.ToString(CultureInfo.InvariantCulture));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, Path.GetFileName(fileName));
            File.WriteAllBytes(path, fileBytes);
            return path;
        }

        public TaskData SaveCraterTaskData(int userId, List<Metadata> imageMetadata, List<CircularCraterDefinition> craters)
        {
            return SaveTask(userId, imageMetadata);
        }

        public TaskData SaveMappingTaskData(int userId, List<Metadata> imageMetadata, List<NudgeInfo> nudgeInfo, bool giveAward)
        {
            return SaveTask(userId, imageMetadata);
        }

        public TaskData SaveRoverTaggingTaskData(int userId, List<Metadata> imageMetadata, List<object> tags)
        {
            return SaveTask(userId, imageMetadata);
        }

        /// <summary>Counts the user's saved task: a badge level for every TasksPerBadge tasks.</summary>
        TaskData SaveTask(int userId, List<Metadata> imageMetadata)
        {
            if (imageMetadata == null || imageMetadata.Count == 0) return new TaskData { Error = "No image metadata was given" };
            int count;
            lock (sync)
            {
                savedTasks.TryGetValue(userId, out count);
                savedTasks[userId] = ++count;
            }
            return new TaskData
            {
                TaskCount = count, BadgeLevel = count / TasksPerBadge, TasksForNextBadge = TasksPerBadge - count % TasksPerBadge,
                ReputationScore = (count * PointsPerTask).ToString(CultureInfo.InvariantCulture)
            };
        }
    }
}
