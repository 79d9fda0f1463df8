using System.ServiceProcess;

namespace ZenbeZa
{
    static class Program
    {
        /// <summary>
        /// The main entry point of the service; the service manager's runner calls it.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] { new Service1() };
            ServiceBase.Run(ServicesToRun);
        }
    }
}
