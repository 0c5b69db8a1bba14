// Tabs of the leaderboard screen.
public enum KindsBtnEnum
{
	BestScore,
	Statistic
}
