// The example: uses the libraries as their callers do, against the stand-in servers of stubs/.
extern alias V1;
extern alias V2;

using System;
using System.Reflection;
using System.Threading;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            ShowQuestionsSite("001", new V1::Microsoft.TownHall.ServiceClient.THServiceClient());
            ShowQuestionsSite("002", new V2::Microsoft.TownHall.ServiceClient.THServiceClient());
        }

        /// <summary>Signs in, lists the categories, posts a question and lists the questions of its category.</summary>
        static void ShowQuestionsSite(string version, dynamic client)
        {
            Console.WriteLine("Questions site, client {0}", version);
            dynamic signIn = Await(client, "SignInCompleted", (Action)(() => client.Login("Ares", "red-planet")));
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
            object args = null;
            ManualResetEvent done = new ManualResetEvent(false);
            Action<object, EventArgs> handler = (sender, e) => { args = e; done.Set(); };
            EventInfo info = client.GetType().GetEvent(eventName);
            info.AddEventHandler(client, Delegate.CreateDelegate(info.EventHandlerType, handler.Target, handler.Method));
            call();
            if (!done.WaitOne(15000)) throw new TimeoutException(eventName + " was not raised: are the stubs running, and http_proxy set?");
            return args;
        }
    }
}
