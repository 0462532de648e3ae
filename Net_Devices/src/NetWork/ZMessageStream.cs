/*
 * Collects received bytes in one growable buffer and cuts messages off its front. Write appends
 * bytes and grows the array through EnsureCapacity. ReadMessage parses a 1-byte head and a 4-byte
 * length prefix, and ReadNoHeadMessage takes a count the caller gives. After a successful read,
 * Remove copies the remaining bytes into a new array of exactly that size, so capacity drops back
 * to length and the next Write grows it again.
 */
using System;
using Db_Models;
using System.IO;

namespace NetWork
{
    class ZMessageStream
    {
        /// <summary>
        /// Valid data is buffer[0..length); capacity is kept equal to buffer.Length.
        /// </summary>
        private byte[] buffer;
        private int length;
        private int capacity;


        public ZMessageStream()
        {
            this.buffer = new byte[0];
            this.length = 0;
            this.capacity = 0;
        }

        /// <summary>
        /// 获取一个完整的消息，如果返回true表示得到一条消息，否则表明消息不完整
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool ReadMessage(out ZMessage msg)
        {
            ZMessage message = new ZMessage();
            //缓冲中的数据，至少要1字节=消息头;4字节=描述消息长度的4字节
            if (this.length >= 5)
            {
                // BinaryReader reads the length little-endian. Example: bytes 07 03 00 00 00 AA BB
                // CC give length 8, head 7 and content length 3; 3 <= 8-5, so the 3 bytes are read
                // and Remove(8) empties the buffer.
                MemoryStream stream = new MemoryStream(this.buffer);
                BinaryReader reader = new BinaryReader(stream);
                message.head = reader.ReadByte();
                message.length = reader.ReadInt32();
                // A negative length prefix throws away all buffered bytes, not just this header.
                if (message.length < 0)
                {
                    reader.Close();
                    this.Remove(this.length);
                    msg = null;
                    return false;
                }
                if (message.length <= (this.length - 5))
                {
                    message.content = reader.ReadBytes(message.length);
                    reader.Close();
                    this.Remove(message.length + 5);
                    msg = message;
                    return true;
                }
                // An incomplete message stays buffered until later Writes bring the rest.
                msg = null;
                return false;
            }
            msg = null;
            return false;
        }

        /// <summary>
        /// 以无长度描述的方式，获取消息
        /// </summary>
        /// <param name="length">指定的数据长度</param>
        /// <param name="msg">返回数据</param>
        /// <returns></returns>
        public bool ReadNoHeadMessage(int length, out ZMessage msg)
        {
            msg = null;
            try
            {
                ZMessage message = new ZMessage();
                // If fewer than length bytes are buffered, ReadBytes returns only those, while
                // message.length keeps the requested count.
                MemoryStream stream = new MemoryStream(this.buffer, 0, this.length);
                BinaryReader reader = new BinaryReader(stream);
                message.head = 1;
                message.length = length;
                message.content = reader.ReadBytes(message.length);
                reader.Close();
                this.Remove(message.length);
                msg = message;
                return true;
            }
            catch (IOException ex)
            {
                return false;
            }


        }
        /// <summary>
        /// If count is more than length, everything is cleared. Example: length 10 and Remove(8)
        /// leave a 2-byte array with length and capacity both 2.
        /// </summary>
        public void Remove(int count)
        {
            if (count <= this.length)
            {
                byte[] buffer = new byte[this.length - count];
                Buffer.BlockCopy(this.buffer, count, buffer, 0, this.length - count);
                this.length = this.capacity = this.length - count;
                this.buffer = buffer;
            }
            else
            {
                this.buffer = new byte[0];
                this.length = this.capacity = 0;
            }
        }
        public void Write(byte[] bufferEx, int offset, int count)
        {
            // Clamps count to the bytes that exist after offset.
            if (count > bufferEx.Length - offset)
            {
                count = bufferEx.Length - offset;
            }
            this.EnsureCapacity(this.length + count);
            Buffer.BlockCopy(bufferEx, offset, this.buffer, this.length, count);
            this.length += count;
        }
        public void EnsureCapacity(int count)
        {
            if (count <= this.capacity)
            {
                return;
            }
            // Growth at least doubles. With capacity 4 and a need of 5, the new size is 8. From
            // capacity 0 the exact count is allocated.
            if (count < (2 * this.capacity))
            {
                count = 2 * this.capacity;
            }
            byte[] buffer = new byte[count];
            this.capacity = count;
            Buffer.BlockCopy(this.buffer, 0, buffer, 0, this.length);
            this.buffer = buffer;
        }
    }

}
