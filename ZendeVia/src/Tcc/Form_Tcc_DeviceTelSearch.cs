/*
 * 其他设备搜索: the device search of Form_Tcc_DeviceSearch for a lane's other device (its DeviceTel;
 * the device dialog opens it for model "60", 添加其他设备).
 */
namespace ZendeVia.Tcc
{
    public class Form_Tcc_DeviceTelSearch : Form_Tcc_DeviceSearch
    {
        public Form_Tcc_DeviceTelSearch()
        {
            this.SearchFamily = 2;
            this.Text = "其他设备搜索";
        }
    }
}
