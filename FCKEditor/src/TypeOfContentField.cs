namespace FCKEditor
{
    /// <summary>
    /// Which description the editor holds: the master product's (content list) or a site's (contentSlave).
    /// The product window names the master description Sell (as it opens) and Content (its 기본 node in the site tree).
    /// </summary>
    public enum TypeOfContentField
    {
        Master,
        Slave,
        Sell = Master,
        Content = Master,
    }
}
