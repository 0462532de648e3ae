/*
 * Runs as a Windows service that, on start, loads the logging configuration and then opens a
 * WebServiceHost for MyParkService. Any failure in these steps is logged instead of thrown. OnStop
 * does no work.
 */
using System;
using System.ServiceProcess;
using System.Timers;
using Log;
using System.ServiceModel;
using ParkService;
using System.ServiceModel.Web;


namespace ParkSystem
{
    public partial class Park : ServiceBase
    {
        private string module = "Park.cs";
        private IWriteLog logWrite = new WriteLog();
        private IConfigLog config = new ConfigLog();

        public Park()
        {
            InitializeComponent();
            
        }
        protected override void OnStart(string[] args)
        {
            try
            {
               // 装载日志配置文件
                config.LoadLogConfig(); 
                WebServiceHost host = new WebServiceHost(typeof(MyParkService));
                host.Open();
            }
            catch (Exception ex)
            {
                // Exceptions are caught here, so OnStart returns normally even if the host did not
                // open.
                logWrite.Log(LogConstant.LogType.Exception, module, "Error occurs on OnStart modules: {0}.", ex.Message);
                
            }


        }

        protected override void OnStop()
        {
         
        }
    
    }
}
