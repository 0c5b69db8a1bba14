// Stand-in for the Facebook SDK's result types: every share result is a success (no error, not cancelled).
namespace Facebook.Unity
{
	public interface IResult
	{
		string Error { get; }
		bool Cancelled { get; }
	}

	public interface IShareResult : IResult { }

	internal class ShareResult : IShareResult
	{
		public string Error { get { return null; } }
		public bool Cancelled { get { return false; } }
	}
}
