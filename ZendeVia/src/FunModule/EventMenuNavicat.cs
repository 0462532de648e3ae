/*
 * Declares a void callback taking a Pub_FunModuleInfo, with a signature identical to
 * EventCustomerNavicat's.
 */
namespace ZendeVia.FunModule
{
    using Db_Models;
    using System.Runtime.CompilerServices;

    public delegate void EventMenuNavicat(Pub_FunModuleInfo module);
}
