/*
 * 相机搜索: the device search of Form_Tcc_DeviceSearch, asking the search control for cameras
 * (the device dialog opens it for model "04").
 */
namespace ZendeVia.Tcc
{
    public class Form_Tcc_CameraSearch : Form_Tcc_DeviceSearch
    {
        public Form_Tcc_CameraSearch()
        {
            this.SearchFamily = 1;
            this.Text = "相机搜索";
        }
    }
}
