namespace FCKEditor
{
    /// <summary>
    /// Which description the editor holds: the master product's (content list) or a site's (contentSlave);
    /// Sell and Content are set by product windows that load no stored description through the editor.
    /// </summary>
    public enum TypeOfContentField
    {
        Master,
        Slave,
        Sell,
        Content,
    }
}
