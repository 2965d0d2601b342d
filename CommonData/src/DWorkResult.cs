/*
 * Reports an operation's outcome as a success flag and a message, defaulting to success with an
 * empty message.
 */
using System;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;

namespace CommonData
{
    [Serializable]
    public class DWorkResult
    {
        public bool result { get; set; }

        public string msg { get; set; }

        public DWorkResult()
        {
            result = true;
            msg = "";
        }
    }
}
