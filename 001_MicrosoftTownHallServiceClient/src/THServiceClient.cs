/*
 * Wraps the site's XML-over-HTTP endpoints in an event-based client: each public call starts an
 * asynchronous HttpWebRequest and returns at once, and its private completion callback reads the
 * whole response, turns it into a model object and raises the matching event. Failures in a
 * callback never reach the caller; the event is raised instead with a null list, a null question
 * or an empty User. Sign-in, registration and question posting store the server's cookies in a
 * shared container, and later question posts send that container back. Question posting also
 * passes its form values to its callback through instance fields, so the latest call's values are
 * the ones sent.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Security.Cryptography;

namespace Microsoft.TownHall.ServiceClient
{
    public class THServiceClient
    {

        /// <summary>
        /// Root of every request URL. Login and Register rewrite it to https on the default port,
        /// while all other calls use it exactly as written.
        /// </summary>
        public const string BASE_URL = "http://townhall.example";

        #region VARIABLES

        #region SIGN IN VARIABLES
        /// <summary>
        /// Session cookies shared across calls. It stays null until a sign-in, registration or
        /// question post completes, and each of those replaces it with a new or adopted container.
        /// PostQuestion sends it when present.
        /// </summary>
        System.Net.CookieContainer cookieContainer = null;
        public event SignInEventHandler SignInCompleted;	//Subscribe to this event to be notified when signin has completed
        #endregion

        #region REGISTER
        public event RegistrationEventHandler RegistrationCompleted;
        #endregion

        #region POST QUESTION
        public event QuestionPostedEventHandler QuestionPosted;
        /// <summary>
        /// Form values for the question being posted, handed from PostQuestion to
        /// PostQuestionStreamCallback. Each call overwrites all three, so posting twice before the
        /// first stream callback runs sends the second call's values both times.
        /// </summary>
        string pendingCategory = "";
        string pendingBody = "";
        string pendingTags = "";
        #endregion

        #region CATEGORY VARIABLES
        public event CategoriesDownloadedEventHandler CategoriesDownloaded;
        #endregion

        #region TOPIC VARIABLES
        public event TopicsDownloadedEventHandler TopicsDownloaded;
        #endregion

        #region TAGS VARIABLES
        public event TagsDownloadedEventHandler TagsDownloaded;
        #endregion
        #region QUESTION VARIABLES
        public event QuestionsDownloadedEventHandler QuestionsDownloaded;
        #endregion
        #region USER VARIABLES
        public event UsersDownloadedEventHandler UsersDownloaded;
        #endregion

        #endregion



        #region GetMoreItems

        /// <summary>
        /// Gets the entries of the "more" menu
        /// </summary>
        public  MoreItemList GetMoreItems()
        {
            // Builds the menu locally with no network call. Entries appear in the order they are
            // added: Users, Tags, Help, Terms, Share This App.
            MoreItemList menuOptions = new MoreItemList();
            MoreItem usrs = new MoreItem("images\\icons\\Users.png", "Users", "");
            MoreItem tags = new MoreItem("images\\icons\\tags.png", "Tags", "");
            MoreItem help = new MoreItem("images\\icons\\help.png", "Help", "");
            MoreItem terms = new MoreItem("images\\icons\\terms.png", "Terms", "");
            MoreItem share = new MoreItem("images\\icons\\share.png", "Share This App", "");


            menuOptions.Add(usrs);
            menuOptions.Add(tags);
            menuOptions.Add(help);
            menuOptions.Add(terms);
            menuOptions.Add(share);

            return (menuOptions);
        }
        #endregion

        #region Categories

        #region GET CATEGORIES

        /// <summary>
        /// Gets all categories server returns them pre-sorted
        /// </summary>
        public void GetCategories()
        {
            // The server returns the categories already sorted, so the result is passed on in the
            // order received. The completion handler raises CategoriesDownloaded.
            string url = BASE_URL + "/categories/all?format=xml";
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
            request.BeginGetResponse(new AsyncCallback(DownloadCategoryListCompleted), request);
        }


        #endregion GET CATEGORIES
        #endregion CATEGORIES




        #region SIGNIN


        /// <summary>
        /// Sign a user in. Once signed in the sessionid cookie is placed in the cookiejar.
        /// the client object can be recreated with the existing cookie jar from a property bag
        /// for later use.
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        public void Login(string username, string password)
        {

            string uriString = string.Format("{0}/account/authenticate?format=xml", BASE_URL);
            // Forces https and resets the port to the scheme default, so credentials are posted
            // over TLS even though BASE_URL is http.
            UriBuilder builder = new UriBuilder(uriString) { Scheme = Uri.UriSchemeHttps, Port = -1 };
            Uri address = builder.Uri;

            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(address);
            // A fresh container on the request is what lets the response's Set-Cookie headers show
            // up in resp.Cookies further down.
            request.CookieContainer = new System.Net.CookieContainer();
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";

            // The body can only be written once the request stream is available, so the form is
            // written in this callback and the response is requested only after the stream is
            // closed.
            request.BeginGetRequestStream(
                delegate(IAsyncResult asyncResult)
                {
                    try
                    {
                        HttpWebRequest req = asyncResult.AsyncState as HttpWebRequest;
                        Stream requestStream = req.EndGetRequestStream(asyncResult);
                        // Both values are escaped by FormEncode, so characters such as & or = in a
                        // password cannot split the form.
                        string formContent = string.Format("username={0}&Password={1}", FormEncode(username), FormEncode(password));
                        byte[] bytes = Encoding.UTF8.GetBytes(formContent);

                        requestStream.Write(bytes, 0, bytes.Length);
                        requestStream.Close();

                        request.BeginGetResponse(
                            delegate(IAsyncResult asyncResult2)
                            {

                                try
                                {
                                    HttpWebResponse resp = (HttpWebResponse)request.EndGetResponse(asyncResult2);

                                    using (StreamReader streamReader = new StreamReader(resp.GetResponseStream()))
                                    {
                                        string responseString = streamReader.ReadToEnd();
                                        // Success is a case-insensitive substring test on the raw
                                        // response rather than an XML parse. Any response
                                        // containing <success>true</success> in any casing counts.
                                        bool success = responseString.ToLower().Contains("<success>true</success>");

                                        string userInfo = "";
                                        User ThisUser = new User();
                                        if (responseString.Contains("UserInfo"))
                                        {
                                            // Adding 10 skips the 10 characters of "<UserInfo>" to
                                            // reach the first character of its content. Length
                                            // runs from there to the closing tag.
                                            int start = responseString.IndexOf("<UserInfo>") + 10;
                                            int length = responseString.IndexOf("</UserInfo>") - start;
                                            userInfo = responseString.Substring(start, length);

                                            // UserInfo holds three fields joined by "||". For
                                            // example, "42||a.png||x" gives UserID 42, Avatar
                                            // "a.png" and CitizenType "x". A non-numeric first
                                            // field or fewer than three fields throws, and the
                                            // catch below reports the failure.
                                            ThisUser.UserID = int.Parse(userInfo.Split(new[] { "||" }, StringSplitOptions.None)[0]);
                                            ThisUser.Avatar = userInfo.Split(new[] { "||" }, StringSplitOptions.None)[1];
                                            ThisUser.CitizenType = userInfo.Split(new[] { "||" }, StringSplitOptions.None)[2];
                                        }
                                        // The response cookies are copied into a new shared
                                        // container keyed to BASE_URL, so later requests to the
                                        // http address send them. Any earlier session is
                                        // discarded.
                                        cookieContainer = new System.Net.CookieContainer();
                                        cookieContainer.Add(new Uri(BASE_URL), resp.Cookies);

                                        // Raised from the response callback. The handler receives
                                        // the success flag, an empty message and the parsed User,
                                        // which is left as constructed when the response has no
                                        // UserInfo.
                                        if (SignInCompleted != null)
                                            SignInCompleted(this, new SignInCompletedEventArgs(success, "") { UserAccount = ThisUser });

                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any failure getting or reading the response, including a
                                    // parse error above, arrives here as success=false with the
                                    // exception text and an empty User.
                                    if (SignInCompleted != null)
                                        SignInCompleted(this, new SignInCompletedEventArgs(false, ex.Message) { UserAccount = new User() });
                                }
                            }
                            , request);

                    }
                    catch (Exception ex)
                    {
                        // Failures while opening or writing the request stream are reported the
                        // same way as response failures.
                        if (SignInCompleted != null)
                            SignInCompleted(this, new SignInCompletedEventArgs(false, ex.Message) { UserAccount = new User() });
                    }
                }
            , request);
        }

        #endregion SIGNIN


        #region REGISTER


        /// <summary>
        /// Registers an account and raises RegistrationCompleted with the User parsed from the
        /// reply. On any failure the event carries a freshly constructed User, and no other error
        /// detail is passed on.
        /// </summary>
        public void Register(User usr, string NewPassword, string ConfirmPassword)
        {

            // IsUnder13 picks both the endpoint (register-child or register-adult) and which form
            // body is sent below.
            string Type = usr.IsUnder13 ? "child" : "adult";
            string uriString = string.Format("{0}/account/register-{1}/post?format=xml", BASE_URL, Type);
            UriBuilder builder = new UriBuilder(uriString) { Scheme = Uri.UriSchemeHttps, Port = -1 };
            Uri address = builder.Uri;

            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(address);
            request.CookieContainer = new System.Net.CookieContainer();
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
            
            request.BeginGetRequestStream(
                delegate(IAsyncResult asyncResult)
                {
                    try
                    {
                        HttpWebRequest req = asyncResult.AsyncState as HttpWebRequest;
                        Stream requestStream = req.EndGetRequestStream(asyncResult);
                        string formContent = "";
                        if (usr.IsUnder13)
                        {
                            // The child form adds three acknowledgement flags and fills both
                            // ParentEmail and Email from usr.Email, because placeholder {0}
                            // appears twice.
                            formContent = string.Format("InfoAboutSelf=true&BeNice=true&NoBadWords=true&ParentEmail={0}&Email={0}&Username={1}&NewPassword={2}&ConfirmPassword={3}&PasswordQuestion=&PasswordAnswer=&PostalCode=&Zone=&avatar={4}&TermsOfUse=true&CitizenType={5}", FormEncode(usr.Email), FormEncode(usr.DisplayName), FormEncode(NewPassword), FormEncode(ConfirmPassword), FormEncode(usr.Avatar), FormEncode(usr.CitizenType));
                        }
                        else
                        {
                            formContent = string.Format("Email={0}&Username={1}&NewPassword={2}&ConfirmPassword={3}&PasswordQuestion=&PasswordAnswer=&PostalCode=&Zone=&avatar={4}&TermsOfUse=true&CitizenType={5}", FormEncode(usr.Email), FormEncode(usr.DisplayName), FormEncode(NewPassword), FormEncode(ConfirmPassword), FormEncode(usr.Avatar), FormEncode(usr.CitizenType));
                        }

                        byte[] bytes = Encoding.UTF8.GetBytes(formContent);

                        requestStream.Write(bytes, 0, bytes.Length);
                        requestStream.Close();

                        request.BeginGetResponse(
                            delegate(IAsyncResult asyncResult2)
                            {

                                try
                                {
                                    HttpWebResponse resp = (HttpWebResponse)request.EndGetResponse(asyncResult2);

                                    using (StreamReader streamReader = new StreamReader(resp.GetResponseStream()))
                                    {
                                        string responseString = streamReader.ReadToEnd();

                                        User ThisUser = new User();
                                        // Each field is cut out by tag offsets. The added numbers
                                        // equal the opening tag lengths: 8 for "<UserID>" and
                                        // "<Avatar>", 13 for "<CitizenType>" and "<DisplayName>".
                                        // A missing closing tag makes the length negative,
                                        // Substring throws, and the catch below raises the event
                                        // with an empty User.
                                        if (responseString.Contains("UserID"))
                                        {
                                            int start = responseString.IndexOf("<UserID>") + 8;
                                            int length = responseString.IndexOf("</UserID>") - start;
                                            ThisUser.UserID = int.Parse(responseString.Substring(start, length));

                                            start = responseString.IndexOf("<Avatar>") + 8;
                                            length = responseString.IndexOf("</Avatar>") - start;
                                            ThisUser.Avatar = responseString.Substring(start, length);

                                            start = responseString.IndexOf("<CitizenType>") + 13;
                                            length = responseString.IndexOf("</CitizenType>") - start;
                                            ThisUser.CitizenType = responseString.Substring(start, length);

                                            start = responseString.IndexOf("<DisplayName>") + 13;
                                            length = responseString.IndexOf("</DisplayName>") - start;
                                            ThisUser.DisplayName = responseString.Substring(start, length);



                                        }
                                        // As in Login, the response cookies replace the shared
                                        // container, so a successful registration also leaves a
                                        // session for later posts.
                                        cookieContainer = new System.Net.CookieContainer();
                                        cookieContainer.Add(new Uri(BASE_URL), resp.Cookies);

                                        if (RegistrationCompleted != null)
                                            RegistrationCompleted(this, new RegistrationCompletedEventArgs(ThisUser));

                                    }
                                }
                                catch (Exception)
                                {
                                    if (RegistrationCompleted != null)
                                        RegistrationCompleted(this, new RegistrationCompletedEventArgs(new User()));
                                }
                            }
                            , request);

                    }
                    catch (Exception)
                    {
                        if (RegistrationCompleted != null)
                            RegistrationCompleted(this, new RegistrationCompletedEventArgs(new User()));
                    }
                }
            , request);
        }

        #endregion REGISTER


        #region POST QUESTION

        public void PostQuestion(string category, string body, string tagsCSV)
        {
            // The category slug is inserted into the path without escaping. FormEncode is applied
            // to it only when it is repeated in the form body.
            string uriString = string.Format("{0}/questions/in/{1}/create/post?format=xml", BASE_URL, category);
            pendingCategory = category;
            pendingBody = body;
            pendingTags = tagsCSV;
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new Uri(uriString));

            // Sends the shared session cookies when there are any, otherwise an empty container.
            // Either way the request has a container, so the response cookies can be collected
            // later.
            if (cookieContainer == null)
            {
                request.CookieContainer = new System.Net.CookieContainer();
            }
            else
            {
                request.CookieContainer = cookieContainer;
            }
            request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
            request.Method = "POST";
            try
            {
                request.UserAgent = "Mozilla/5.0 (Macintosh; U; Intel Mac OS X 10.6; en-US; rv:1.9.2.3) Gecko/20100401 Firefox/3.6.3";
                // A WebException thrown while starting the request is caught here, and in that
                // case no QuestionPosted event is raised.
                request.BeginGetRequestStream(new AsyncCallback(PostQuestionStreamCallback), request);
            } catch (System.Net.WebException) {

            }
        }

        /// <summary>
        /// Second step of a post: writes the pending values as a form body. Disposing the stream at
        /// the end of the using block finishes the body before the response is requested.
        /// </summary>
        private void PostQuestionStreamCallback(IAsyncResult asynchronousResult)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)asynchronousResult.AsyncState;
                using (Stream stream = request.EndGetRequestStream(asynchronousResult))
                {


                    // Each value is escaped separately. For example, a body of "a b&c" becomes
                    // "a%20b%26c", so the & cannot start a new form field.
                    string body = FormEncode(pendingBody);
                    string tags = FormEncode(pendingTags);
                    string categorySlug = FormEncode(pendingCategory);


                    string content = string.Format(
                        "Body={0}&TagsCommaSeparated={1}&CategorySlug={2}",
                        body,
                        tags,
                        categorySlug);

                    byte[] bytes = Encoding.UTF8.GetBytes(content);
                    stream.Write(bytes, 0, bytes.Length);
                }


                request.BeginGetResponse(new AsyncCallback(PostQuestionCompleted), request);
            }
            catch (Exception)
            {
                // Stream failures raise QuestionPosted with a null question, the same signal used
                // for a failed response.
                if (QuestionPosted != null)
                    QuestionPosted(this, new QuestionPostedEventArgs(null, DateTime.UtcNow));
            }
        }

        /// <summary>
        /// Last step of a post: the reply is deserialized as a single Nugget, and the request's
        /// cookies become the shared session.
        /// </summary>
        private void PostQuestionCompleted(IAsyncResult asynchronousResult)
        {


            try
            {
                HttpWebRequest req = (HttpWebRequest)asynchronousResult.AsyncState;
                HttpWebResponse resp = (HttpWebResponse)req.EndGetResponse(asynchronousResult);

                using (StreamReader streamReader = new StreamReader(resp.GetResponseStream()))
                {

                    string xmlizedString = streamReader.ReadToEnd();

                    // The reply is deserialized directly instead of through the Deserialize
                    // helpers, so invalid XML throws into the catch below rather than returning
                    // null.
                    Nugget question = (Nugget)new XmlSerializer(typeof(Nugget)).Deserialize(new StringReader(xmlizedString));

                    // Adopts the container the request used, which is either the existing session
                    // or the fresh one made in PostQuestion, and adds the reply's cookies to it.
                    cookieContainer = req.CookieContainer;
                    cookieContainer.Add(new Uri(BASE_URL), resp.Cookies);

                    if (QuestionPosted != null)
                        QuestionPosted(this, new QuestionPostedEventArgs(question, DateTime.UtcNow));

                  }
                }

            catch (Exception)
            {
                // Any failure, including a reply that cannot be deserialized, is reported as a
                // null question.
                if (QuestionPosted != null)
                    QuestionPosted(this, new QuestionPostedEventArgs(null, DateTime.UtcNow));
            }

        }

        #endregion POST QUESTION



        #region Retrieval


        #region Categories
        /// <summary>
        /// Completion handler for GetCategories. If the XML does not deserialize,
        /// DeserializeCategoryList returns null and the event still fires, carrying null from the
        /// success path.
        /// </summary>
        private void DownloadCategoryListCompleted(IAsyncResult asynchronousResult)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)asynchronousResult.AsyncState;
                HttpWebResponse response = (HttpWebResponse)req.EndGetResponse(asynchronousResult);
    
                using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                {

                    string xmlizedString = streamReader.ReadToEnd();
                    CategoryList catList = DeserializeCategoryList(xmlizedString);

                    if (CategoriesDownloaded != null)
                        CategoriesDownloaded(this, new CategoriesDownloadedEventArgs(catList, DateTime.UtcNow));
                }
            }
            catch (Exception ex)
            {

                 // Network or read failures are written to the console before the null result is
                 // raised, so subscribers see the same null as for bad XML.
                 System.Console.WriteLine(ex.Message);
                 if (CategoriesDownloaded != null)
                     CategoriesDownloaded(this, new CategoriesDownloadedEventArgs(null, DateTime.UtcNow));
            }
        }

        #endregion

            #region Topics
        /// <summary>
        /// Get all the Topics for a category by category slug
        /// </summary>
        /// <param name="categorySlug"></param>
        public void GetTopicsForCategory(string categorySlug)
        {
            // The slug is concatenated without escaping. For example, "health" requests BASE_URL +
            // "/topics/in/health?format=xml".
            string url = BASE_URL + "/topics/in/"+categorySlug+"?format=xml";
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new Uri(url));
            request.BeginGetResponse(new AsyncCallback(DownloadTopicListCompleted), request);
        }
        /// <summary>
        /// Same pattern as the category handler: read everything, deserialize, raise
        /// TopicsDownloaded. The list is null on either a transport or a parse failure.
        /// </summary>
        private void DownloadTopicListCompleted(IAsyncResult asynchronousResult)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)asynchronousResult.AsyncState;
                HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(asynchronousResult);

                using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                {

                    string xmlizedString = streamReader.ReadToEnd();
                    TopicList topList = DeserializeTopicList(xmlizedString);

                    if (TopicsDownloaded != null)
                        TopicsDownloaded(this, new TopicsDownloadedEventArgs(topList, DateTime.UtcNow));
                }
            }
            catch (Exception)
            {
                if (TopicsDownloaded != null)
                    TopicsDownloaded(this, new TopicsDownloadedEventArgs(null, DateTime.UtcNow));
            }
        }

        #endregion Topics

            #region GetTags

        /// <summary>
        /// Get this months top tags.
        /// </summary>
        public  void GetTags()
        {
            // Request for the top tags. The result arrives through TagsDownloaded and is null on
            // failure.
            string url = BASE_URL + "/tags/top/?format=xml";
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new Uri(url));
            request.BeginGetResponse(new AsyncCallback(DownloadTagListCompleted), request);
        }

        /// <summary>
        /// Raises TagsDownloaded with the parsed list, or with null when the request or the XML
        /// fails.
        /// </summary>
        private void DownloadTagListCompleted(IAsyncResult asynchronousResult)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)asynchronousResult.AsyncState;
                HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(asynchronousResult);

                using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                {

                    string xmlizedString = streamReader.ReadToEnd();
                    TagList tagList = DeserializeTagList(xmlizedString);

                    if (TagsDownloaded != null)
                        TagsDownloaded(this, new TagsDownloadedEventArgs(tagList, DateTime.UtcNow));
                }
            }
            catch (Exception)
            {
                if (TagsDownloaded != null)
                    TagsDownloaded(this, new TagsDownloadedEventArgs(null, DateTime.UtcNow));
            }
        }

        #endregion GetTags


        #region NUGGETS
        /// <summary>
        /// Get the Nuggets from a specific topic
        /// </summary>
        /// <param name="topicSlug"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        public  void GetQuestionsForTopic(string topicSlug, int pageNumber, int pageSize)
        {
            // Only the page number goes into the URL. For example, topic "health" page 2 requests
            // BASE_URL + "/questions/in/health/page/2?format=xml".
            string url = BASE_URL + "/questions/in/" + topicSlug + "/page/" + pageNumber.ToString() + "?format=xml";
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new Uri(url));
            request.BeginGetResponse(new AsyncCallback(DownloadQuestionListCompleted), request);
        }
        /// <summary>
        /// Completion handler for topic questions. It raises QuestionsDownloaded, the same event
        /// used for tag questions, so a subscriber cannot tell from the event which request
        /// produced a list.
        /// </summary>
        private void DownloadQuestionListCompleted(IAsyncResult asynchronousResult)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)asynchronousResult.AsyncState;
                HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(asynchronousResult);

                using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                {

                    string xmlizedString = streamReader.ReadToEnd();
                    NuggetList nugList = DeserializeNuggetList(xmlizedString);

                    if (QuestionsDownloaded != null)
                        QuestionsDownloaded(this, new QuestionsDownloadedEventArgs(nugList, DateTime.UtcNow));
                }
            }
            catch (Exception)
            {
                if (QuestionsDownloaded != null)
                    QuestionsDownloaded(this, new QuestionsDownloadedEventArgs(null, DateTime.UtcNow));
            }
        }

        /// <summary>
        /// Get the Nuggets tagged with a specific tag
        /// </summary>
        /// <param name="tagSlug"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        public void GetQuestionsForTag(string tagSlug, int pageNumber, int pageSize)
        {
            // Same URL shape as the topic query but under /questions/tagged/. For example, tag "x"
            // page 1 requests BASE_URL + "/questions/tagged/x/page/1?format=xml".
            string url = BASE_URL + "/questions/tagged/" + tagSlug + "/page/" + pageNumber.ToString() + "?format=xml";
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new Uri(url));
            request.BeginGetResponse(new AsyncCallback(DownloadTagQuestionListCompleted), request);
        }
        /// <summary>
        /// Identical to DownloadQuestionListCompleted. A null list means the request or the XML
        /// failed.
        /// </summary>
        private void DownloadTagQuestionListCompleted(IAsyncResult asynchronousResult)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)asynchronousResult.AsyncState;
                HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(asynchronousResult);

                using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                {

                    string xmlizedString = streamReader.ReadToEnd();
                    NuggetList nugList = DeserializeNuggetList(xmlizedString);

                    if (QuestionsDownloaded != null)
                        QuestionsDownloaded(this, new QuestionsDownloadedEventArgs(nugList, DateTime.UtcNow));
                }
            }
            catch (Exception)
            {
                if (QuestionsDownloaded != null)
                    QuestionsDownloaded(this, new QuestionsDownloadedEventArgs(null, DateTime.UtcNow));
            }
        }


        #endregion GET NUGGETS


        #region GetUsers

        /// <summary>
        /// Gets the users
        /// </summary>
        public void GetUsers()
        {
            // Request for the user list. The result arrives through UsersDownloaded and is null on
            // failure.
            string url = BASE_URL + "/users/?format=xml";
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new Uri(url));
            request.BeginGetResponse(new AsyncCallback(DownloadUserListCompleted), request);
        }

        /// <summary>
        /// Raises UsersDownloaded with the parsed list, or null when the request or deserialization
        /// fails.
        /// </summary>
        private void DownloadUserListCompleted(IAsyncResult asynchronousResult)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)asynchronousResult.AsyncState;
                HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(asynchronousResult);

                using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                {

                    string xmlizedString = streamReader.ReadToEnd();
                    UserList userList = DeserializeUserList(xmlizedString);

                    if (UsersDownloaded != null)
                        UsersDownloaded(this, new UsersDownloadedEventArgs(userList, DateTime.UtcNow));
                }
            }
            catch (Exception)
            {
                if (UsersDownloaded != null)
                    UsersDownloaded(this, new UsersDownloadedEventArgs(null, DateTime.UtcNow));
            }
        }

        #endregion GetUsers




        #endregion RETRIEVAL

        #region serialization helpers

        /// <summary>
        /// Deserializes an xml string into CategoryList object
        /// </summary>
        /// <param name="pXmlizedString"></param>
        /// <returns></returns>
        public CategoryList DeserializeCategoryList(string pXmlizedString)
        {
            // Returns null instead of throwing on malformed XML, after writing the message to the
            // console. Callers therefore pass null straight into their events.
            try
            {
                //conversion from string to bytes
                Byte[] byteStr = StringToUTF8ByteArray(pXmlizedString);
                // A serializer is constructed on every call; the type's XML mapping decides which
                // elements are read.
                XmlSerializer xs = new XmlSerializer(typeof(CategoryList));

                //Memory stream for Xml Deserialization
                MemoryStream memoryStream = new MemoryStream(byteStr);

                //Deserialize from memory stream
                return (CategoryList)xs.Deserialize(memoryStream);
            }
            catch (Exception genEx)
            {

                Console.WriteLine(genEx.Message);
                return null;
            }

        }
        /// <summary>
        /// Same contract as DeserializeCategoryList for topics: the parsed list, or null with the
        /// error written to the console.
        /// </summary>
        public TopicList DeserializeTopicList(string pXmlizedString)
        {
            try
            {
                //conversion from string to bytes
                Byte[] byteStr = StringToUTF8ByteArray(pXmlizedString);
                XmlSerializer xs = new XmlSerializer(typeof(TopicList));

                //Memory stream for Xml Deserialization
                MemoryStream memoryStream = new MemoryStream(byteStr);

                //Deserialize from memory stream
                return (TopicList)xs.Deserialize(memoryStream);
            }
            catch (Exception genEx)
            {

                Console.WriteLine(genEx.Message);
                return null;
            }

        }

        /// <summary>
        /// Same contract for tags: null on any deserialization error.
        /// </summary>
        public TagList DeserializeTagList(string pXmlizedString)
        {
            try
            {
                //conversion from string to bytes
                Byte[] byteStr = StringToUTF8ByteArray(pXmlizedString);
                XmlSerializer xs = new XmlSerializer(typeof(TagList));

                //Memory stream for Xml Deserialization
                MemoryStream memoryStream = new MemoryStream(byteStr);

                //Deserialize from memory stream
                return (TagList)xs.Deserialize(memoryStream);
            }
            catch (Exception genEx)
            {

                Console.WriteLine(genEx.Message);
                return null;
            }
        }

        /// <summary>
        /// Shared by both question handlers. It returns null when the XML does not match
        /// NuggetList.
        /// </summary>
        public NuggetList DeserializeNuggetList(string pXmlizedString)
        {
            try
            {
                //conversion from string to bytes
                Byte[] byteStr = StringToUTF8ByteArray(pXmlizedString);
                XmlSerializer xs = new XmlSerializer(typeof(NuggetList));

                //Memory stream for Xml Deserialization
                MemoryStream memoryStream = new MemoryStream(byteStr);

                //Deserialize from memory stream
                return (NuggetList)xs.Deserialize(memoryStream);
            }
            catch (Exception genEx)
            {

                Console.WriteLine(genEx.Message);
                return null;
            }
        }
        /// <summary>
        /// Same contract for the user list: the parsed list or null.
        /// </summary>
        public UserList DeserializeUserList(string pXmlizedString)
        {
            try
            {
                //conversion from string to bytes
                Byte[] byteStr = StringToUTF8ByteArray(pXmlizedString);
                XmlSerializer xs = new XmlSerializer(typeof(UserList));

                //Memory stream for Xml Deserialization
                MemoryStream memoryStream = new MemoryStream(byteStr);

                //Deserialize from memory stream
                return (UserList)xs.Deserialize(memoryStream);
            }
            catch (Exception genEx)
            {

                Console.WriteLine(genEx.Message);
                return null;
            }

        }
        /// <summary>
        /// Deserializes a single User with the same null-on-error contract as the list helpers.
        /// </summary>
        public User DeserializeUser(string pXmlizedString)
        {
            try
            {
                //conversion from string to bytes
                Byte[] byteStr = StringToUTF8ByteArray(pXmlizedString);
                XmlSerializer xs = new XmlSerializer(typeof(User));

                //Memory stream for Xml Deserialization
                MemoryStream memoryStream = new MemoryStream(byteStr);

                //Deserialize from memory stream
                return (User)xs.Deserialize(memoryStream);
            }
            catch (Exception genEx)
            {

                Console.WriteLine(genEx.Message);
                return null;
            }

        }



        /// <summary>
        /// Decodes the whole array as UTF-8; invalid byte sequences are replaced rather than
        /// thrown.
        /// </summary>
        private string UTF8ByteArrayToString(Byte[] characters)
        {

            UTF8Encoding encoding = new UTF8Encoding();
            string constructedString = encoding.GetString(characters, 0, characters.Length);

            return (constructedString);
        }

        /// <summary>
        /// Encodes the string as UTF-8 without a byte-order mark, so the serializer reads the bytes
        /// exactly as the server sent the text.
        /// </summary>
        public Byte[] StringToUTF8ByteArray(string pXmlString)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            Byte[] byteArray = encoding.GetBytes(pXmlString);

            return byteArray;
        }

        /// <summary>
        /// Escapes a value for use in a form-encoded request body
        /// </summary>
        private static string FormEncode(string value)
        {
            // A null value becomes an empty field. Otherwise every reserved character is
            // percent-escaped, so for example "a=b" becomes "a%3Db".
            return value == null ? "" : Uri.EscapeDataString(value);
        }

        #endregion Serializers
    }
}
