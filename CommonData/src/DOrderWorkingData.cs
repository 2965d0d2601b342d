/*
 * Carries an array of code strings, marked as a data member so contract serialization includes it.
 */
using System;
using System.Security.Cryptography;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Runtime.Serialization.Json;


namespace CommonData
{
    [Serializable, System.Runtime.Serialization.DataContract]
    public class DOrderWorkingData
    {
        [System.Runtime.Serialization.DataMember]
        public string[] codes;
    }
}
