using System;
using System.ServiceModel;
using System.Threading;

namespace JalroNor
{
    /// <summary>
    /// Hosts the Solvatec service from App.config (IIS hosted it from a .svc file).
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            using (ServiceHost host = new ServiceHost(typeof(Solvatec)))
            {
                host.Open();
                foreach (var endpoint in host.Description.Endpoints)
                    Console.WriteLine("Solvatec listening at " + endpoint.Address);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
