/*
 * STAND-IN, not the original library: pldPostAndGet was a COM HTTP helper that isn't available here.
 * It keeps the one member 021's OutForm calls, BolWinInetPost, and does the POST with the
 * framework's HttpWebRequest.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace pldPostAndGet
{
    /// <summary>The library's interface: what OutForm casts the helper to.</summary>
    public interface _ClsPostAndGet
    {
        bool BolWinInetPost(ref string url, ref string postData, ref string response, ref string header, ref byte status, ref short timeout);
    }

    public class ClsPostAndGet : _ClsPostAndGet
    {
        /// <summary>
        /// Posts postData (form-encoded, UTF-8) to url, waiting at most timeout milliseconds.
        /// Returns true when the server answered with a 2xx status; response then holds the body,
        /// header the response headers, and status is 1. On any failure it returns false, status is
        /// 0 and response holds what the server sent, if anything.
        /// </summary>
        public bool BolWinInetPost(ref string url, ref string postData, ref string response, ref string header, ref byte status, ref short timeout)
        {
            status = 0;
            response = string.Empty;
            header = string.Empty;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                if (timeout > 0)
                {
                    request.Timeout = timeout;
                    request.ReadWriteTimeout = timeout;
                }
                byte[] body = Encoding.UTF8.GetBytes(postData ?? string.Empty);
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (HttpWebResponse reply = (HttpWebResponse)request.GetResponse())
                {
                    ReadReply(reply, ref response, ref header);
                    int code = (int)reply.StatusCode;
                    if (code >= 200 && code < 300)
                    {
                        status = 1;
                        return true;
                    }
                }
            }
            catch (WebException ex)
            {
                HttpWebResponse reply = ex.Response as HttpWebResponse;
                if (reply != null)
                {
                    using (reply)
                    {
                        ReadReply(reply, ref response, ref header);
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        private static void ReadReply(HttpWebResponse reply, ref string response, ref string header)
        {
            header = reply.Headers.ToString();
            Encoding encoding = Encoding.UTF8;
            if (!string.IsNullOrEmpty(reply.CharacterSet))
            {
                try
                {
                    encoding = Encoding.GetEncoding(reply.CharacterSet);
                }
                catch (ArgumentException)
                {
                }
            }
            using (StreamReader reader = new StreamReader(reply.GetResponseStream(), encoding))
            {
                response = reader.ReadToEnd();
            }
        }
    }
}
