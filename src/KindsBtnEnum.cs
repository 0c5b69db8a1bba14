/// <summary>
/// Tabs of the leaderboard screen.
/// </summary>
public enum KindsBtnEnum
{
	BestScore,
	Statistic
}
