/*
 * Runs the pack shop chain: kupiovin's carousel hands a chosen pack to kupiafr's window, which
 * passes it to kupipaket while menibrodovi pays the grants. Billing.SetPaid decides whether a
 * purchase succeeds, and parice starts at 5000.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 5: in-app purchase packs.</summary>
public class PurchaseTests : SceneTest
{
	// The pack carousel, its confirm window and the purchase object (both off until handed on),
	// and the hub that pays the grants.
	static kupiafr Shop()
	{
		// The reply is set before any shop component is added.
		Engine.Answer("https://unity3d.com", "ok");
		var shop = Add<kupiovin>("shop");
		shop.mesta = new Texture[8];
		var window = Add<kupiafr>("window");
		var buyer = Add<kupipaket>("buyer");
		var hub = Add<menibrodovi>("hub");
		hub.limiti = new[] { 1000 };
		hub.brodiav = new[] { "A", "B", "C", "D", "E", "F", "G", "H" };
		shop.PurchaseReceiver = window.gameObject;
		window.PurchaseObject = buyer.gameObject;
		window.meni = hub.gameObject;
		window.gameObject.SetActive(false);
		buyer.gameObject.SetActive(false);
		PlayerPrefs.SetInt("parice", 5000);
		Engine.Step();
		return window;
	}

	[Fact]
	public void PaidPackRaisesItsCounterAndTheHubPaysOnce()
	{
		Billing.SetPaid(true);
		Shop();
		Engine.Click("#3");
		Run(0.5f);
		Assert.True(Engine.Shows("BIG PACK!!!"));
		Engine.Click("Purchase");
		Run(0.5f);
		Assert.False(Engine.Shows("BIG PACK!!!"));
		// Paid pack 3 sets dva to 1, and the hub adds 30000 parice, taking 5000 to 35000, plus 10
		// dijamant.
		Assert.Equal(1, PlayerPrefs.GetInt("dva"));
		Assert.Equal(35000, PlayerPrefs.GetInt("parice"));
		Assert.Equal(10, PlayerPrefs.GetInt("dijamant"));
	}

	[Fact]
	public void UnpaidPackGrantsNothing()
	{
		Shop();
		Engine.Click("#8");
		Run(0.5f);
		Engine.Click("Purchase");
		Run(0.5f);
		// Without payment, sedam stays 0 and both balances are unchanged.
		Assert.Equal(0, PlayerPrefs.GetInt("sedam"));
		Assert.Equal(5000, PlayerPrefs.GetInt("parice"));
		Assert.Equal(0, PlayerPrefs.GetInt("dijamant"));
	}

	[Fact]
	public void NotNowClosesTheWindowWhoseTextFollowsTheMissionLevel()
	{
		PlayerPrefs.SetInt("nivo", 5);
		var window = Shop();
		Engine.Click("#2");
		Run(0.5f);
		// At nivo 5 the second pack fills tekst1 with this line; not now then hides the window
		// within two frames.
		Assert.Equal("- 50 rockets in nest!!!", window.tekst1);
		Engine.Click("not now");
		Engine.Step(2);
		Assert.False(window.gameObject.active);
		Assert.False(Engine.Shows("SMALL PACK!!!"));
	}
}
