/*
 * Defines OffLineThreadF, whose only member is an empty parameterless constructor, so creating one
 * does nothing and holds no state.
 */
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Db_Services;
using ElneRix;
using System.Drawing.Imaging;
using Tcc_UserLibriary;

namespace DallaVia.Sdk_F
{
    public class OffLineThreadF
    {

        public OffLineThreadF()
        {

        }
    }


}
