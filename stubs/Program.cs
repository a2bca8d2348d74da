// The stubs program: starts the stand-in servers on 127.0.0.1 and runs until it is stopped.
using System;
using System.IO;
using System.Threading;

namespace Stubs
{
    public static class Program
    {
        public const int QuestionsSitePort = 8081;

        public static void Main()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            new QuestionsSite(Path.Combine(folder, "questions-site.xml")).Start(QuestionsSitePort);
            Console.WriteLine("Questions site (use as HTTP proxy): http://127.0.0.1:{0}/", QuestionsSitePort);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
