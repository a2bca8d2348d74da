/*
 * Tests the Dallas and task service clients end to end. Each service is hosted once for the class,
 * from static initializers, on a loopback port. Every test builds a fresh client from Binding and
 * an address, starts one async call through Call, and asserts on the completed event's args. The
 * task service is one object for the whole class, so its counters and saved-task totals carry over
 * between tests. For that reason the tests use random user IDs and compare consecutive answers
 * rather than fixed positions. Expected IDs, bounds and tile counts come from mars-catalogue.xml
 * in the output folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using CraterCity.Service.Components.DataContract;
using LORVAVEX.JalraNix.DallasService;
using LORVAVEX.JalraNix.TaskService;
using MivaRa.Client.Model;
using Stubs;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// 005's and 006's clients against the stand-in services, which the test hosts on free loopback
    /// ports; a binding and an address point the clients at them.
    /// </summary>
    public class MarsServicesTests
    {
        /// <summary>
        /// Gives each run a new folder under the temp path, so the art-image test never finds files
        /// from earlier runs. It must stay declared above TaskAddress: static fields initialize in
        /// text order, and Host hands ArtFolder to the task service, so moving it lower would pass
        /// null.
        /// </summary>
        static readonly string ArtFolder = Path.Combine(Path.GetTempPath(), "mars-as-art-" + Guid.NewGuid().ToString("N"));
        static readonly string DallasAddress = Host(typeof(Stubs.IDallasService), "DallasService");
        static readonly string TaskAddress = Host(typeof(Stubs.ITaskService), "TaskService");

        static string Host(Type contract, string name)
        {
            // Port 0 lets the OS pick a free loopback port. The listener is stopped at once so
            // that the service host can bind that same port under the given path.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string address = string.Format("http://127.0.0.1:{0}/{1}", ((IPEndPoint)free.LocalEndpoint).Port, name);
            free.Stop();
            // Each hosted service reads its own copy of the catalogue from the test output folder,
            // so mars-catalogue.xml has to be copied there.
            MarsCatalogue catalogue = new MarsCatalogue(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mars-catalogue.xml"));
            object service = contract == typeof(Stubs.IDallasService) ? (object)new Stubs.DallasService(catalogue) : new Stubs.TaskService(catalogue, ArtFolder);
            Stubs.Program.Host(service, contract, address);
            return address;
        }

        static BasicHttpBinding Binding()
        {
            // Sets 16 * 1024 * 1024 = 16777216 bytes for whole messages and for arrays. That is
            // above BasicHttpBinding's 64 KB message and 16 KB array defaults, so byte[] replies
            // such as PNG tiles and rover images fit. UseDefaultWebProxy is off because
            // QuestionsSiteClientTests replaces WebRequest.DefaultWebProxy with its own site, and
            // these loopback calls must not go there.
            BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = 16 * 1024 * 1024, UseDefaultWebProxy = false };
            binding.ReaderQuotas.MaxArrayLength = 16 * 1024 * 1024;
            return binding;
        }

        /// <summary>
        /// Each call gets a new client, because Call subscribes a handler and never removes it; on
        /// a fresh client that handler is the only one on its event.
        /// </summary>
        static DallasServiceClient Dallas()
        {
            return new DallasServiceClient(Binding(), new EndpointAddress(DallasAddress));
        }

        static TaskServiceClient Tasks()
        {
            return new TaskServiceClient(Binding(), new EndpointAddress(TaskAddress));
        }

        /// <summary>Subscribes, starts the call outside the test runner's synchronization context and waits for the event.</summary>
        static T Call<T>(Action<EventHandler<T>> subscribe, Action call) where T : AsyncCompletedEventArgs
        {
            T args = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The handler stores the args before Set, so once WaitOne returns, args holds them.
            subscribe((sender, e) => { args = e; done.Set(); });
            // Generated event-based clients capture the current SynchronizationContext when the
            // Async call starts and raise Completed through it. Clearing the context first lets
            // the event arrive on a pool thread instead of depending on a context that may need
            // this thread, which blocks in WaitOne below.
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            // The old context is restored in finally, even if the call throws at once, so the
            // runner's later code still runs under it.
            try { call(); }
            finally { SynchronizationContext.SetSynchronizationContext(context); }
            // Waits thirty seconds, then fails naming the args type. Args come back even when
            // Error is set; reading Result then throws, as
            // AnUnknownImageOrTileIsAFaultThatResultRaises shows.
            Assert.True(done.WaitOne(30000), typeof(T).Name + " was not raised");
            return args;
        }

        static List<Metadata> OneImage()
        {
            // One entry is enough: the task service's save methods reject only a null or empty
            // list and do not check the ID or region.
            return new List<Metadata> { new Metadata { ImageId = "V01100003", RegionId = 1 } };
        }

        static void AssertPng(byte[] bytes, int width, int height)
        {
            // Checks the first four bytes of the PNG signature. Bytes 16–19 and 20–23 are the
            // width and height of the IHDR chunk after the eight-byte signature, read as
            // big-endian 32-bit integers; for example, 256 arrives as 0, 0, 1, 0.
            Assert.Equal(new byte[] { 137, 80, 78, 71 }, bytes.Take(4).ToArray());
            Assert.Equal(width, (bytes[16] << 24) | (bytes[17] << 16) | (bytes[18] << 8) | bytes[19]);
            Assert.Equal(height, (bytes[20] << 24) | (bytes[21] << 16) | (bytes[22] << 8) | bytes[23]);
        }

        #region DallasService

        [Fact]
        public void GetImageMetadataItemsFindsTheImagesOfAnInstrumentRegionAndResolution()
        {
            DallasServiceClient client = Dallas();
            var e = Call<GetImageMetadataItemsCompletedEventArgs>(h => client.GetImageMetadataItemsCompleted += h,
                () => client.GetImageMetadataItemsAsync("ThemisVIS", "VallesMarineris", "256", null, null, null, null, null));
            // Expects both catalogue images for that instrument, region and resolution, in
            // catalogue order; the numbers below are fields of the first image.
            Assert.Equal(new[] { "V01100003", "V01100004" }, e.Result.Select(i => i.ImageId).ToArray());
            Assert.Equal(3, e.Result[0].InstrumentId);
            Assert.Equal(-8, e.Result[0].LatitudeCenter);
            Assert.Equal(3, e.Result[0].MaxTileX);
        }

        [Fact]
        public void GetImageMetadataItemsFiltersByNumbersBoundsAndDescription()
        {
            DallasServiceClient client = Dallas();
            // Runs the same search with the first two filters given as numeric text, an empty
            // third filter and one numeric bound, which should leave only V01100003.
            var byNumber = Call<GetImageMetadataItemsCompletedEventArgs>(h => client.GetImageMetadataItemsCompleted += h,
                () => client.GetImageMetadataItemsAsync("3", "1", "", -9, null, null, null, null));
            Assert.Equal(new[] { "V01100003" }, byNumber.Result.Select(i => i.ImageId).ToArray());

            client = Dallas();
            // Gives only the later bounds and an upper-case description text, and expects exactly
            // one match.
            var byBounds = Call<GetImageMetadataItemsCompletedEventArgs>(h => client.GetImageMetadataItemsCompleted += h,
                () => client.GetImageMetadataItemsAsync(null, null, null, null, null, 300, 310, "CRATER"));
            Assert.Equal(new[] { "V03300021" }, byBounds.Result.Select(i => i.ImageId).ToArray());
        }

        [Fact]
        public void GetImageTileAnswersATilePlaceholder()
        {
            DallasServiceClient client = Dallas();
            var e = Call<GetImageTileCompletedEventArgs>(h => client.GetImageTileCompleted += h,
                () => client.GetImageTileAsync("ThemisVIS", "VallesMarineris", "256", "V01100003", 3, 1));
            AssertPng(e.Result, 256, 256);
        }

        [Fact]
        public void GetMerImageAnswersARoverImageOfItsSize()
        {
            DallasServiceClient client = Dallas();
            var e = Call<GetMerImageCompletedEventArgs>(h => client.GetMerImageCompleted += h, () => client.GetMerImageAsync("2P126471340EDN0000P2303L2M1"));
            AssertPng(e.Result, 512, 512);
        }

        [Fact]
        public void GetImageTileMetadataItemsSplitsTheImageExtentIntoTiles()
        {
            DallasServiceClient client = Dallas();
            var all = Call<GetImageTileMetadataItemsCompletedEventArgs>(h => client.GetImageTileMetadataItemsCompleted += h,
                () => client.GetImageTileMetadataItemsAsync("ThemisVIS", "VallesMarineris", "256", "V01100003", null, null));
            // With no tile coordinates, every tile of the image comes back: eight for this
            // catalogue entry.
            Assert.Equal(8, all.Result.Count);

            client = Dallas();
            var one = Call<GetImageTileMetadataItemsCompletedEventArgs>(h => client.GetImageTileMetadataItemsCompleted += h,
                () => client.GetImageTileMetadataItemsAsync("ThemisVIS", "VallesMarineris", "256", "V01100003", 1, 1));
            // With tile 1,1 only one item comes back, and its four bounds are compared as one
            // array, so a failure shows them all.
            OrbiterImageTileMetadataItemAssert(one.Result.Single(), 282, 284, -10, -8);
        }

        static void OrbiterImageTileMetadataItemAssert(Microsoft.Dallas.Services.OrbiterImageTileMetadataItem tile, double lonMin, double lonMax, double latMin, double latMax)
        {
            Assert.Equal(new[] { lonMin, lonMax, latMin, latMax }, new[] { tile.LongitudeMin, tile.LongitudeMax, tile.LatitudeMin, tile.LatitudeMax });
        }

        [Fact]
        public void AnUnknownImageOrTileIsAFaultThatResultRaises()
        {
            DallasServiceClient client = Dallas();
            // Tile 4,0 lies past the MaxTileX of 3 that the first test reads for this image.
            var e = Call<GetImageTileCompletedEventArgs>(h => client.GetImageTileCompleted += h,
                () => client.GetImageTileAsync("ThemisVIS", "VallesMarineris", "256", "V01100003", 4, 0));
            // A service fault arrives in Error, not as a thrown exception. Reading Result rethrows
            // it wrapped in TargetInvocationException, with the very same Error object as the
            // inner exception.
            Assert.IsAssignableFrom<FaultException>(e.Error);
            Assert.Contains("no tile 4,0", e.Error.Message);
            TargetInvocationException raised = Assert.Throws<TargetInvocationException>(() => e.Result);
            Assert.Same(e.Error, raised.InnerException);

            client = Dallas();
            // An unknown rover image ID is also a fault, and its message names the ID.
            var unknown = Call<GetMerImageCompletedEventArgs>(h => client.GetMerImageCompleted += h, () => client.GetMerImageAsync("nothing"));
            Assert.Contains("nothing", unknown.Error.Message);
        }

        [Fact]
        public void OpenAndCloseComplete()
        {
            DallasServiceClient client = Dallas();
            // Open and close also go through Call, since their events carry plain
            // AsyncCompletedEventArgs.
            Assert.Null(Call<AsyncCompletedEventArgs>(h => client.OpenCompleted += h, () => client.OpenAsync()).Error);
            Assert.Null(Call<AsyncCompletedEventArgs>(h => client.CloseCompleted += h, () => client.CloseAsync()).Error);
            Assert.Equal(CommunicationState.Closed, client.State);
        }

        #endregion

        #region TaskService

        [Fact]
        public void GetNextMappingTaskCarriesTheWindowAndItsImages()
        {
            TaskServiceClient client = Tasks();
            // Region 1 at resolution 256 holds the two THEMIS images; the 800 by 600 window is
            // passed through unchanged.
            MarsMappingTask task = Call<GetNextMappingTaskCompletedEventArgs>(h => client.GetNextMappingTaskCompleted += h,
                () => client.GetNextMappingTaskAsync(1, 800, 600, "256")).Result;

            Assert.Null(task.Error);
            Assert.Equal(800, task.BackgroundAssets.DimensionX);
            Assert.Equal(600, task.BackgroundAssets.DimensionY);
            // The bounds are the minimum and maximum over both images' latitudes and longitudes,
            // not those of the first image alone.
            Assert.Equal(new[] { -14.0, -6, 280, 290 }, new[] { task.BackgroundAssets.LatitudeMin, task.BackgroundAssets.LatitudeMax, task.BackgroundAssets.LongitudeMin, task.BackgroundAssets.LongitudeMax });
            Assert.Equal(new[] { "V01100003", "V01100004" }, task.BackgroundAssets.AssetCollection.Items.Select(a => a.Metadata.ImageId).ToArray());
            Assert.Equal(new[] { "V01100003", "V01100004" }, task.ImageMetadataList.Select(m => m.ImageId).ToArray());
        }

        [Fact]
        public void GetNextMappingTaskWithNoMatchingImagesSetsError()
        {
            TaskServiceClient client = Tasks();
            // Region 3 at resolution 512 has no THEMIS images, so the service answers with Error
            // text and no assets instead of a fault.
            MarsMappingTask task = Call<GetNextMappingTaskCompletedEventArgs>(h => client.GetNextMappingTaskCompleted += h,
                () => client.GetNextMappingTaskAsync(3, 800, 600, "512")).Result;
            Assert.NotNull(task.Error);
            Assert.Null(task.BackgroundAssets);
        }

        [Fact]
        public void CountingAndSurveyingTasksAreHandedOutInTurn()
        {
            TaskServiceClient client = Tasks();
            // The counting index is shared by every test that hits the service, so only two
            // answers in a row are compared. They differ as long as the catalogue has more than
            // one orbiter image, since the index wraps with a modulo.
            Metadata first = Call<GetNextCountingTaskCompletedEventArgs>(h => client.GetNextCountingTaskCompleted += h, () => client.GetNextCountingTaskAsync()).Result;
            client = Tasks();
            Metadata second = Call<GetNextCountingTaskCompletedEventArgs>(h => client.GetNextCountingTaskCompleted += h, () => client.GetNextCountingTaskAsync()).Result;
            Assert.NotEqual(first.ImageId, second.ImageId);

            client = Tasks();
            // Surveying keeps a separate counter per rover. Rover 1's catalogue images have IDs
            // starting with 1N, and two calls differ only if it has at least two images.
            RoverImageMetaData rover = Call<GetNextSurveyingTaskCompletedEventArgs>(h => client.GetNextSurveyingTaskCompleted += h, () => client.GetNextSurveyingTaskAsync(1)).Result;
            client = Tasks();
            RoverImageMetaData next = Call<GetNextSurveyingTaskCompletedEventArgs>(h => client.GetNextSurveyingTaskCompleted += h, () => client.GetNextSurveyingTaskAsync(1)).Result;
            Assert.Equal(1, rover.RoverId);
            Assert.StartsWith("1N", rover.ImageId);
            Assert.NotEqual(rover.ImageId, next.ImageId);
        }

        [Fact]
        public void SaveMarsAsArtImageWritesTheBytesAndAnswersWhere()
        {
            TaskServiceClient client = Tasks();
            byte[] bytes = { 1, 2, 3, 4, 5 };
            // The file is written under ArtFolder/7, user 7's folder, and the returned path is
            // read back from disk.
            string path = Call<SaveMarsAsArtImageCompletedEventArgs>(h => client.SaveMarsAsArtImageCompleted += h,
                () => client.SaveMarsAsArtImageAsync(7, "canyon.png", bytes)).Result;
            Assert.Equal(Path.Combine(ArtFolder, "7", "canyon.png"), path);
            Assert.Equal(bytes, File.ReadAllBytes(path));
        }

        [Fact]
        public void SavedTasksOfEveryKindCountTowardsTheUsersBadges()
        {
            // Picks a random user in 1000–99999 (Next's upper bound is exclusive), outside the
            // next test's range. The count then starts at zero even though totals persist in the
            // service.
            int user = new Random().Next(1000, 100000);
            TaskData data = null;
            for (int i = 0; i < 2; i++)
            {
                TaskServiceClient client = Tasks();
                data = Call<SaveCraterTaskDataCompletedEventArgs>(h => client.SaveCraterTaskDataCompleted += h,
                    () => client.SaveCraterTaskDataAsync(user, OneImage(), new List<CircularCraterDefinition> { new CircularCraterDefinition { Diameter = 3 } })).Result;
                client = Tasks();
                data = Call<SaveMappingTaskDataCompletedEventArgs>(h => client.SaveMappingTaskDataCompleted += h,
                    () => client.SaveMappingTaskDataAsync(user, OneImage(), new List<NudgeInfo> { new NudgeInfo { Passed = true } }, false)).Result;
            }
            // Four saves, two crater and two mapping: BadgeLevel is 4 / 5 = 0 and
            // TasksForNextBadge is 5 - 4 % 5 = 1.
            Assert.Equal(4, data.TaskCount);
            Assert.Equal(0, data.BadgeLevel);
            Assert.Equal(1, data.TasksForNextBadge);

            TaskServiceClient tagging = Tasks();
            // The fifth save is of the third kind and counts towards the same total.
            data = Call<SaveRoverTaggingTaskDataCompletedEventArgs>(h => tagging.SaveRoverTaggingTaskDataCompleted += h,
                () => tagging.SaveRoverTaggingTaskDataAsync(user, OneImage(), new List<object> { "dune", "rock" })).Result;
            Assert.Null(data.Error);
            // Five tasks give BadgeLevel 5 / 5 = 1, TasksForNextBadge 5 - 0 = 5, and
            // ReputationScore 5 * 10 = 50 as invariant-culture text.
            Assert.Equal(5, data.TaskCount);
            Assert.Equal(1, data.BadgeLevel);
            Assert.Equal(5, data.TasksForNextBadge);
            Assert.Equal("50", data.ReputationScore);
        }

        [Fact]
        public void SavingWithoutImageMetadataIsAnErrorAndNotCounted()
        {
            int user = new Random().Next(100000, 200000);
            TaskServiceClient client = Tasks();
            // An empty list is answered with Error and leaves the user's count alone. The null
            // crater list is harmless because SaveCraterTaskData ignores it.
            TaskData data = Call<SaveCraterTaskDataCompletedEventArgs>(h => client.SaveCraterTaskDataCompleted += h,
                () => client.SaveCraterTaskDataAsync(user, new List<Metadata>(), null)).Result;
            Assert.NotNull(data.Error);

            client = Tasks();
            data = Call<SaveCraterTaskDataCompletedEventArgs>(h => client.SaveCraterTaskDataCompleted += h,
                () => client.SaveCraterTaskDataAsync(user, OneImage(), null)).Result;
            // The first valid save gives 1, which shows the rejected save was not counted.
            Assert.Equal(1, data.TaskCount);
        }

        #endregion
    }
}
