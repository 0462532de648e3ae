/*
 * The panel that holds the main window's menu tiles (base of Newpanel).
 */
using System.Windows.Forms;

namespace ZendeVia.FunModule
{
    public class MenuPanel : Panel
    {
    }
}
