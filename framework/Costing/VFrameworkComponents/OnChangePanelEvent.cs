namespace VFrameworkComponents
{
    /// <summary>Tells that the content of a panel was changed by the user.</summary>
    public delegate void OnChangePanelEvent(object Sender);
}
