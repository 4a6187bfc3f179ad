namespace DigitalBook
{
    /// <summary>
    /// Link highlight state of the controller, set when a link is made over the page text.
    /// </summary>
    public enum ApplicationLinkHighlight
    {
        LinkHighlight
    }
}
