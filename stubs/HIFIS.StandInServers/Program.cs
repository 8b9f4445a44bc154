// Stands in for the two outside servers HIFIS calls (the national NHIS service and the central bed-availability
// service): opens both on 127.0.0.1 until stopped (Ctrl+C or a signal).
//   mono HIFIS.StandInServers.exe [--data FOLDER] [--nhis-port 8733] [--beds-port 8734]
// NHIS:             http://127.0.0.1:8733/NHIS.svc
// Bed availability: http://127.0.0.1:8734/BedAvailability.asmx
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using HIFIS.DOMAIN.NHISService;

namespace HIFIS.StandInServers
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var data = Path.Combine(Path.GetTempPath(), "hifis-standins");
            int nhisPort = 8733, bedsPort = 8734;
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--data": data = args[i + 1]; break;
                    case "--nhis-port": nhisPort = int.Parse(args[i + 1]); break;
                    case "--beds-port": bedsPort = int.Parse(args[i + 1]); break;
                    default: Console.Error.WriteLine("Unknown option " + args[i]); return 2;
                }
            }
            Store.Open(data);

            var nhis = Host(typeof(NhisStandIn), typeof(INHIS), "http://127.0.0.1:" + nhisPort + "/NHIS.svc");
            var beds = Host(typeof(BedAvailabilityStandIn), typeof(IBedAvailabilitySoap), "http://127.0.0.1:" + bedsPort + "/BedAvailability.asmx");
            try
            {
                nhis.Open();
                beds.Open();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("The stand-ins could not open ports {0} and {1}: {2}", nhisPort, bedsPort, e.Message);
                return 1;
            }
            Console.WriteLine("Stand-ins open (data in {0}):", Store.Folder);
            Console.WriteLine("  NHIS             {0}", nhis.Description.Endpoints[0].Address.Uri);
            Console.WriteLine("  bed availability {0}", beds.Description.Endpoints[0].Address.Uri);

            var stopped = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stopped.Set(); };
            stopped.WaitOne();
            nhis.Close();
            beds.Close();
            return 0;
        }

        /// <summary>
        /// A service at one address; a GET of the address answers with its metadata page, as the real servers do
        /// (Helper.PingNHIS checks the NHIS address so).
        /// </summary>
        private static ServiceHost Host(Type service, Type contract, string address)
        {
            var host = new ServiceHost(service, new Uri(address));
            host.AddServiceEndpoint(contract, Binding(), "");
            host.Description.Behaviors.Add(new ServiceMetadataBehavior { HttpGetEnabled = true });
            return host;
        }

        /// <summary>SOAP 1.1 over HTTP with room for export files.</summary>
        private static BasicHttpBinding Binding()
        {
            var binding = new BasicHttpBinding
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                MaxBufferPoolSize = int.MaxValue,
                // listen on 127.0.0.1 itself, not on every address
                HostNameComparisonMode = HostNameComparisonMode.Exact
            };
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.ReaderQuotas.MaxDepth = 128;
            binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
            return binding;
        }
    }
}
