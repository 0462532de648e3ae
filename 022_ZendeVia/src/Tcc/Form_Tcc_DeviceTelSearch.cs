/*
 * 手持终端搜索: the device search of Form_Tcc_DeviceSearch, asking the search control for hand-held
 * terminals (the device dialog opens it for model "60").
 */
namespace ZendeVia.Tcc
{
    public class Form_Tcc_DeviceTelSearch : Form_Tcc_DeviceSearch
    {
        public Form_Tcc_DeviceTelSearch()
        {
            this.SearchFamily = 2;
            this.Text = "终端搜索";
        }
    }
}
