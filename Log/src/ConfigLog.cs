/*
 * Configures log4net from the application's configuration file when LoadLogConfig is called.
 */
using log4net.Config;

namespace Log
{
    public class ConfigLog : IConfigLog
    {
        /// <summary>
        /// 加载日志配置
        /// </summary>
        public void LoadLogConfig()
        {
            XmlConfigurator.Configure();
        }
    }
}
