// Stand-in for the questions site that 001's and 002's THServiceClient call (no such site can be
// had here). A small HTTP server bound to 127.0.0.1 that keeps categories, topics, users and
// questions in memory, seeded from questions-site.xml, and answers the site's paths in the XML the
// clients read. The clients reach it as their HTTP proxy, so it answers by path whatever the host
// name; an https address reaches it as a tunnel (CONNECT) whose TLS it ends with its own self-signed
// certificate, questions-site.pfx. Sign-in is a plain stand-in: passwords are kept as given and a
// session is a random cookie.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace Stubs
{
    public class QuestionsSite
    {
        const int PageSize = 10;
        const string SessionCookie = "session";

        class SiteUser
        {
            public int Id;
            public string Name, Password, Email, Avatar, CitizenType;
            public bool IsUnder13;
            public DateTime Created = DateTime.UtcNow;
        }

        class Question
        {
            public int Id;
            public string Category, Body;
            public List<string> Tags;
            public SiteUser User;
            public DateTime Created;
        }

        class Reply
        {
            public int Status = 200;
            public XElement Body;
            public string Session;
        }

        readonly object sync = new object();
        readonly XElement categories;
        readonly List<XElement> topics;
        readonly List<SiteUser> users = new List<SiteUser>();
        readonly List<Question> questions = new List<Question>();
        readonly Dictionary<string, SiteUser> sessions = new Dictionary<string, SiteUser>();
        readonly X509Certificate2 certificate;
        TcpListener listener;

        public QuestionsSite(string dataFile)
        {
            XElement data = XElement.Load(dataFile);
            certificate = new X509Certificate2(Path.ChangeExtension(dataFile, ".pfx"), "");
            categories = data.Element("Categories");
            topics = data.Element("Topics").Elements("Topic").ToList();
            foreach (XElement u in data.Element("Users").Elements("User"))
            {
                users.Add(new SiteUser
                {
                    Id = (int)u.Element("UserID"), Name = (string)u.Element("DisplayName"), Password = (string)u.Attribute("Password"),
                    Email = (string)u.Element("Email"), Avatar = (string)u.Element("Avatar"), CitizenType = (string)u.Element("CitizenType"),
                    IsUnder13 = (bool)u.Element("IsUnder13")
                });
            }
            foreach (XElement q in data.Element("Questions").Elements("Question"))
            {
                AddQuestion((string)q.Attribute("Category"), q.Value, (string)q.Attribute("Tags"), users.First(u => u.Id == (int)q.Attribute("User")));
            }
        }

        /// <summary>Starts answering on 127.0.0.1 at the given port (0: a free one) and returns the port.</summary>
        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public void Stop()
        {
            listener.Stop();
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                // A client that drops its connection, as one that refuses the certificate does, ends
                // only its own exchange.
                ThreadPool.QueueUserWorkItem(delegate { try { Serve(client); } catch (IOException) { } });
            }
        }

        #region HTTP

        void Serve(TcpClient client)
        {
            using (client)
            {
                Stream stream = client.GetStream();
                // The connection stays open for the client's next request, until the client closes it.
                for (string line = ReadLine(stream); line != ""; line = ReadLine(stream))
                {
                    string[] requestLine = line.Split(' ');
                    Dictionary<string, string> headers = ReadHeaders(stream);
                    if (requestLine[0] == "CONNECT")
                    {
                        // An https address: the tunnel's TLS ends here, with the stand-in's own certificate.
                        Write(stream, "HTTP/1.1 200 Connection established\r\n\r\n");
                        SslStream tls = new SslStream(stream);
                        tls.AuthenticateAsServer(certificate);
                        stream = tls;
                        requestLine = ReadLine(stream).Split(' ');
                        headers = ReadHeaders(stream);
                    }
                    string value;
                    if (headers.TryGetValue("Expect", out value) && value.ToLowerInvariant() == "100-continue")
                    {
                        Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                    }
                    byte[] body = new byte[headers.TryGetValue("Content-Length", out value) ? int.Parse(value) : 0];
                    for (int read = 0; read < body.Length; )
                    {
                        read += stream.Read(body, read, body.Length - read);
                    }
                    string session = null;
                    if (headers.TryGetValue("Cookie", out value))
                    {
                        session = value.Split(';').Select(c => c.Trim()).Where(c => c.StartsWith(SessionCookie + "=")).Select(c => c.Substring(SessionCookie.Length + 1)).FirstOrDefault();
                    }

                    Uri url = new Uri(new Uri("http://site/"), requestLine[1]);
                    Reply reply;
                    lock (sync)
                    {
                        reply = Handle(requestLine[0], url.AbsolutePath.Trim('/').Split('/'), ParseForm(Encoding.UTF8.GetString(body)), session, stream is SslStream);
                    }

                    byte[] content = Encoding.UTF8.GetBytes(reply.Body.ToString(SaveOptions.DisableFormatting));
                    StringBuilder head = new StringBuilder();
                    head.AppendFormat("HTTP/1.1 {0} {1}\r\n", reply.Status, reply.Status == 200 ? "OK" : "Error");
                    head.Append("Content-Type: text/xml; charset=utf-8\r\n");
                    if (reply.Session != null)
                    {
                        head.AppendFormat("Set-Cookie: {0}={1}; path=/\r\n", SessionCookie, reply.Session);
                    }
                    head.AppendFormat("Content-Length: {0}\r\n\r\n", content.Length);
                    Write(stream, head.ToString());
                    stream.Write(content, 0, content.Length);
                }
            }
        }

        static Dictionary<string, string> ReadHeaders(Stream stream)
        {
            Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (string line = ReadLine(stream); line != ""; line = ReadLine(stream))
            {
                int colon = line.IndexOf(':');
                headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            return headers;
        }

        static string ReadLine(Stream stream)
        {
            StringBuilder line = new StringBuilder();
            for (int b = stream.ReadByte(); b != -1 && b != '\n'; b = stream.ReadByte())
            {
                if (b != '\r') line.Append((char)b);
            }
            return line.ToString();
        }

        static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        static Dictionary<string, string> ParseForm(string body)
        {
            Dictionary<string, string> form = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = pair.IndexOf('=');
                if (equals < 0) continue;
                form[WebUtility.UrlDecode(pair.Substring(0, equals))] = WebUtility.UrlDecode(pair.Substring(equals + 1));
            }
            return form;
        }

        #endregion

        #region Site

        Reply Handle(string method, string[] path, Dictionary<string, string> form, string session, bool secure)
        {
            SiteUser user = null;
            if (session != null) sessions.TryGetValue(session, out user);
            string route = method + " " + string.Join("/", path.Take(2));

            // Names and passwords are taken over https only.
            if (path[0] == "account" && !secure) return new Reply { Status = 403, Body = new XElement("Error", "Use https") };
            if (route == "GET categories/all") return new Reply { Body = categories };
            if (route == "POST account/authenticate") return SignIn(Field(form, "username"), Field(form, "Password"));
            if (route == "POST account/register-adult" || route == "POST account/register-child") return Register(form, path[1] == "register-child");
            if (route == "GET topics/in" && path.Length == 3)
            {
                return new Reply { Body = new XElement("Topics", topics.Where(t => (string)t.Attribute("Category") == path[2]).Select(t => new XElement("Topic", t.Elements()))) };
            }
            if (route == "GET tags/top") return new Reply { Body = TopTags() };
            if (route == "GET users") return new Reply { Body = new XElement("Users", users.Select(UserElement)) };
            if (route == "POST questions/in" && path.Length == 5 && path[3] == "create")
            {
                if (user == null) return new Reply { Status = 401, Body = new XElement("Error", "Sign in to post a question") };
                return new Reply { Body = NuggetElement(AddQuestion(path[2], Field(form, "Body"), Field(form, "TagsCommaSeparated"), user)) };
            }
            if (route == "GET questions/in" && path.Length == 5 && path[3] == "page")
            {
                HashSet<string> slugs = new HashSet<string>(topics.Where(t => (string)t.Attribute("Category") == path[2]).Select(t => (string)t.Element("Slug"))) { path[2] };
                int page = Math.Max(1, int.Parse(path[4]));
                return new Reply { Body = Nuggets(questions.Where(q => slugs.Contains(q.Category)).OrderByDescending(q => q.Id).Skip((page - 1) * PageSize).Take(PageSize)) };
            }
            if (route == "GET questions/tagged" && path.Length == 5 && path[3] == "page")
            {
                int page = Math.Max(1, int.Parse(path[4]));
                return new Reply { Body = Nuggets(questions.Where(q => q.Tags.Contains(path[2])).OrderByDescending(q => q.Id).Skip((page - 1) * PageSize).Take(PageSize)) };
            }
            return new Reply { Status = 404, Body = new XElement("Error", "Not found") };
        }

        static string Field(Dictionary<string, string> form, string name)
        {
            string value;
            return form.TryGetValue(name, out value) ? value : "";
        }

        Reply SignIn(string name, string password)
        {
            SiteUser user = users.FirstOrDefault(u => string.Equals(u.Name, name, StringComparison.OrdinalIgnoreCase) && u.Password == password);
            if (user == null) return new Reply { Body = new XElement("SignIn", new XElement("Success", "false")) };
            return new Reply
            {
                Body = new XElement("SignIn", new XElement("Success", "true"), new XElement("UserInfo", string.Join("||", user.Id, user.Avatar, user.CitizenType))),
                Session = NewSession(user)
            };
        }

        Reply Register(Dictionary<string, string> form, bool child)
        {
            string name = Field(form, "Username");
            if (name == "" || users.Any(u => string.Equals(u.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                return new Reply { Body = new XElement("Registration", new XElement("Error", "That name is not available")) };
            }
            SiteUser user = new SiteUser
            {
                Id = users.Max(u => u.Id) + 1, Name = name, Password = Field(form, "NewPassword"), Email = Field(form, "Email"),
                Avatar = Field(form, "avatar"), CitizenType = Field(form, "CitizenType"), IsUnder13 = child
            };
            users.Add(user);
            return new Reply
            {
                Body = new XElement("Registration", new XElement("UserID", user.Id), new XElement("Avatar", user.Avatar),
                    new XElement("CitizenType", user.CitizenType), new XElement("DisplayName", user.Name)),
                Session = NewSession(user)
            };
        }

        string NewSession(SiteUser user)
        {
            string session = Guid.NewGuid().ToString("N");
            sessions[session] = user;
            return session;
        }

        Question AddQuestion(string category, string body, string tagsCsv, SiteUser user)
        {
            Question question = new Question
            {
                Id = questions.Count + 1, Category = category, Body = body, User = user, Created = DateTime.UtcNow,
                Tags = tagsCsv.Split(',').Select(t => t.Trim()).Where(t => t != "").Distinct().ToList()
            };
            questions.Add(question);
            return question;
        }

        XElement TopTags()
        {
            var counts = questions.SelectMany(q => q.Tags).GroupBy(t => t).Select((g, i) => new { Id = i + 1, Name = g.Key, Count = g.Count() });
            return new XElement("Tags", counts.OrderByDescending(t => t.Count).ThenBy(t => t.Name).Select(t =>
                new XElement("Tag", new XElement("TagID", t.Id), new XElement("Name", t.Name), new XElement("Slug", t.Name), new XElement("Count", t.Count))));
        }

        XElement Nuggets(IEnumerable<Question> list)
        {
            return new XElement("Nuggets", list.OrderByDescending(q => q.Id).Select(NuggetElement));
        }

        XElement NuggetElement(Question q)
        {
            XElement place = categories.Elements("Category").Concat(topics).FirstOrDefault(c => (string)c.Element("Slug") == q.Category);
            string date = XmlConvert.ToString(q.Created, XmlDateTimeSerializationMode.Utc);
            return new XElement("Nugget",
                new XElement("NuggetID", q.Id),
                new XElement("Subject", q.Body.Length > 80 ? q.Body.Substring(0, 80) : q.Body),
                new XElement("Category", q.Category),
                new XElement("CategoryName", place == null ? q.Category : (string)place.Element("Name")),
                new XElement("Body", q.Body),
                new XElement("NuggetOriginator", new XElement("UserID", q.User.Id), new XElement("DisplayName", q.User.Name), new XElement("Avatar", q.User.Avatar)),
                new XElement("DateCreated", date),
                new XElement("DateModified", date),
                new XElement("UserSpecificTags", q.Tags.Select(t => new XElement("UserSpecificTagName", t))));
        }

        static XElement UserElement(SiteUser u)
        {
            return new XElement("User",
                new XElement("UserID", u.Id), new XElement("DisplayName", u.Name), new XElement("IsUnder13", u.IsUnder13 ? "true" : "false"),
                new XElement("Avatar", u.Avatar), new XElement("CitizenType", u.CitizenType),
                new XElement("DateCreated", XmlConvert.ToString(u.Created, XmlDateTimeSerializationMode.Utc)));
        }

        #endregion
    }
}
