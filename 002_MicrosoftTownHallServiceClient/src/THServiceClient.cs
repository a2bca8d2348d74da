/*
 * Talks asynchronously to an XML web service to fetch categories, topics, tags, questions and
 * users, to sign in, to register and to post questions. Each public request method only starts an
 * HttpWebRequest and returns. The result arrives later in a completion callback, which reads the
 * whole response, turns it into objects with XmlSerializer or plain string searches, and raises
 * the matching event. When anything fails, that event gets null or a User with nothing set.
 * Sign-in and registration store the server's cookies in the shared cookieContainer field, and
 * PostQuestion attaches it so a post carries that session.
 */
using System.Net;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System;

namespace Microsoft.TownHall.ServiceClient
{
    public class THServiceClient
    {
        // URL to which requests must be directed
        public const string BASE_URL = "http://questions.example";
        
        // Declare storage for the cookie container, which we use to mock the state 
        // of the call context
        private CookieContainer cookieContainer = null;

        // Data of the question currently being posted
        private string pendingCategory = "";
        /// <summary>
        /// PostQuestionStreamCallback reads these fields only when the request stream becomes
        /// ready. A second PostQuestion call before then replaces what the first request sends.
        /// </summary>
        private string pendingBody = "";
        private string pendingTags = "";

        /// <summary>
        /// Populates a More item list to display in the More page.
        /// </summary>
        public MoreItemList GetMoreItems()
        {
            // Builds a new list on every call without touching the network. Items are added in the
            // fixed order users, tags, help, terms, share, each with an app-relative icon path, a
            // title and an empty third value.
            MoreItemList menuOptions = new MoreItemList();

            MoreItem usrs = new MoreItem("images\\icons\\Users.png", "Users", "");
            MoreItem tags = new MoreItem("images\\icons\\tags.png", "Tags", "");
            MoreItem help  = new MoreItem("images\\icons\\help.png", "Help", "");
            MoreItem terms = new MoreItem("images\\icons\\terms.png", "Terms", "");
            MoreItem share = new MoreItem("images\\icons\\share.png", "Share This App", "");

            menuOptions.Add(usrs);
            menuOptions.Add(tags);
            menuOptions.Add(help);
            menuOptions.Add(terms);
            menuOptions.Add(share);

            return menuOptions;
        }

        #region Members
        #region Events
        /// <summary>
        /// Each event is raised from the completion callback of its asynchronous request rather
        /// than from the method that started it, so handlers run on whatever thread completes that
        /// request.
        /// </summary>
        public event SignInEventHandler SignInCompleted;
        public event RegistrationEventHandler RegistrationCompleted;
        public event QuestionPostedEventHandler QuestionPosted;
        public event CategoriesDownloadedEventHandler CategoriesDownloaded;
        public event TopicsDownloadedEventHandler TopicsDownloaded;
        /// <summary>
        /// Both GetQuestionsForTopic and GetQuestionsForTag raise this event, so a handler cannot
        /// tell from the arguments which request produced a list.
        /// </summary>
        public event QuestionsDownloadedEventHandler QuestionsDownloaded;
        public event TagsDownloadedEventHandler TagsDownloaded;
        public event UsersDownloadedEventHandler UsersDownloaded; 
        #endregion

        #endregion

        #region Methods
        public void GetCategories()
        {
            String strUrl = BASE_URL + "/categories/all?format=xml";
            // A plain GET with no cookie container, like the other list downloads.
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(new Uri(strUrl));
            // The request is passed as the async state so DownloadCategoryListCompleted can call
            // EndGetResponse on the same object.
            req.BeginGetResponse(new AsyncCallback(DownloadCategoryListCompleted), req);
        }

