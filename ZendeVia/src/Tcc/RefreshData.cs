/*
 * Declares a parameterless void callback shaped like UpdateView, though the two delegate types
 * aren't assignable to each other.
 */
namespace ZendeVia.Tcc
{
    using System.Runtime.CompilerServices;

    public delegate void RefreshData();
}
