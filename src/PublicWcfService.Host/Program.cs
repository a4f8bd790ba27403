using System;
using System.ServiceModel;
using System.Threading;

namespace PublicWcfService.Host
{
    /// <summary>
    /// Opens HesabSVC and ManualSanadSVC on the endpoints named in App.config and keeps them open
    /// until the process is stopped. The database provider is named there too (entityFramework
    /// codeConfigurationType).
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var hesab = new ServiceHost(typeof(HesabSVC));
            var manualSanad = new ServiceHost(typeof(ManualSanadSVC));
            hesab.Open();
            manualSanad.Open();
            foreach (var host in new[] { hesab, manualSanad })
                foreach (var endpoint in host.Description.Endpoints)
                    Console.WriteLine("{0} at {1}", endpoint.Contract.Name, endpoint.Address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
