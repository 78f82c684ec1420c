/*
 * Plays the example through Host commands and checks what the scripts leave in objects, Input,
 * Time, PlayerPrefs and Engine. Each test calls Open first to delete the saved prefs and clear the
 * finger, tilt, touches and quit left by the test before. It then types commands with Run and
 * looks objects up with Find, which sees only active ones, so Shown tells visible panels from
 * hidden ones. Frames are 1/50 s long, so frame counts read as times: 200 frames are four seconds.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in and the example keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job, each played through the example's scenes as a user types the commands.
public class Jobs
{
	// Starts scene index with nothing saved, no finger, no tilt and the game not quit.
	static void Open(int index)
	{
		File.Delete("PlayerPrefs.txt");
		// release drops any held button and leaves an Ended touch that the next line clears, and
		// tilt 0 zeroes acceleration.
		Run("release", "tilt 0");
		Input.touches = new Touch[0];
		Engine.quit = false;
		// Load only builds and wires the scene. Awake and Start come with the first frame, which
		// is why most tests run a frame before reading a layout.
		Host.Load(index);
	}

	static void Run(params string[] commands)
	{
		foreach (var c in commands)
			Host.Run(c);
	}

	static GameObject Find(string name) => Host.Named(name);

	static void Shown(bool shown, params string[] names)
	{
		foreach (var n in names)
			Assert.True(shown == (Find(n) != null), n);
	}

	static GameObject[] Clones() => Engine.objects.Where(o => o.name == "gelenaraba(Clone)").ToArray();

	[Fact]
	public void SplashFadesInHoldsFadesToBlackThenOpensLoading()
	{
		Open(0);
		var splash = Find("splash").guiTexture;
		// At 50 frames a second, the checks fall at 1 s, then 3 s, then 6.8 s, when the scene is
		// still 0, and 7.2 s, when it is 1.
		Run("frames 50");
		Assert.InRange(splash.color.r, 0.3f, 0.5f);
		Run("frames 100");
		Assert.InRange(splash.color.r, 0.58f, 0.6f);
		Run("frames 190");
		Assert.Equal(0, splash.color.r);
		Assert.Equal(0, Application.loadedLevel);
		Run("frames 20");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LoadingTextIsLaidOutThenMenuOpensAfterFourSeconds()
	{
		Open(1);
		Run("frames 1");
		Assert.Equal(42, Find("loadingyazi").guiText.fontSize);
		// 191 frames are 3.82 s and the scene is still 1; at 211 frames, 4.22 s, the menu must be
		// loaded.
		Run("frames 190");
		Assert.Equal(1, Application.loadedLevel);
		Run("frames 20");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void MenuIsLaidOutFromTheScreenAndShowsTheBestScore()
	{
		Open(2);
		// Saved after Load but before the first frame, so the value is in the file when the
		// scripts start.
		PlayerPrefs.SetInt("HG", 1234);
		Run("frames 1");
		Assert.Equal("1234 ", Find("hskor").guiText.text);
		Assert.Equal(34, Find("hskoryazi").guiText.fontSize);
		Assert.Equal(240, Find("baslik").guiTexture.pixelInset.height);
		Assert.Equal(160, Find("siyahgolge3").guiTexture.pixelInset.height, 2);
	}

	[Fact]
	public void StartDarkensWhenPressedAndOpensTheGameWithTimeRunning()
	{
		Open(2);
		Run("frames 1");
		// OnMouseDown alone, to see the pressed colour. Color32 converts by dividing each byte by
		// 255, and those floats are compared exactly.
		Engine.Send(Find("start"), "OnMouseDown");
		Assert.Equal(new Color32(79, 79, 79, 128), Find("start").guiTexture.color);
		// Time.timeScale is not touched by Load, so setting it to 0 here means the later check of
		// 1 can only pass if starting the game sets it.
		Time.timeScale = 0;
		Run("click start", "frames 1");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ExitButtonsDarkenAndQuit()
	{
		Open(2);
		Run("frames 1", "click exitt2");
		Assert.Equal(new Color32(79, 79, 79, 128), Find("exitt2").guiTexture.color);
		Assert.True(Engine.quit);
		Open(3);
		// exit is inactive when the scene is built, and the test expects the hit to show it. The
		// frame lets its Awake and Start run before the click.
		Run("frames 1", "hit car gelenaraba", "frames 1", "click exit");
		Assert.Equal(new Color32(79, 79, 79, 128), Find("exit").guiTexture.color);
		Assert.True(Engine.quit);
	}

	[Fact]
	public void BackKeyQuitsAndTheScreenIsKeptAwake()
	{
		Open(2);
		Screen.sleepTimeout = 0;
		Run("frames 1");
		Assert.Equal(-1, Screen.sleepTimeout);
		Assert.False(Engine.quit);
		Run("back", "frames 1");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void CarAndCameraDriveTogetherAndTiltSteersWithinTheRoad()
	{
		Open(3);
		var car = Find("car").transform;
		var kamera = Find("kamera").transform;
		Run("frames 50");
		Assert.InRange(car.position.z, 39, 40);
		Assert.Equal(car.position.z - 10, kamera.position.z, 3);
		Run("tilt 0.5", "frames 10");
		Assert.Equal(5, car.position.x, 3);
		Run("frames 30");
		Assert.Equal(13.2f, car.position.x);
		Run("tilt -1", "frames 40");
		Assert.Equal(-13.5f, car.position.x);
		// Pause stops time, and Engine.Frame multiplies each frame's length by Time.timeScale, so
		// full tilt must move nothing.
		Run("click pause", "tilt 1", "frames 5");
		Assert.Equal(-13.5f, car.position.x);
	}

	[Fact]
	public void HeldButtonsSpeedUpAndSlowDownWithinBoundsAndTurnRed()
	{
		Open(3);
		var k = Find("car").GetComponent<kontrol>();
		var ileri = Find("ileri").guiTexture;
		Run("hold ileri", "frames 400");
		Assert.True(k.ileri);
		Assert.Equal(new Color32(255, 0, 0, 128), ileri.color);
		Assert.InRange(k.startspeed, 700, 702);
		Run("release", "frames 50");
		Assert.False(k.ileri || k.geri);
		Assert.Equal(new Color32(220, 255, 0, 128), ileri.color);
		Assert.InRange(k.startspeed, 689, 691);
		Run("hold geri", "frames 400");
		Assert.True(k.geri);
		Assert.InRange(k.startspeed, 198, 200);
		Run("release", "frames 1");
		var r = ileri.GetScreenRect();
		// No command makes a Moved touch, so it is set directly one pixel inside the button.
		// Host.Frame clears only Ended touches and held is null, so it lasts all ten frames.
		Input.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2(r.x + 1, r.y + 1) } };
		Run("frames 10");
		Assert.False(k.ileri);
	}

	[Fact]
	public void ScoreCountsTheDistanceAndTheBestScoreIsSaved()
	{
		Open(3);
		var k = Find("car").GetComponent<kontrol>();
		var skor = Find("skorrakam").guiText;
		Run("frames 50");
		Assert.InRange(k.score1int, 190, 200);
		Assert.Equal(k.score1int + " ", skor.text);
		Assert.True(skor.pixelOffset.x < 0 && skor.pixelOffset.y > 0);
		Assert.InRange(PlayerPrefs.GetInt("HG"), k.score1int - 5, k.score1int);
		PlayerPrefs.SetInt("HG", 100000);
		Run("frames 50");
		Assert.Equal(100000, PlayerPrefs.GetInt("HG"));
	}

	[Fact]
	public void TouchingTrafficStopsTimeAndShowsTheGameOverPanel()
	{
		Open(3);
		Run("frames 400", "hit car Place");
		Assert.Equal(1, Time.timeScale);
		Run("hit car gelenaraba(Clone)");
		Assert.Equal(0, Time.timeScale);
		Shown(true, "gameover", "menu", "restart", "exit", "siyahgolgegenis");
		Shown(false, "ileri", "geri", "pause");
		var skor = Find("skorrakam").guiText.text;
		Run("frames 10");
		Assert.Equal(skor, Find("skorrakam").guiText.text);
		Open(3);
		Run("frames 1", "hit car gelenaraba");
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PauseStopsTimeAndResumeBringsTheDrivingButtonsBack()
	{
		Open(3);
		Run("frames 1", "click pause");
		Assert.Equal(0, Time.timeScale);
		Shown(true, "resume", "menu", "restart", "exit", "siyahgolgegenis");
		Shown(false, "ileri", "geri", "pause");
		// resume was inactive at load, and Engine calls Awake and Start only on active objects, so
		// a frame passes before it is clicked.
		Run("frames 1", "click resume");
		Assert.Equal(1, Time.timeScale);
		Shown(true, "ileri", "geri", "pause");
		Shown(false, "resume", "menu", "restart", "exit", "siyahgolgegenis");
	}

	[Fact]
	public void RestartReloadsTheGameWithTimeRunningAndMenuOpensTheMenu()
	{
		Open(3);
		Run("frames 20", "hit car gelenaraba", "frames 1", "click restart", "frames 1");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Find("car").transform.position.z);
		Run("click pause", "click menu");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void EachSpawnerCopiesTheTrafficCarAtItsPlaceWithinTwoToSevenSeconds()
	{
		Open(3);
		// 95 frames are 1.9 s with no copy yet. 360 frames are 7.2 s, by which point every
		// spawner's x must hold one.
		Run("frames 95");
		Assert.Empty(Clones());
		Run("frames 265");
		for (int i = 1; i <= 4; i++)
			Assert.Contains(Clones(), c => c.transform.position.x == Find("arabayap" + i).transform.position.x);
	}

	[Fact]
	public void TrafficCarsDriveAtOneOfFourSpeedsInOneOfSixColoursUntilThePlane()
	{
		Open(3);
		Run("frames 400");
		var clones = Clones();
		var z = clones.Select(c => c.transform.position.z).ToArray();
		Run("frames 1");
		Color[] colours = { new Color32(255, 255, 255, 255), new Color32(255, 0, 0, 255), new Color32(0, 149, 255, 255),
			new Color32(255, 164, 0, 255), new Color32(157, 255, 0, 255), new Color32(233, 255, 92, 255) };
		for (int i = 0; i < clones.Length; i++)
		{
			// Distance over one 0.02 s frame gives units a second; a move of 0.5 rounds to 25.
			Assert.Contains(System.Math.Round((clones[i].transform.position.z - z[i]) / 0.02f), new double[] { 10, 17, 25, 35 });
			Assert.Contains(clones[i].renderer.material.color, colours);
		}
		Run("hit gelenaraba(Clone) Plane");
		Assert.Equal(clones.Length - 1, Clones().Length);
	}

	[Fact]
	public void CleanersRemoveCopiesAndHousesOnlyAfterEightSeconds()
	{
		Open(3);
		Run("frames 360");
		var n = Clones().Length;
		// At 7.2 s the cleaner must remove a copy but neither the template nor Place; 50 more
		// frames take it past eight seconds.
		Run("hit arabasilen gelenaraba(Clone)", "hit arabasilen gelenaraba", "hit arabasilen Place");
		Assert.Equal(n - 1, Clones().Length);
		Assert.NotNull(Find("gelenaraba"));
		Assert.NotNull(Find("Place"));
		Run("frames 50", "hit arabasilen Place");
		Assert.Null(Find("Place"));
		Object.Instantiate(Find("Terrain"), new Vector3(0, -1, 300), Quaternion.identity);
		Run("hit yolsilen Terrain(Clone)", "hit yolsilen Terrain");
		Assert.Null(Find("Terrain(Clone)"));
		Assert.NotNull(Find("Terrain"));
	}

	[Fact]
	public void TheSavedCarAloneIsShownAndNoneWhenUnset()
	{
		Open(2);
		Run("frames 1");
		for (int i = 1; i <= 6; i++)
			Assert.Null(Find("car" + i));
		PlayerPrefs.SetInt("ilkcikanaraba", 3);
		Host.Load(2);
		Run("frames 1");
		for (int i = 1; i <= 6; i++)
			Assert.True(i == 3 == (Find("car" + i) != null));
	}
}