        public void Login(string username, string password)
        {
            string strUrl = String.Format("{0}/account/authenticate?format=xml", BASE_URL);
            // Switches the URL to HTTPS. Port -1 tells UriBuilder to drop any explicit port so the
            // scheme's default is used.
            UriBuilder url = new UriBuilder(strUrl) { Scheme = Uri.UriSchemeHttps, Port = -1 };
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url.Uri);
            // HttpWebResponse.Cookies is filled only when the request has a container. The
            // response cookies collected here are later copied into the shared field.
            request.CookieContainer = new CookieContainer();
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
            // Two nested callbacks: the first writes the form body once the request stream is
            // ready, the second reads the reply. Each has its own catch, so a failure at either
            // stage still raises SignInCompleted with Succeeded false and the exception text.
            request.BeginGetRequestStream((asyncResult) =>
            {
                try
                {
                    var req = asyncResult.AsyncState as HttpWebRequest;
                    var postStream = req.EndGetRequestStream(asyncResult);
                    // Both values go through FormEncode, so a password such as "a&b=c" is sent as
                    // "a%26b%3Dc" and cannot split into extra form fields.
                    string strData = String.Format("username={0}&Password={1}", FormEncode(username), FormEncode(password));
                    byte[] postBytes = Encoding.UTF8.GetBytes(strData);
                    postStream.Write(postBytes, 0, postBytes.Length);
                    // Closing the stream completes the body, and only then is the response
                    // requested.
                    postStream.Close();

                    request.BeginGetResponse((asyncResult2) =>
                    {
                        try
                        {
                            HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(asyncResult2);
                            //Grab the user info from the response
                            using (StreamReader streamReader1 = new StreamReader(response.GetResponseStream()))
                            {
                                string result = streamReader1.ReadToEnd();
                                // Success is judged by a text search on the lowercased reply
                                // rather than by XML parsing, so the success element matches in
                                // any letter case.
                                bool success = result.ToLower().Contains("<success>true</success>");
                                //Parse the user info out of the response
                                string xmlData = "";
                                User usr = new User();
                                if (result.Contains("UserInfo"))
                                {
                                    // Takes the text between the first <UserInfo> and the first
                                    // </UserInfo>. For a reply holding
                                    // <UserInfo>7||a.png||t</UserInfo> this yields "7||a.png||t".
                                    int start = result.IndexOf("<UserInfo>") + "<UserInfo>".Length;
                                    int length = result.IndexOf("</UserInfo>") - start;
                                    xmlData = result.Substring(start, length);
                                    //Here is where the Data is stored in separate user object
                                    usr.UserID = Int32.Parse(xmlData.Split(new string[] { "||" }, StringSplitOptions.None)[0]);
                                    usr.Avatar = xmlData.Split(new string[] { "||" }, StringSplitOptions.None)[1];
                                    usr.CitizenType = xmlData.Split(new string[] { "||" }, StringSplitOptions.None)[2];
                                }
                                //Get the user cookie
                                cookieContainer = new CookieContainer();
                                cookieContainer.Add(new Uri(BASE_URL), response.Cookies);
                                //Raise the event if anyone is listening
                                if (SignInCompleted != null)
                                {
                                    // When the reply had no UserInfo, the account passed here is a
                                    // User with none of its fields set by this method.
                                    SignInCompleted(this, new SignInCompletedEventArgs(success, "") { UserAccount = usr });
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (SignInCompleted != null)
                            {
                                // Failures still hand over a non-null UserAccount, together with
                                // the exception message as ErrorMessage.
                                SignInCompleted(this, new SignInCompletedEventArgs(false, ex.Message) { UserAccount = new User() });
                            }
                        }
                    }, request);
                }
                catch (Exception ex)
                {
                    if (SignInCompleted != null)
                    {
                        // Covers failures while getting or writing the request stream, before any
                        // response exists.
                        SignInCompleted(this, new SignInCompletedEventArgs(false, ex.Message) { UserAccount = new User() });
                    }
                }


            }, request);

        }
        public void Register(User usr, string NewPassword, string ConfirmPassword)
        {
            //The API has separate register calls for children and adults
            string userOrChild = usr.IsUnder13 ? "child" : "adult";
            // IsUnder13 picks the register-child or register-adult endpoint, and the same flag
            // picks the matching form body below.
            string strUrl = String.Format("{0}/account/register-{1}/post?format=xml", BASE_URL, userOrChild);
            UriBuilder url = new UriBuilder(strUrl) { Scheme = Uri.UriSchemeHttps, Port = -1 };
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url.Uri);
            request.CookieContainer = new CookieContainer();
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
            request.BeginGetRequestStream((asyncResult) =>
            {
                try
                {
                    var req = asyncResult.AsyncState as HttpWebRequest;
                    var postStream = req.EndGetRequestStream(asyncResult);
                    string strData = "";
                    if (usr.IsUnder13)
                    {
                        // The child form adds three fixed true flags and sends usr.Email as both
                        // ParentEmail and Email, because placeholder {0} appears twice. In both
                        // forms the question, answer, postal code and zone fields are always sent
                        // empty.
                        strData = String.Format("InfoAboutSelf=true&BeNice=true&NoBadWords=true&ParentEmail={0}&Email={0}&Username={1}&NewPassword={2}&ConfirmPassword={3}&PasswordQuestion=&PasswordAnswer=&PostalCode=&Zone=&avatar={4}&TermsOfUse=true&CitizenType={5}",
                            FormEncode(usr.Email), FormEncode(usr.DisplayName), FormEncode(NewPassword), FormEncode(ConfirmPassword), FormEncode(usr.Avatar), FormEncode(usr.CitizenType));
                    }
                    else
                    {
                        strData = String.Format("Email={0}&Username={1}&NewPassword={2}&ConfirmPassword={3}&PasswordQuestion=&PasswordAnswer=&PostalCode=&Zone=&avatar={4}&TermsOfUse=true&CitizenType={5}",
                            FormEncode(usr.Email), FormEncode(usr.DisplayName), FormEncode(NewPassword), FormEncode(ConfirmPassword), FormEncode(usr.Avatar), FormEncode(usr.CitizenType));
                    }
                    byte[] postBytes = Encoding.UTF8.GetBytes(strData);
                    postStream.Write(postBytes, 0, postBytes.Length);
                    // The body must be complete before BeginGetResponse below, which is why the
                    // stream is closed first.
                    postStream.Close();

                    request.BeginGetResponse((asyncResult2) =>
                    {
                        try
                        {
                            HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(asyncResult2);
                            using (StreamReader streamReader1 = new StreamReader(response.GetResponseStream()))
                            {
                                string result = streamReader1.ReadToEnd();
                                User newUsr = new User();
                                // The four fields are read with GetElementValue only when the
                                // reply mentions UserID; otherwise handlers get a User with none
                                // of them set. A non-numeric ID makes Int32.Parse throw into the
                                // catch below.
                                if (result.Contains("UserID"))
                                {
                                    newUsr.UserID = Int32.Parse(GetElementValue(result, "UserID"));
                                    newUsr.Avatar = GetElementValue(result, "Avatar");
                                    newUsr.CitizenType = GetElementValue(result, "CitizenType");
                                    newUsr.DisplayName = GetElementValue(result, "DisplayName");
                                }
                                // As in Login, this response's cookies replace the shared
                                // container, and PostQuestion will reuse it.
                                cookieContainer = new CookieContainer();
                                cookieContainer.Add(new Uri(BASE_URL), response.Cookies);
                                if (RegistrationCompleted != null)
                                {
                                    // The args carry no success flag or error text, so handlers
                                    // must judge the outcome from the User's fields.
                                    RegistrationCompleted(this, new RegistrationCompletedEventArgs(newUsr));
                                }
                            }
                        }
                        catch (Exception)
                        {
                            if (RegistrationCompleted != null)
                            {
                                // Any failure yields a newly created User, the same shape as a
                                // reply without UserID.
                                RegistrationCompleted(this, new RegistrationCompletedEventArgs(new User()));
                            }
                        }
                    }, request);
                }
                catch (Exception)
                {
                    if (RegistrationCompleted != null)
                    {
                        RegistrationCompleted(this, new RegistrationCompletedEventArgs(new User()));
                    }
                }


            }, request);
        }
        /// <summary>
        /// The category appears twice: as-is in the URL path and, form-encoded, as CategorySlug in
        /// the body.
        /// </summary>
        public void PostQuestion(string category, string body, string tagsCSV)
        {
            // Generate the URL to which we will do the POST
            string url = String.Format("{0}/questions/in/{1}/create/post?format=xml", BASE_URL, category);

            // Remember the question data for the upload
            pendingCategory = category;
            pendingBody = body;
            pendingTags = tagsCSV;

            // Construct the request by which we'll upload the data
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));

