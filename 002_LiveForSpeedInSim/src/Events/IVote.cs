namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// A vote proposed, carried out (VoteAction) or cancelled (VoteCancel), as raised through Vote.
	/// </summary>
	public interface IVote
	{
	}
}
