/*
 * The entry point passes a single Park service to ServiceBase.Run, which hands it to the service
 * control manager.
 */
using System.ServiceProcess;


namespace ParkSystem
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new Park() 
			}; 
            ServiceBase.Run(ServicesToRun);

        }
    }
}
