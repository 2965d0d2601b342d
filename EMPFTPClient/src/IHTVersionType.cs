// Stand-in for the maker's EMPFTPClient.dll (not in the tree): the image-hosting plan type EMP passes to FTPClientForm.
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
