namespace NetWork
{
    /// <summary>
    /// One message cut out of the received bytes by ZMessageStream: a 1-byte head, the 4-byte
    /// content length, then the content.
    /// </summary>
    class ZMessage
    {
        public byte head;
        public int length;
        public byte[] content;
    }
}
