namespace EMPFTPClient
{
    /// <summary>
    /// The image-hosting plan the FTP manager is opened for (EMP passes it from the user's EAS options).
    /// </summary>
    public enum IHTVersionType
    {
        none,
        Import,
        Export,
        orderHost,
    }
}
