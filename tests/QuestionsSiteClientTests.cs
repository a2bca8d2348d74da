/*
 * Runs each theory against both client assemblies, aliased V1 and V2, whose types have the same
 * names but are unrelated. Clients and users are therefore handled as dynamic, and events are
 * joined by reflection in Await. StartSite runs once, through the static Port field: it starts the
 * questions site on a free port and routes default HTTP traffic to it. The site keeps everything
 * registered and posted for the whole run, so tests make names and tags unique and count only
 * their own tags. On failure, event args carry null, false or zero instead of results.
 */
extern alias V1;
extern alias V2;

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Stubs;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Both versions of THServiceClient against the stand-in site, which the test starts on a free
    /// loopback port and sets as the default HTTP proxy, as http_proxy does for a program. The site
    /// takes names and passwords over https only.
    /// </summary>
    public class QuestionsSiteClientTests
    {
        /// <summary>
        /// Reading Port runs StartSite. NewClient reads it, so the site and proxy exist before any
        /// client is made.
        /// </summary>
        static readonly int Port = StartSite();

        static int StartSite()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "questions-site.xml");
            // Port 0 is passed in, and Start returns the port actually used, which goes into the
            // proxy address.
            int port = new QuestionsSite(data).Start(0);
            // The second WebProxy argument makes local addresses bypass the proxy.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port, true);
            // Sign-in and registration go over https; the test trusts the stand-in's own certificate.
            string site = new X509Certificate2(Path.ChangeExtension(data, ".pfx"), "").GetCertHashString();
            // This callback is global for the process. Chains with no errors pass as before;
            // otherwise only a certificate with the same hash as the site's .pfx is accepted.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => errors == SslPolicyErrors.None || certificate.GetCertHashString() == site;
            return port;
        }

        static dynamic NewClient(int version)
        {
            Assert.NotEqual(0, Port);
            // The (object) casts let the conditional operator join two unrelated types; members of
            // the result are then bound at run time.
            return version == 1 ? (object)new V1::Microsoft.TownHall.ServiceClient.THServiceClient() : new V2::Microsoft.TownHall.ServiceClient.THServiceClient();
        }

        static dynamic NewUser(int version, string name, bool under13)
        {
            dynamic user = version == 1 ? (object)new V1::Microsoft.TownHall.ServiceClient.User() : new V2::Microsoft.TownHall.ServiceClient.User();
            user.DisplayName = name;
            user.Email = name + "@mail.example";
            user.Avatar = "astronaut";
            user.CitizenType = "Citizen";
            user.IsUnder13 = under13;
            return user;
        }

        /// <summary>Runs the call and waits for the client's event; returns its args.</summary>
        static dynamic Await(object client, string eventName, Action call)
        {
            object args = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The lambda takes object and EventArgs. CreateDelegate accepts it for each event's
            // own handler type because its parameter types are as broad or broader, so one handler
            // serves every event of both assemblies.
            Action<object, EventArgs> handler = (sender, e) => { args = e; done.Set(); };
            EventInfo info = client.GetType().GetEvent(eventName);
            Delegate subscription = Delegate.CreateDelegate(info.EventHandlerType, handler.Target, handler.Method);
            info.AddEventHandler(client, subscription);
            call();
            Assert.True(done.WaitOne(15000), eventName + " was not raised");
            // Removing the handler lets a client be reused for further calls without an earlier
            // handler overwriting args.
            info.RemoveEventHandler(client, subscription);
            return args;
        }

        static dynamic SignIn(dynamic client, string name, string password)
        {
            // client is cast to object so that Await is bound statically; C# does not allow a
            // lambda as an argument to a dynamically dispatched call.
            return Await((object)client, "SignInCompleted", () => client.Login(name, password));
        }

        static string Unique(string prefix)
        {
            // Eight hex digits of a new GUID keep names and tags apart from those of other tests
            // and runs on the shared site.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Theory, InlineData(1), InlineData(2)]
        public void GetMoreItemsListsTheMenu(int version)
        {
            dynamic items = NewClient(version).GetMoreItems();
            Assert.Equal(5, items.Count);
            Assert.Equal("Users", items[0].Text);
        }

        [Theory, InlineData(1), InlineData(2)]
        public void GetCategoriesRaisesCategoriesDownloaded(int version)
        {
            dynamic client = NewClient(version);
            dynamic e = Await((object)client, "CategoriesDownloaded", () => client.GetCategories());
            Assert.Equal(2, e.Categories.Count);
            Assert.Equal("orbiter-missions", e.Categories[0].Slug);
            Assert.Equal("themis", e.Categories[0].FirstSubCategorySlug);
        }

        [Theory, InlineData(1), InlineData(2)]
        public void LoginReadsTheUserInfo(int version)
        {
            dynamic e = SignIn(NewClient(version), "Ares", "red-planet");
            Assert.True(e.Succeeded);
            Assert.Equal(1, e.UserAccount.UserID);
            Assert.Equal("astronaut", e.UserAccount.Avatar);
            Assert.Equal("Scientist", e.UserAccount.CitizenType);

            // A user with no avatar: the user info has an empty field between the others.
            dynamic client = NewClient(version);
            dynamic user = NewUser(version, Unique("plain"), false);
            user.Avatar = "";
            Await((object)client, "RegistrationCompleted", () => client.Register(user, "pw", "pw"));
            e = SignIn(client, user.DisplayName, "pw");
            Assert.True(e.Succeeded);
            // The empty avatar comes back as an empty string, and CitizenType still lands in its
            // own field.
            Assert.Equal("", e.UserAccount.Avatar);
            Assert.Equal("Citizen", e.UserAccount.CitizenType);
        }

        [Theory, InlineData(1), InlineData(2)]
        public void LoginWithAWrongPasswordFails(int version)
        {
            dynamic e = SignIn(NewClient(version), "Ares", "wrong");
            Assert.False(e.Succeeded);
            // A failed sign-in still carries a UserAccount, with UserID 0.
            Assert.Equal(0, e.UserAccount.UserID);
        }

        [Theory, InlineData(1), InlineData(2)]
        public void RegisterAnAdultReadsTheNewUser(int version)
        {
            dynamic client = NewClient(version);
            // The + in the name and the &, + and % in the password have special meanings in form
            // and URL encoding, so sign-in below succeeds only if both are sent intact.
            string name = Unique("adult") + "+1";
            dynamic e = Await((object)client, "RegistrationCompleted", () => client.Register(NewUser(version, name, false), "p&w+1%", "p&w+1%"));
            Assert.True(e.User.UserID > 2);
            Assert.Equal(name, e.User.DisplayName);
            Assert.Equal("astronaut", e.User.Avatar);
            Assert.Equal("Citizen", e.User.CitizenType);

            // Signing in with a new client shows the account lives on the site, not in the client
            // that registered it.
            Assert.True(SignIn(NewClient(version), name, "p&w+1%").Succeeded);
        }

        [Theory, InlineData(1), InlineData(2)]
        public void RegisterAChildUsesTheChildFormAndGetUsersListsIt(int version)
        {
            dynamic client = NewClient(version);
            string name = Unique("child");
            Await((object)client, "RegistrationCompleted", () => client.Register(NewUser(version, name, true), "pw", "pw"));

            // The same client can be reused because Await removed its earlier handler.
            dynamic e = Await((object)client, "UsersDownloaded", () => client.GetUsers());
            // Casts to IEnumerable first, because LINQ extension methods cannot be called on a
            // dynamic value.
            dynamic user = ((System.Collections.IEnumerable)e.Users).Cast<dynamic>().Single(u => u.DisplayName == name);
            Assert.True(user.IsUnder13);
        }

        [Theory, InlineData(1), InlineData(2)]
        public void RegisterATakenNameGivesNoUserID(int version)
        {
            dynamic client = NewClient(version);
            dynamic e = Await((object)client, "RegistrationCompleted", () => client.Register(NewUser(version, "Phobos", false), "pw", "pw"));
            // Phobos already exists on the site, so registration answers a user with ID 0.
            Assert.Equal(0, e.User.UserID);
        }

        [Theory, InlineData(1), InlineData(2)]
        public void PostQuestionAfterSignInCarriesTheBodyAndTagsGiven(int version)
        {
            dynamic client = NewClient(version);
            SignIn(client, "Phobos", "olympus");
            string tag = Unique("tag");
            // Tags are sent as one comma-separated text and come back as a list of two; the body
            // holds &, + and % to check encoding.
            dynamic e = Await((object)client, "QuestionPosted", () => client.PostQuestion("rovers", "Is there ice & 1+1% dust under the dunes?", tag + ",ice"));

            Assert.Equal("Is there ice & 1+1% dust under the dunes?", e.Question.Body);
            Assert.Equal("rovers", e.Question.Category);
            Assert.Equal(new[] { tag, "ice" }, ((System.Collections.Generic.List<string>)e.Question.UserSpecificTags).ToArray());
            Assert.Equal("Phobos", e.Question.NuggetOriginator.DisplayName);
        }

        [Theory, InlineData(1), InlineData(2)]
        public void PostedQuestionsAreListedByCategoryAndTagAndTheirTagsCounted(int version)
        {
            dynamic client = NewClient(version);
            SignIn(client, "Ares", "red-planet");
            string tag = Unique("tag");
            Await((object)client, "QuestionPosted", () => client.PostQuestion("orbiter-missions", "First question", tag));
            Await((object)client, "QuestionPosted", () => client.PostQuestion("orbiter-missions", "Second question", tag));

            dynamic inCategory = Await((object)client, "QuestionsDownloaded", () => client.GetQuestionsForTopic("orbiter-missions", 1, 10));
            // The list is newest first, so the second question posted heads the category.
            Assert.Equal("Second question", inCategory.Nuggets[0].Body);
            dynamic tagged = Await((object)client, "QuestionsDownloaded", () => client.GetQuestionsForTag(tag, 1, 10));
            Assert.Equal(2, tagged.Nuggets.Count);
            dynamic tags = Await((object)client, "TagsDownloaded", () => client.GetTags());
            // The unique tag was used twice, so its count is exactly 2.
            Assert.Equal(2, ((System.Collections.IEnumerable)tags.Tags).Cast<dynamic>().Single(t => t.Name == tag).Count);

            // Ten questions a page: the eleventh posted with a tag lists the first on page two.
            for (int i = 0; i < 9; i++)
            {
                Await((object)client, "QuestionPosted", () => client.PostQuestion("rovers", "More", tag));
            }
            // There are 2 + 9 = 11 questions with the tag. Newest first, page 2 of 10 holds only
            // the oldest of them, the first one posted.
            tagged = Await((object)client, "QuestionsDownloaded", () => client.GetQuestionsForTag(tag, 2, 10));
            Assert.Equal("First question", ((System.Collections.IEnumerable)tagged.Nuggets).Cast<dynamic>().Single().Body);
        }

        [Theory, InlineData(1), InlineData(2)]
        public void EveryCallRaisesItsEventWhenTheSiteCannotBeReached(int version)
        {
            dynamic client = NewClient(version);
            // The proxy now points at a port that was free and is closed again, so every request
            // is refused.
            IWebProxy site = WebRequest.DefaultWebProxy;
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)closed.LocalEndpoint).Port, true);
            closed.Stop();
            try
            {
                // Every call must still raise its event, with false, 0 or null results, and
                // sign-in must also give an error message.
                dynamic signIn = SignIn(client, "Ares", "red-planet");
                Assert.False(signIn.Succeeded);
                Assert.NotEmpty(signIn.ErrorMessage);
                Assert.Equal(0, Await((object)client, "RegistrationCompleted", () => client.Register(NewUser(version, Unique("adult"), false), "pw", "pw")).User.UserID);
                Assert.Null(Await((object)client, "QuestionPosted", () => client.PostQuestion("rovers", "Body", "ice")).Question);
                Assert.Null(Await((object)client, "CategoriesDownloaded", () => client.GetCategories()).Categories);
                Assert.Null(Await((object)client, "TopicsDownloaded", () => client.GetTopicsForCategory("rovers")).Topics);
                Assert.Null(Await((object)client, "TagsDownloaded", () => client.GetTags()).Tags);
                Assert.Null(Await((object)client, "QuestionsDownloaded", () => client.GetQuestionsForTopic("rovers", 1, 10)).Nuggets);
                Assert.Null(Await((object)client, "QuestionsDownloaded", () => client.GetQuestionsForTag("ice", 1, 10)).Nuggets);
                Assert.Null(Await((object)client, "UsersDownloaded", () => client.GetUsers()).Users);
            }
            finally
            {
                // DefaultWebProxy is process-wide, so the site is restored even when an assertion
                // fails.
                WebRequest.DefaultWebProxy = site;
            }
        }

        [Theory, InlineData(1), InlineData(2)]
        public void GetTopicsForCategoryListsItsTopics(int version)
        {
            dynamic client = NewClient(version);
            dynamic e = Await((object)client, "TopicsDownloaded", () => client.GetTopicsForCategory("orbiter-missions"));
            Assert.Equal(2, e.Topics.Count);
            Assert.Equal("hirise", e.Topics[1].Slug);
        }

        [Theory, InlineData(1), InlineData(2)]
        public void GetQuestionsForTopicReadsTheSeededQuestions(int version)
        {
            dynamic client = NewClient(version);
            dynamic e = Await((object)client, "QuestionsDownloaded", () => client.GetQuestionsForTopic("themis", 1, 10));
            Assert.Equal(2, e.Nuggets.Count);
            Assert.Equal("THEMIS", e.Nuggets[0].CategoryName);
        }

        [Theory, InlineData(1), InlineData(2)]
        public void DeserializeHelpersReadTheSiteXmlAndGiveNullForBadXml(int version)
        {
            dynamic client = NewClient(version);
            // xsi:nil gives a null AccountIdentifier, and Badges reads as a list of key and value
            // pairs.
            dynamic user = client.DeserializeUser("<User><UserID>4</UserID><DisplayName>Deimos</DisplayName><AccountIdentifier xsi:nil='true' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' /><Badges><Badge><Key>k</Key><Value>v</Value></Badge></Badges></User>");
            Assert.Equal(4, user.UserID);
            Assert.Null(user.AccountIdentifier);
            Assert.Equal("v", user.Badges[0].Value);
            Assert.Equal("ice", client.DeserializeTagList("<Tags><Tag><TagID>1</TagID><Name>ice</Name><Count>3</Count></Tag></Tags>")[0].Name);
            // Truncated XML gives null instead of throwing.
            Assert.Null(client.DeserializeCategoryList("<Categories><Category>"));
        }

        [Fact]
        public void AvatarRewritesShortAndLongStoredValues()
        {
            // A plain Fact, since it names the concrete Originator types of both assemblies, which
            // build the avatar URL on different hosts.
            V1::Microsoft.TownHall.ServiceClient.Originator first = new V1::Microsoft.TownHall.ServiceClient.Originator { Avatar = "astronaut" };
            Assert.Equal("http://portal.example/s/img/avatars/avatar-astronaut-pp-sm.png", first.Avatar);
            // Reading the property twice gives the same URL, so a value already turned into a URL
            // is not rewritten again on each get.
            Assert.Equal("http://portal.example/s/img/avatars/avatar-astronaut-pp-sm.png", first.Avatar);

            V2::Microsoft.TownHall.ServiceClient.Originator second = new V2::Microsoft.TownHall.ServiceClient.Originator { Avatar = "astronaut" };
            Assert.Equal("http://avatar-host.example/s/img/avatars/avatar-astronaut-pp-sm.png", second.Avatar);

            // A stored theme path is reduced to its name, rover here, and becomes a path with no
            // host.
            second.Avatar = "/Content/Themes/CraterCity/Images/Avatars/rover-60px.png";
            Assert.Equal("/s/img/avatars/avatar-rover-pp-sm.png", second.Avatar);
            // An Originator with no avatar set gives null.
            Assert.Null(new V1::Microsoft.TownHall.ServiceClient.Originator().Avatar);
        }
    }
}
