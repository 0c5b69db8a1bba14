namespace Ads
{
    // What a placement asks of the ads manager.
    public interface IAdsManager
    {
        bool IsRemoved { get; }
    }
}
