/*
 * Declares a parameterless int-returning callback; with several handlers attached, invocation
 * returns only the last handler's value.
 */
namespace ZendeVia.Tcc
{
    using System.Runtime.CompilerServices;

    public delegate int Progess();
}
