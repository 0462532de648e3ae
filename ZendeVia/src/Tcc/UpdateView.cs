/*
 * Declares a parameterless void callback; multiple attached handlers run in the order they were
 * added.
 */
namespace ZendeVia.Tcc
{
    using System.Runtime.CompilerServices;

    public delegate void UpdateView();
}
