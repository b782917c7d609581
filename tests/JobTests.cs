/*
 * The tests drive the scripts through the in-memory engine and the Session helpers and check their
 * effects. They also check the lines the ad calls print, which the test captures from Console.
 * Engine state is static, so the constructor resets what earlier tests left behind. Timed
 * behaviour is checked by calling Time.Advance to move the clock on.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using Xunit;
using static Session;

// One class, as the engine's state is static and tests in one class run in turn.
public class JobTests
{
	/// <summary>
	/// xUnit creates a new instance for each test, so every test starts with empty output.
	/// </summary>
	readonly StringWriter ads = new();

	public JobTests()
	{
		Console.SetOut(ads);
		PlayerPrefs.SetInt("noads", 0);
		// Static fields and PlayerPrefs outlive test instances, so both singletons are cleared and
		// noads is set back to 0.
		BannerToppp.BannerGameobject = Music.music = null;
	}

	/// <summary>
	/// The method counts occurrences by splitting on the text. For example, "a shown b shown"
	/// splits on "shown" into three parts, giving 2.
	/// </summary>
	int Seen(string text) => ads.ToString().Split(text).Length - 1;

	[Fact]
	public void TopBanner()
	{
		BannerToppp first = Make<BannerToppp>(), copy = Make<BannerToppp>();
		Wake(first, copy);
		// The first banner compares unequal to null only if it survived the load that destroys
		// every object not kept.
		SceneManager.LoadScene("Game");
		Assert.True(first != null && copy == null && Seen("(Top) shown") == 1);
	}

	[Fact]
	public void MusicAndBottomBanner()
	{
		Music first = Make<Music>(), copy = Make<Music>();
		Wake(first, copy);
		first.gameObject.SendMessage("Update");
		Assert.True(first != null && copy == null);
		SceneManager.LoadScene("Loading");
		first.gameObject.SendMessage("Update");
		Music next = Make<Music>();
		Wake(next);
		next.bannerdestroyy();
		Assert.True(first == null && Music.music == next.gameObject);
		// Each count is 2, one from the first Music and one from next.
		Assert.Equal((2, 2, 2), (Seen("(Bottom) shown"), Seen("HomeScreen"), Seen("(Bottom) destroyed")));
	}

	[Fact]
	public void Interstitial()
	{
		Admob admob = Make<Admob>();
		Wake(admob);
		admob.ShowInterstitial();
		Assert.Equal((2, 1, 1), (Seen("loaded"), Seen("shown"), Seen("destroyed")));
	}

	[Fact]
	public void NoadsStopsEveryAd()
	{
		PlayerPrefs.SetInt("noads", 1);
		Admob admob = Make<Admob>();
		Wake(Make<BannerToppp>(), Make<Music>(), admob);
		admob.ShowInterstitial();
		// An empty string means nothing was printed at all, including the Chartboost cache line.
		Assert.Equal("", ads.ToString());
	}

	[Fact]
	public void Exit()
	{
		bool quit = false;
		Application.quitting += () => quit = true;
		Make<Admob>().Exit();
		Assert.True(quit);
	}

	[Fact]
	public void KidPlaced()
	{
		// The test runs 100 placements. After Distinct and ordering, the results must be exactly
		// the four one-hot patterns, which means exactly one kid is active each time and every kid
		// gets picked at least once.
		var placed = Enumerable.Range(0, 100).Select(_ => string.Concat(Kids().Select(k => k.activeSelf ? 1 : 0)));
		Assert.Equal(new[] { "0001", "0010", "0100", "1000" }, placed.Distinct().Order());
	}

	[Fact]
	public void PagePlaced()
	{
		pageposition[] pages = Enumerable.Range(0, 60).Select(_ => Make<pageposition>()).ToArray();
		Wake(pages);
		// Across 60 pages only these three positions may appear, ordered by x.
		Assert.Equal(new Vector3[] { new(-12.56f, -15.94f, 0), new(7.49f, 1.97f, -12.75f), new(24.105f, 11.374f, 0) }, pages.Select(p => p.transform.position).Distinct().OrderBy(p => p.x));
		Assert.All(pages, p => Assert.Equal(new Vector3(90, 270, 0), p.transform.eulerAngles));
	}

	[Fact]
	public void KidsInfoOnlyForPlayer1()
	{
		kidinfo info = Info();
		Touch(info, Body("kid1"));
		Assert.False(info.info.activeSelf || info.signal.activeSelf);
		Touch(info, Body("Player1"));
		// At 9.5 s both objects are still shown. At 10 s info is hidden but signal stays active.
		Time.Advance(9.5f);
		Assert.True(info.info.activeSelf && info.signal.activeSelf);
		Time.Advance(0.5f);
		Assert.True(!info.info.activeSelf && info.signal.activeSelf);
	}

	[Fact]
	public void KidRescuedOnlyForKid1()
	{
		kidscape exit = Make<kidscape>();
		Touch(exit, Body("Player1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Kid"));
		Transform kid = Body("kid1").transform;
		// Roam would reset the kid's position after 1 s. The position asserted after the touch
		// shows that it never ran.
		IEnumerator Roam()
		{
			yield return new WaitForSeconds(1);
			kid.position = default;
		}
		kid.GetComponent<AI>().StartCoroutine(Roam());
		Touch(exit, kid.gameObject);
		Time.Advance(1);
		Assert.Equal((1, false, new Vector3(-27, 0, 143)), (PlayerPrefs.GetInt("Kid"), kid.GetComponent<NavMeshAgent>().enabled, kid.position));
		Assert.Equal(new[] { true, false, false }, new[] { 2, 3, 4 }.Select(i => kid.GetChild(i).gameObject.activeSelf));
	}

	[Fact]
	public void NightVisionToggles()
	{
		nightvision vision = Vision();
		for (int i = 0; i < 2; i++)
		{
			vision.enabled = true;
			// On the first pass the flashlight is off and noise, noiseclick and green light are
			// on. The second pass reverses that with black light, and the script disables itself
			// each time.
			Assert.Equal((i == 1, i == 0, i == 0, false, i == 0 ? Color.green : Color.black), (vision.flashlight.activeSelf, vision.noise.GetComponent<NoiseEffect>().enabled, vision.noiseclick.activeSelf, vision.enabled, RenderSettings.ambientLight));
		}
		// With no flashlight, enabling must still end with the script disabled.
		vision.flashlight = null;
		vision.enabled = true;
		Assert.False(vision.enabled);
	}
}
