/*
 * Declares an empty class whose only member is a parameterless constructor, so it carries no state
 * or behaviour.
 */
namespace Net_Videos
{
    public class C_VideoSdk
    {
        public C_VideoSdk() { }
    }
}
