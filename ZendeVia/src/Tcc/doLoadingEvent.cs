/*
 * Declares a parameterless int-returning callback matching Progess's shape, but as a separate,
 * non-interchangeable delegate type.
 */
namespace ZendeVia.Tcc
{
    using System.Runtime.CompilerServices;

    public delegate int doLoadingEvent();
}
