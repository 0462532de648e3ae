/*
 * Stand-in for the USB licence dongle (加密锁) the program checks before monitoring, saving
 * vehicles and batch imports. No dongle can be attached here and no key exists, so every check
 * refuses and hands back the message the callers show; there is no setting, date or path that
 * makes one pass.
 */
namespace Tcc_UserLibriary.CommFun
{
    public sealed class DOG
    {
        /// <summary>What a check reports when it finds no dongle.</summary>
        private const string NoDogMessage = "未检测到加密锁，请插入正确的加密锁后再试！";

        private static readonly DOG instance = new DOG();

        private DOG()
        {
        }

        public static DOG getInstance()
        {
            return instance;
        }

        /// <summary>Whether a valid dongle is present. Always false: none can be found here.</summary>
        public bool CheckDog(ref string message)
        {
            message = NoDogMessage;
            return false;
        }

        /// <summary>Whether the dongle licenses the business functions. Always false.</summary>
        public bool CheckDogBusiness(ref string message)
        {
            return CheckDog(ref message);
        }

        /// <summary>
        /// Whether the dongle licenses vehicleCount registered vehicles. Always false.
        /// </summary>
        public bool CheckDogBusiness(int vehicleCount, ref string message)
        {
            return CheckDog(ref message);
        }
    }
}
