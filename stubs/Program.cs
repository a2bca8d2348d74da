// The stubs program: starts the stand-in servers on 127.0.0.1 and runs until it is stopped.
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;

namespace Stubs
{
    public static class Program
    {
        public const int QuestionsSitePort = 8081;
        public const string DallasServiceAddress = "http://127.0.0.1:8082/DallasService";
        public const string TaskServiceAddress = "http://127.0.0.1:8083/TaskService";

        public static void Main()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            new QuestionsSite(Path.Combine(folder, "questions-site.xml")).Start(QuestionsSitePort);
            Console.WriteLine("Questions site (use as HTTP proxy): http://127.0.0.1:{0}/", QuestionsSitePort);

            MarsCatalogue catalogue = new MarsCatalogue(Path.Combine(folder, "mars-catalogue.xml"));
            Host(new DallasService(catalogue), typeof(IDallasService), DallasServiceAddress);
            Console.WriteLine("DallasService: {0}", DallasServiceAddress);
            Host(new TaskService(catalogue, Path.Combine(folder, "mars-as-art")), typeof(ITaskService), TaskServiceAddress);
            Console.WriteLine("TaskService: {0}", TaskServiceAddress);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Hosts the service at the address with a BasicHttpBinding that takes whole images.</summary>
        public static ServiceHost Host(object service, Type contract, string address)
        {
            BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = 16 * 1024 * 1024 };
            binding.ReaderQuotas.MaxArrayLength = 16 * 1024 * 1024;
            ServiceHost host = new ServiceHost(service);
            host.AddServiceEndpoint(contract, binding, address);
            host.Open();
            return host;
        }
    }
}