            // Determine whether we're using the cookie container; if so, add it to the request
            if (cookieContainer == null)
            {
                // With no earlier sign-in, registration or post, the request gets a fresh
                // container, and PostQuestionCompleted then adopts it as the shared one.
                request.CookieContainer = new CookieContainer();
            }
            else
            {
                // Sharing the container sends the cookies saved by Login, Register or an earlier
                // post, and cookies from this exchange land in the same object.
                request.CookieContainer = cookieContainer;
            }

            // Set the content-type for the request to form-encoded
            request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";

            // Always use POST
            request.Method = "POST";

            try
            {
                // Set a user agent
                request.UserAgent = "Mozilla/5.0 (Macintosh; U; Intel Mac OS X 10.6; en-US; rv:1.9.2.3) Gecko/20100401 Firefox/3.6.3";

                // Initiate the process of creating the stream which will upload the data
                request.BeginGetRequestStream(new AsyncCallback(PostQuestionStreamCallback), request);
            }
            catch (WebException ex)
            {
                return;
            }
        }
        /// <summary>
        /// Runs when the request stream is ready. It writes the pending fields as a form body, then
        /// starts reading the response; a failure at this stage raises QuestionPosted with a null
        /// Question.
        /// </summary>
        private void PostQuestionStreamCallback(IAsyncResult asynchronousResult)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)asynchronousResult.AsyncState;

                // End the operation
                using (Stream postStream = request.EndGetRequestStream(asynchronousResult))
                {
                    // The values come from the shared pending fields as they are at this moment,
                    // not from the arguments of the PostQuestion call that started this request.
                    string strBody = FormEncode(pendingBody);
                    string strTags = FormEncode(pendingTags);
                    string strCategory = FormEncode(pendingCategory);

                    // For example, body "Hi?", tags "a b" and category "c" give
                    // "Body=Hi%3F&TagsCommaSeparated=a%20b&CategorySlug=c".
                    string postData = String.Format("Body={0}&TagsCommaSeparated={1}&CategorySlug={2}", strBody, strTags, strCategory);

                    byte[] postBytes = Encoding.UTF8.GetBytes(postData);
                    postStream.Write(postBytes, 0, postBytes.Length);
                }

                // Grab the response from the server
                request.BeginGetResponse(new AsyncCallback(PostQuestionCompleted), request);
            }
            catch (Exception)
            {
                if (QuestionPosted != null)
                {
                    QuestionPosted(this, new QuestionPostedEventArgs(null, DateTime.UtcNow));
                }
            }
        }
        /// <summary>
        /// Expects the reply to be a single serialized Nugget. On success, the request's container,
        /// with this response's cookies added, becomes the shared one, so a first post made without
        /// a session starts one.
        /// </summary>
        private void PostQuestionCompleted(IAsyncResult asynchronousResult)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)asynchronousResult.AsyncState;
                HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(asynchronousResult);
                using (StreamReader streamReader1 = new StreamReader(response.GetResponseStream()))
                {
                    string result = streamReader1.ReadToEnd();
                    // Any deserialization error jumps to the catch, and handlers then receive a
                    // null Question that they must check.
                    Nugget question = (Nugget)new XmlSerializer(typeof(Nugget)).Deserialize(new StringReader(result));
                    cookieContainer = request.CookieContainer;
                    cookieContainer.Add(new Uri(BASE_URL), response.Cookies);
                    if (QuestionPosted != null)
                    {
                        QuestionPosted(this, new QuestionPostedEventArgs(question, DateTime.UtcNow));
                    }
                }
            }
            catch (Exception)
            {
                if (QuestionPosted != null)
                {
                    QuestionPosted(this, new QuestionPostedEventArgs(null, DateTime.UtcNow));
                }
            }
        }
        /// <summary>
        /// Unlike the other download callbacks, this one writes the exception message to the
        /// console before raising its event with null.
        /// </summary>
        private void DownloadCategoryListCompleted(IAsyncResult asynchronousResult)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)asynchronousResult.AsyncState;
                HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(asynchronousResult);
                using (StreamReader streamReader1 = new StreamReader(response.GetResponseStream()))
                {
                    string result = streamReader1.ReadToEnd();
                    // DeserializeCategoryList returns null instead of throwing on bad XML, so
                    // Categories can be null even on this path.
                    CategoryList catList = DeserializeCategoryList(result);
                    if (CategoriesDownloaded != null)
                    {
                        CategoriesDownloaded(this, new CategoriesDownloadedEventArgs(catList, DateTime.UtcNow));
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                if (CategoriesDownloaded != null)
                {
                    CategoriesDownloaded(this, new CategoriesDownloadedEventArgs(null, DateTime.UtcNow));
                }
            }
        }

        public void GetTopicsForCategory(string categorySlug)
        {
            // The slug is joined into the path unchanged; for slug "news" the path is
            // /topics/in/news.
            string url = BASE_URL + "/topics/in/" + categorySlug + "?format=xml";
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
            request.BeginGetResponse(new AsyncCallback(DownloadTopicListCompleted), request);
        }

        /// <summary>
        /// Reads the whole body, deserializes it and raises the event. Any exception, including the
        /// WebException that EndGetResponse throws for an HTTP error status, leads to a null
        /// TopicList.
        /// </summary>
        private void DownloadTopicListCompleted(IAsyncResult asynchronousResult)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)asynchronousResult.AsyncState;
                HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(asynchronousResult);
                using (StreamReader streamReader1 = new StreamReader(response.GetResponseStream()))
                {
                    string result = streamReader1.ReadToEnd();
                    TopicList topicList = DeserializeTopicList(result);
                    if (TopicsDownloaded != null)
                    {
                        TopicsDownloaded(this, new TopicsDownloadedEventArgs(topicList, DateTime.UtcNow));
                    }
                }
            }
            catch (Exception)
            {
                if (TopicsDownloaded != null)
                {
                    TopicsDownloaded(this, new TopicsDownloadedEventArgs(null, DateTime.UtcNow));
                }
            }
        }

        public void GetTags()
        {
            // Requests the top tags, and the results arrive in DownloadTagListCompleted.
            String strUrl = BASE_URL + "/tags/top/?format=xml";
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(new Uri(strUrl));
            req.BeginGetResponse(new AsyncCallback(DownloadTagListCompleted), req);
        }

        private void DownloadTagListCompleted(IAsyncResult asynchronousResult)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)asynchronousResult.AsyncState;
                HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(asynchronousResult);
                using (StreamReader streamReader1 = new StreamReader(response.GetResponseStream()))
                {
                    string result = streamReader1.ReadToEnd();
                    // A null result from DeserializeTagList is passed on to handlers just like a
                    // failure.
                    TagList tagList = DeserializeTagList(result);
                    if (TagsDownloaded != null)
                    {
                        TagsDownloaded(this, new TagsDownloadedEventArgs(tagList, DateTime.UtcNow));
                    }
                }
            }
            catch (Exception)
            {
                if (TagsDownloaded != null)
                {
                    TagsDownloaded(this, new TagsDownloadedEventArgs(null, DateTime.UtcNow));
                }
            }
        }

        public void GetQuestionsForTopic(string topicSlug, int pageNumber, int pageSize)
        {
            // The page number is appended as decimal text; for slug "s" and page 2 the path
            // becomes /questions/in/s/page/2.
            String strUrl = BASE_URL + "/questions/in/" + topicSlug + "/page/" + pageNumber.ToString() + "?format=xml";
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(new Uri(strUrl));
            req.BeginGetResponse(new AsyncCallback(DownloadQuestionListCompleted), req);
        }

        private void DownloadQuestionListCompleted(IAsyncResult asynchronousResult)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)asynchronousResult.AsyncState;
                HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(asynchronousResult);
                using (StreamReader streamReader1 = new StreamReader(response.GetResponseStream()))
                {
                    string result = streamReader1.ReadToEnd();
                    // The reply must deserialize as a NuggetList; a parse failure gives null here
                    // rather than an exception.
                    NuggetList questionList = DeserializeNuggetList(result);
                    if (QuestionsDownloaded != null)
                    {
                        QuestionsDownloaded(this, new QuestionsDownloadedEventArgs(questionList, DateTime.UtcNow));
                    }
                }
            }
            catch (Exception)
            {
                if (QuestionsDownloaded != null)
                {
                    QuestionsDownloaded(this, new QuestionsDownloadedEventArgs(null, DateTime.UtcNow));
                }
            }
        }

        public void GetQuestionsForTag(string tagSlug, int pageNumber, int pageSize)
        {
            // Same scheme under /questions/tagged/; tag "t", page 3 gives
            // /questions/tagged/t/page/3.
            String strUrl = BASE_URL + "/questions/tagged/" + tagSlug + "/page/" + pageNumber.ToString() + "?format=xml";
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(new Uri(strUrl));
            req.BeginGetResponse(new AsyncCallback(DownloadTagQuestionListCompleted), req);
        }

        /// <summary>
        /// Matches DownloadQuestionListCompleted step for step and raises the same event.
        /// </summary>
        private void DownloadTagQuestionListCompleted(IAsyncResult asynchronousResult)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)asynchronousResult.AsyncState;
                HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(asynchronousResult);
                using (StreamReader streamReader1 = new StreamReader(response.GetResponseStream()))
                {
                    string result = streamReader1.ReadToEnd();
                    NuggetList questionList = DeserializeNuggetList(result);
                    if (QuestionsDownloaded != null)
                    {
                        QuestionsDownloaded(this, new QuestionsDownloadedEventArgs(questionList, DateTime.UtcNow));
                    }
                }
            }
            catch (Exception)
            {
                if (QuestionsDownloaded != null)
                {
                    QuestionsDownloaded(this, new QuestionsDownloadedEventArgs(null, DateTime.UtcNow));
                }
            }
        }

        public void GetUsers()
        {
            String strUrl = BASE_URL + "/users/?format=xml";
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(new Uri(strUrl));
            // Results arrive through DownloadUserListCompleted as a UserList, or null on any
            // failure.
            req.BeginGetResponse(new AsyncCallback(DownloadUserListCompleted), req);
        }

        private void DownloadUserListCompleted(IAsyncResult asynchronousResult)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)asynchronousResult.AsyncState;
                HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(asynchronousResult);
                using (StreamReader streamReader1 = new StreamReader(response.GetResponseStream()))
                {
                    string result = streamReader1.ReadToEnd();
                    UserList userList = DeserializeUserList(result);
                    if (UsersDownloaded != null)
                    {
                        UsersDownloaded(this, new UsersDownloadedEventArgs(userList, DateTime.UtcNow));
                    }
                }
            }
            catch (Exception)
            {
                if (UsersDownloaded != null)
                {
                    UsersDownloaded(this, new UsersDownloadedEventArgs(null, DateTime.UtcNow));
                }
            }
        }

        /// <summary>
        /// Encodes the string as UTF-8, wraps the bytes in a MemoryStream and lets XmlSerializer
        /// read it. The root element must match what the target type expects, and any error is
        /// written to the console and returned as null rather than thrown.
        /// </summary>
        public CategoryList DeserializeCategoryList(string pXmlizedString)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CategoryList));
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(StringToUTF8ByteArray(pXmlizedString));

                return (CategoryList)serializer.Deserialize(memoryStream);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }

        public TopicList DeserializeTopicList(string pXmlizedString)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TopicList));
                // A new serializer is created on every call, with the same null-on-failure
                // contract as DeserializeCategoryList.
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(StringToUTF8ByteArray(pXmlizedString));

                return (TopicList)serializer.Deserialize(memoryStream);
            }
            catch (Exception e) { Console.WriteLine(e.Message); return null; }
        }

        public TagList DeserializeTagList(string pXmlizedString)
        {
            try
            {
                // Returns null on malformed XML or a mismatched root element, after printing the
                // message.
                XmlSerializer serializer = new XmlSerializer(typeof(TagList));
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(StringToUTF8ByteArray(pXmlizedString));

                return (TagList)serializer.Deserialize(memoryStream);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }

        public NuggetList DeserializeNuggetList(string pXmlizedString)
        {
            try
            {
                // Used by both question-list callbacks, so both receive null on the same kinds of
                // failure.
                XmlSerializer serializer = new XmlSerializer(typeof(NuggetList));
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(StringToUTF8ByteArray(pXmlizedString));

                return (NuggetList)serializer.Deserialize(memoryStream);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }

        public UserList DeserializeUserList(string pXmlizedString)
        {
            try
            {
                // The whole string must be one serialized UserList; a partial or empty reply
                // yields null.
                XmlSerializer serializer = new XmlSerializer(typeof(UserList));
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(StringToUTF8ByteArray(pXmlizedString));

                return (UserList)serializer.Deserialize(memoryStream);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }
        /// <summary>
        /// Login and Register build their User by string searching rather than through this method,
        /// which needs the whole string to be one serialized User.
        /// </summary>
        public User DeserializeUser(string pXmlizedString)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(User));
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(StringToUTF8ByteArray(pXmlizedString));

                return (User)serializer.Deserialize(memoryStream);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }
        private string UTF8ByteArrayToString(Byte[] characters)
        {

            UTF8Encoding encoding = new UTF8Encoding();
            // Decodes every byte of the array as UTF-8, the reverse of StringToUTF8ByteArray.
            string constructedString = encoding.GetString(characters, 0, characters.Length);
            return (constructedString);
        }
        public byte[] StringToUTF8ByteArray(string pXmlString)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            // GetBytes writes no byte order mark, so the array starts with the first character,
            // and an empty string gives an empty array.
            Byte[] byteArray = encoding.GetBytes(pXmlString);
            return byteArray;
        }

        // Returns the text between <elementName> and </elementName> in the given XML
        private static string GetElementValue(string xml, string elementName)
        {
            string openTag = "<" + elementName + ">";
            // Only the first opening and first closing tag count. For "<UserID>42</UserID>" and
            // "UserID", the open tag has 8 characters, so start is 0+8=8; the closing tag is at
            // 10, so length is 2 and the result is "42". A missing closing tag makes length
            // negative and Substring throw.
            int start = xml.IndexOf(openTag) + openTag.Length;
            int length = xml.IndexOf("</" + elementName + ">") - start;
            return xml.Substring(start, length);
        }

        // Escapes a value for use in a form-encoded request body
        private static string FormEncode(string value)
        {
            // Null becomes an empty field. Otherwise Uri.EscapeDataString percent-encodes
            // everything outside letters, digits and a few unreserved marks, so "a b&c" becomes
            // "a%20b%26c", with spaces sent as %20 rather than +.
            return value == null ? "" : Uri.EscapeDataString(value);
        }
        #endregion

    }
}
