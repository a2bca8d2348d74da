// The example: uses the libraries as their callers do, against the stand-in servers of stubs/.
extern alias V1;
extern alias V2;

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using CraterCity.Service.Components.DataContract;
using LORVAVEX.JalraNix.DallasService;
using LORVAVEX.JalraNix.TaskService;
using Microsoft.Dallas.Services;
using MivaRa.Client.Model;

namespace Example
{
    /// <summary>
    /// Drives the client libraries end to end: both questions-site clients in turn, then the Mars
    /// mapping clients. Each call is waited on through Await, so every step runs only after the
    /// previous reply has arrived.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // V1 and V2 are extern aliases for two assemblies that both define
            // Microsoft.TownHall.ServiceClient.THServiceClient. The alias picks the assembly, and
            // because the two types share no static type, ShowQuestionsSite takes the client as
            // dynamic.
            ShowQuestionsSite("001", new V1::Microsoft.TownHall.ServiceClient.THServiceClient());
            ShowQuestionsSite("002", new V2::Microsoft.TownHall.ServiceClient.THServiceClient());
            ShowMarsServices();
        }

        /// <summary>
        /// Builds each client with no arguments, as a Silverlight caller does (the endpoints come from
        /// App.config), and prints the next mapping task, the images of its region, one tile's extent
        /// and a saved crater task.
        /// </summary>
        static void ShowMarsServices()
        {
            TaskServiceClient tasks = new TaskServiceClient();
            // Await returns dynamic, so .Result is looked up at runtime and converted to
            // MarsMappingTask on assignment; a wrong type fails only when this line runs.
            MarsMappingTask task = Await(tasks, "GetNextMappingTaskCompleted", () => tasks.GetNextMappingTaskAsync((int)MarsRegion.VallesMarineris, 800, 600, "256")).Result;
            Console.WriteLine("Next mapping task: {0} {1} at {2}, latitude {3} to {4}, longitude {5} to {6}, {7} images",
                task.BackgroundAssets.InstrumentType, task.BackgroundAssets.MarsRegion, task.BackgroundAssets.Resolution,
                task.BackgroundAssets.LatitudeMin, task.BackgroundAssets.LatitudeMax, task.BackgroundAssets.LongitudeMin, task.BackgroundAssets.LongitudeMax,
                task.ImageMetadataList.Count);

            DallasServiceClient dallas = new DallasServiceClient();
            List<OrbiterImageMetadataItem> images = Await(dallas, "GetImageMetadataItemsCompleted",
                () => dallas.GetImageMetadataItemsAsync(null, "VallesMarineris", null, null, null, null, null, null)).Result;
            foreach (OrbiterImageMetadataItem image in images)
            {
                // Tile indices start at zero, so the count is the maximum index plus one: MaxTileX
                // 3 prints 4 tiles. InstrumentId is cast so that the instrument prints by its enum
                // name.
                Console.WriteLine("  image {0} ({1}): {2} tiles by {3}, {4}", image.ImageId, (InstrumentType)image.InstrumentId, image.MaxTileX + 1, image.MaxTileY + 1, image.Description);
            }

            // Assumes the task came with at least one image; an empty list throws
            // ArgumentOutOfRangeException here.
            Metadata first = task.ImageMetadataList[0];
            OrbiterImageTileMetadataItem tile = Await(dallas, "GetImageTileMetadataItemsCompleted",
                () => dallas.GetImageTileMetadataItemsAsync(null, null, null, first.ImageId, 1, 0)).Result[0];
            Console.WriteLine("  tile 1,0 of {0}: latitude {1} to {2}, longitude {3} to {4}", first.ImageId, tile.LatitudeMin, tile.LatitudeMax, tile.LongitudeMin, tile.LongitudeMax);

            List<CircularCraterDefinition> craters = new List<CircularCraterDefinition> { new CircularCraterDefinition { OffsetCenterX = 120, OffsetCenterY = 80, Diameter = 14 } };
            TaskData saved = Await(tasks, "SaveCraterTaskDataCompleted", () => tasks.SaveCraterTaskDataAsync(1, task.ImageMetadataList, craters)).Result;
            Console.WriteLine("Saved crater task: {0} tasks, badge level {1}, {2} tasks to the next badge, reputation {3}",
                saved.TaskCount, saved.BadgeLevel, saved.TasksForNextBadge, saved.ReputationScore);
            tasks.CloseAsync();
            dallas.CloseAsync();
        }

        /// <summary>Signs in, lists the categories, posts a question and lists the questions of its category.</summary>
        static void ShowQuestionsSite(string version, dynamic client)
        {
            Console.WriteLine("Questions site, client {0}", version);
            // The lambda is cast to Action because client is dynamic, which makes this call to
            // Await dynamically bound, and C# rejects an untyped lambda as an argument of a
            // dynamically bound call.
            dynamic signIn = Await(client, "SignInCompleted", (Action)(() => client.Login("Ares", "red-planet")));
            // The event args are dynamic, so these property names must exist on both versions'
            // args; a missing one throws RuntimeBinderException when the line runs.
            Console.WriteLine("  signed in: {0}, user {1} ({2})", signIn.Succeeded, signIn.UserAccount.UserID, signIn.UserAccount.CitizenType);

            dynamic categories = Await(client, "CategoriesDownloaded", (Action)(() => client.GetCategories()));
            foreach (dynamic category in categories.Categories)
            {
                Console.WriteLine("  category {0}: {1}", category.Slug, category.Name);
            }

            string body = "Which instrument took the sharpest pictures of Gale crater? (asked with client " + version + ")";
            dynamic posted = Await(client, "QuestionPosted", (Action)(() => client.PostQuestion("orbiter-missions", body, "hirise,craters")));
            Console.WriteLine("  posted question {0} by {1}: {2}", posted.Question.NuggetID, posted.Question.NuggetOriginator.DisplayName, posted.Question.Body);

            dynamic questions = Await(client, "QuestionsDownloaded", (Action)(() => client.GetQuestionsForTopic("orbiter-missions", 1, 10)));
            foreach (dynamic question in questions.Nuggets)
            {
                Console.WriteLine("  question {0} in {1}: {2}", question.NuggetID, question.CategoryName, question.Body);
            }
        }

        /// <summary>Runs the call and waits for the client's event; returns its args.</summary>
        static dynamic Await(object client, string eventName, Action call)
        {
            // The handler writes this on whatever thread raises the event, and it is read only
            // after WaitOne returns, which orders the write before the read.
            object args = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // Typed over object and EventArgs so it can be bound to any event whose handler takes
            // a sender and an EventArgs-derived argument.
            Action<object, EventArgs> handler = (sender, e) => { args = e; done.Set(); };
            // GetEvent gives null for an unknown event name, and the next line then throws
            // NullReferenceException.
            EventInfo info = client.GetType().GetEvent(eventName);
            // An Action cannot be added to an event of another delegate type, so the lambda's
            // target and method are rebound to the event's own handler type.
            info.AddEventHandler(client, Delegate.CreateDelegate(info.EventHandlerType, handler.Target, handler.Method));
            // The handler is attached before the call so that an event raised before the call
            // returns is still caught.
            call();
            if (!done.WaitOne(15000)) throw new TimeoutException(eventName + " was not raised: are the stubs running, and http_proxy set?");
            // Returned as dynamic so that each caller reads the properties of its own event's
            // args.
            return args;
        }
    }
}
