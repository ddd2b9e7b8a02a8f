// Stand-in for the store's in-app billing (Google Play billing, reached through its plugin), which
// the game's purchase object (kupipaket) asks to buy a pack. It prints each purchase asked for and
// answers unpaid; only a test's own call to SetPaid makes it answer paid.
using UnityEngine;

public static class Billing
{
	static bool paid;

	/// <summary>Makes the purchases that follow answer paid (tests only; Engine.Reset clears it).</summary>
	public static void SetPaid(bool value) => paid = value;

	/// <summary>Asks the store to buy a product; true only when it was paid.</summary>
	public static bool Purchase(string product)
	{
		Engine.Say("Billing: purchase " + product + (paid ? " paid" : " unpaid"));
		return paid;
	}
}
