/*
 * STAND-IN for the C2GXORLib COM library (its XOR string decoder), which is not available here.
 * 017 Net_Devices uses it to read the licence file GrfCfg.Cfg (CheckCameraMAC) and the header key
 * in yktcfg.ini (ProtocolHead). This stand-in decodes nothing: DecryptStringHex always reports
 * failure with an empty string, so the licence check refuses and the protocol heads keep their
 * defaults.
 */
namespace C2GXORLib
{
    public class XOR
    {
        public string DecryptStringHex(string hexString, string key)
        {
            return string.Empty;
        }
    }
}
