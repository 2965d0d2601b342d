namespace TalvoLin {
    /// <summary>
    /// The protocol used by the port mapping entry.
    /// </summary>
    public enum PortMappingTransportProtocol {
        /// <summary>
        /// This port mapping entry uses UDP.
        /// </summary>
        UDP = 1,
        /// <summary>
        /// This port mapping entry uses TCP.
        /// </summary>
        TCP = 2,
        /// <summary>
        /// This port mapping entry uses both UDP and TCP.
        /// </summary>
        Both = 3,
    }
}
