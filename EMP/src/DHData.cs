/*
 * Serializable holder for three string values: an ID, a password and a name.
 */
using System;

namespace EMP {
    [Serializable]
    public class DHData {
        public string ID { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
    }
}
