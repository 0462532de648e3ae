/*
 * Declares a public class with no fields, properties or methods.
 */
namespace ZendeVia.GeneralData
{
    public class UserCardConvert
    {
    }
}
