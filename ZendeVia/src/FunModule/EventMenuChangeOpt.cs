/*
 * Declares a parameterless void callback, so handlers receive no detail about what changed.
 */
namespace ZendeVia.FunModule
{
    using System.Runtime.CompilerServices;

    public delegate void EventMenuChangeOpt();
}
