namespace Ads
{
    /// <summary>
    /// What a placement asks of the ads manager.
    /// </summary>
    public interface IAdsManager
    {
        bool IsRemoved { get; }
    }
}
