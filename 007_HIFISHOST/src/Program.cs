using System;
using System.Collections.Generic;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.Threading;

namespace HIFIS.HOST
{
    /// <summary>
    /// The start of HIFIS: hosts every service of HIFIS.DOMAIN listed in App.config (system.serviceModel/services)
    /// until stopped.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Each open service keeps a thread waiting for requests: leave room for the ones that serve them.
            ThreadPool.SetMinThreads(200, 200);
            var stopped = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stopped.Set(); };

            if (HostDatabase.CreateIfMissing())
                Console.WriteLine("HIFIS host: database created.");
            var hosts = OpenServices();
            Console.WriteLine("HIFIS host: {0} services open. Press Ctrl+C to stop.", hosts.Count);
            stopped.WaitOne();

            foreach (var host in hosts)
                host.Close();
            return 0;
        }

        public static List<ServiceHost> OpenServices()
        {
            var hosts = new List<ServiceHost>();
            var services = (ServicesSection)ConfigurationManager.GetSection("system.serviceModel/services");
            foreach (ServiceElement service in services.Services)
            {
                var host = new ServiceHost(Type.GetType(service.Name + ", HIFIS.DOMAIN", true));
                host.Description.Behaviors.Add(new ParameterInspection());
                // A new service object (and so a new unit of work) for every call, as IIS gave them.
                host.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.PerCall;
                host.Open();
                hosts.Add(host);
                foreach (ServiceEndpoint endpoint in host.Description.Endpoints)
                    Console.WriteLine(endpoint.Address.Uri);
            }
            return hosts;
        }
    }
}
