// The start: one short session, where it does the engine's part and prints what the scripts did.
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using static Session;
using static System.Console;

// The handler prints "quit" each time Application.Quit raises the quitting event. That makes a
// quit visible in the printed output.
Application.quitting += () => WriteLine("quit");

// The header goes out before the load. In the stub, loading destroys at once every object not
// marked by DontDestroyOnLoad, and the later checks against null rely on that.
void Load(string scene)
{
	WriteLine("-- " + scene);
	SceneManager.LoadScene(scene);
}

Load("Menu");
Music music = Make<Music>();
Admob admob = Make<Admob>();
// Wake sends Awake to all three scripts before Start reaches any of them.
Wake(Make<BannerToppp>(), music, admob);
admob.ShowInterstitial();

Load("Game");
MonoBehaviour[] copies = { Make<BannerToppp>(), Make<Music>() };
Wake(copies);
WriteLine($"copies destroyed: {copies.All(c => c == null)}");
// Kids builds a fresh kidposition with four inactive kids, wakes it and hands back the kids in
// order. The line prints each kid's activeSelf.
WriteLine("kids active: " + string.Join(" ", Kids().Select(k => k.activeSelf)));
pageposition page = Make<pageposition>();
Wake(page);
WriteLine($"page: {page.transform.position}, {page.transform.eulerAngles}");

kidinfo info = Info();
Touch(info, Body("Player1"));
// The loop prints at 0 s and 10 s. Each Time.Advance(10) between the prints resumes the coroutines
// whose wait has ended.
for (int seconds = 0; seconds <= 10; Time.Advance(10), seconds += 10)
	WriteLine($"{seconds} s after touch: info {info.info.activeSelf}, signal {info.signal.activeSelf}");

// Body gives kid1 a NavMeshAgent, a Collider and five children, so GetChild(3) and GetChild(4)
// exist.
Transform kid = Body("kid1").transform;
Touch(Make<kidscape>(), kid.gameObject);
WriteLine($"kid1 rescued: Kid {PlayerPrefs.GetInt("Kid")}, agent {kid.GetComponent<NavMeshAgent>().enabled}, {kid.position}, children 3 and 4 {kid.GetChild(3).gameObject.activeSelf} {kid.GetChild(4).gameObject.activeSelf}");

nightvision vision = Vision();
for (int i = 0; i < 2; i++)
{
	// OnEnable runs only when enabled goes from false to true. The second pass does something only
	// if the first pass left the script disabled.
	vision.enabled = true;
	WriteLine($"night vision: flashlight {vision.flashlight.activeSelf}, noise {vision.noise.GetComponent<NoiseEffect>().enabled}, {RenderSettings.ambientLight}");
}

Load("Loading");
// If the Loading scene destroyed the music object, SendMessage does nothing.
music.gameObject.SendMessage("Update");
WriteLine($"music gone: {Music.music == null}");
Make<Admob>().Exit();

// Builds objects as a scene would; the tests use it too.
public static class Session
{
	/// <summary>
	/// AddComponent calls no Awake here, so callers use Wake before they rely on it.
	/// </summary>
	public static T Make<T>() where T : MonoBehaviour, new() => new GameObject().AddComponent<T>();

	public static GameObject Inactive()
	{
		GameObject go = new();
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// Every script gets Awake before any script gets Start, in argument order.
	/// </summary>
	public static void Wake(params MonoBehaviour[] scripts)
	{
		foreach (string message in new[] { "Awake", "Start" })
			foreach (MonoBehaviour script in scripts)
				script.gameObject.SendMessage(message);
	}

	/// <summary>
	/// The argument is the other object's first Collider, or null if it has none.
	/// </summary>
	public static void Touch(MonoBehaviour script, GameObject other) => script.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());

	public static GameObject Body(string tag)
	{
		GameObject body = Make<AI>().gameObject;
		body.tag = tag;
		body.AddComponent<NavMeshAgent>();
		body.AddComponent<Collider>();
		// The five children make child indexes 0 to 4 valid.
		for (int i = 0; i < 5; i++)
			new GameObject().transform.SetParent(body.transform);
		return body;
	}

	public static GameObject[] Kids()
	{
		kidposition place = Make<kidposition>();
		(place.kid, place.kid2, place.kid3, place.kid4) = (Inactive(), Inactive(), Inactive(), Inactive());
		Wake(place);
		return new[] { place.kid, place.kid2, place.kid3, place.kid4 };
	}

	public static kidinfo Info()
	{
		kidinfo info = Make<kidinfo>();
		(info.info, info.signal) = (Inactive(), Inactive());
		return info;
	}

	public static nightvision Vision()
	{
		nightvision vision = Make<nightvision>();
		// The script starts disabled, so that setting enabled to true later counts as a change and
		// calls OnEnable.
		vision.enabled = false;
		(vision.flashlight, vision.noise, vision.noiseclick) = (new(), new(), Inactive());
		// The noise effect starts off, while noiseclick starts inactive.
		vision.noise.AddComponent<NoiseEffect>().enabled = false;
		return vision;
	}
}
