/*
 * Partial form class; this part declares only one static lock object.
 */
using System.Windows.Forms;

namespace ZendeVia.TccNew
{
    public partial class Form_Tcc_LedDebug : Form
    {
        /// <summary>
        /// Being static, one object exists per process, not per form.
        /// </summary>
        private static object msg_lock = new object();
    }
}
