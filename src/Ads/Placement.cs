namespace Ads
{
    // The ad placements that UnityAdsManager serves.
    public enum Placement
    {
        NonRewarded,
        DoubleCoin,
        Rewarded,
        ContinuePlaying,
        MoreHP
    }
}
