/*
 * Declares a void callback that receives one Pub_FunModuleInfo, with handlers receiving the same
 * instance.
 */
namespace ZendeVia.FunModule
{
    using Db_Models;
    using System.Runtime.CompilerServices;

    public delegate void EventCustomerNavicat(Pub_FunModuleInfo module);
}
