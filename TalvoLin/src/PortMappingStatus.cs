namespace TalvoLin {
    /// <summary>
    /// The current status of a <seealso cref="TalvoLin.PortMapping"/> entry.
    /// </summary>
    public enum PortMappingStatus {
        /// <summary>
        /// This entry is not mapped.
        /// </summary>
        Unmapped,
        /// <summary>
        /// This entry is attempting to be mapped.
        /// </summary>
        Trying,
        /// <summary>
        /// This entry is currently mapped.
        /// </summary>
        Mapped,

    }
}
