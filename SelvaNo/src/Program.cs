using System.ServiceProcess;

namespace SelvaNo
{
    static class Program
    {
        static void Main()
        {
            // Run blocks here until the service manager stops the service.
            ServiceBase.Run(new ServiceBase[] { new SelvaNoService() });
        }
    }
}
