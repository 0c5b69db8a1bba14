namespace Ads
{
    /// <summary>
    /// The ad placements that UnityAdsManager serves.
    /// </summary>
    public enum Placement
    {
        NonRewarded,
        DoubleCoin,
        Rewarded,
        ContinuePlaying,
        MoreHP
    }
}
