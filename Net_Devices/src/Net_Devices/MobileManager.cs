/*
 * Holds a static Hashtable and a static lock object shared across the process; callers must lock
 * TelLock themselves.
 */
using System.Collections;

namespace Net_Devices
{
    public class MobileManager
    {
        public static Hashtable MobileList = new Hashtable();
        public static object TelLock = new object();
    }
}
