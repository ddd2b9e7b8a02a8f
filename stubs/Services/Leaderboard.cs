// Stand-in for the leaderboard and sign-in service (Google Play Games, through its plugin) that
// LeaderboardController messages as its Receiver. It prints each request, nothing more.
using UnityEngine;

public class LeaderboardService : MonoBehaviour
{
	public void ConncetButtonPress() => Engine.Say("Leaderboard: ConncetButtonPress");
	public void ShowGlobal() => Engine.Say("Leaderboard: ShowGlobal");
	public void ShowAllTime() => Engine.Say("Leaderboard: ShowAllTime");
	public void SubmitScore() => Engine.Say("Leaderboard: SubmitScore");
	public void LoadScore() => Engine.Say("Leaderboard: LoadScore");
}
