/*
 * Holds three fixed Guid strings as constants and exposes each one as a Guid property. Each
 * property parses its string anew on every read, so repeated reads return equal values.
 */
using System;

namespace Db_Models
{
    public class Pub_Admin
    {
        public const string AdminIDStr = "00000000-0000-0000-0000-000000888888";
        public const string optIDStr = "00000000-0000-0000-0000-000000111111";
        public const string cwIDStr = "00000000-0000-0000-0000-000000666666";
        /// <summary>
        /// Pub_OptInfo uses this value as its default role.
        /// </summary>
        public static System.Guid AdminID
        {
            get
            {
                return new System.Guid(AdminIDStr);
            }
        }

        public static System.Guid OptID
        {
            get
            {
                return new System.Guid(optIDStr);
            }
        }

        public static System.Guid CwID
        {
            get
            {
                return new System.Guid(cwIDStr);
            }
        }
    }
}
