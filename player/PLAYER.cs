// The Unity player's part, which Unity is not here to do: a 1080 x 1920 phone held in portrait loads
// the scene PRELOADER, then takes one command a line from standard input and runs the frames.
// The scenes are not written: it places only what the scripts cannot get by looking up a name.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Drives the game without a screen or finger. START fixes the portrait screen, registers the
/// prefabs and sounds that scripts load from Resources, and hooks BUILD to scene loading, so each
/// scene gets the objects its scripts expect when Host switches scenes at the start of a frame.
/// Main then hands each input line to CMD, which turns it into touches, keys, reflected button
/// calls or plain frames through Host. Commands name objects by slash paths that Host.Lookup
/// resolves, so they reach only active objects. The run ends at end of input, at quit, or once the
/// game calls Application.Quit.
/// </summary>
public class PLAYER
{
	static void Main()
	{
		START();
		string LINE;
		// Stops at end of input or when CMD returns false.
		while ((LINE = Console.ReadLine()) != null && CMD(LINE)) { }
	}
	//------------------------------------------------------------
	public static void START()
	{
		//- DEVICE -
		Screen.SetResolution(1080, 1920, true);
		// The orientation must be set before the first frame, because the scripts read it from
		// Input from their first Start onward.
		Host.Turn(DeviceOrientation.Portrait);
		//- RESOURCES -
		GameObject CARD = new GameObject("CARD");
		// Registering takes the template out of the scene, so it is never destroyed with a scene,
		// and its DAD_V is never woken from there.
		Host.Register("GAME/CARD", CARD);
		CARD.GetComponent<RectTransform>().sizeDelta = new Vector2(110, 150);
		CARD.AddComponent<Image>();
		CARD.AddComponent<DAD_V>();
		Host.Register("ALL/PFB/STARS/STARS", new GameObject("STARS"));
		foreach (string SND in new[] { "ALL/SND/CARD", "ALL/SND/WIN", "ALL/MSC/ambient-background-music-2_fyimaSH_",
			"ALL/MSC/Dreams_Production_Music_-_Royalty_Free_from_AudioB", "ALL/MSC/Eb Maj Endearing Family Piano Production Music - Royalty Fre" })
		{
			Host.Register(SND, new AudioClip { name = SND });
		}
		//-
		SceneManager.sceneLoaded += BUILD;
		// This only queues the scene, so PRELOADER is built during the first frame that a command
		// runs.
		SceneManager.LoadScene("PRELOADER");
	}
	//------------------------------------------------------------
	static void BUILD(Scene SCN, LoadSceneMode MODE)
	{
		if (SCN.name == "PRELOADER")
		{
			GameObject GO = new GameObject("PRELOADER");
			GO.AddComponent<PRELOADER>();
			LoadingSpinner SPIN = GO.AddComponent<LoadingSpinner>();
			SPIN.loading = true;
			SPIN.loadingTexture = new Texture2D(1, 1) { name = "LOADING" };
		}
		else if (SCN.name == "GAME")
		{
			GameObject CMR = new GameObject("Main Camera") { tag = "MainCamera" };
			CMR.AddComponent<Camera>().orthographicSize = 800;
			//- GL.Awake runs before GAME_I.Start
			GameObject GO = new GameObject("GAME");
			GO.AddComponent<GL>();
			GO.AddComponent<GAME_I>();
			//-
			GameObject FPS_GO = new GameObject("FPS");
			FPS_GO.AddComponent<FPS>().FPS_TXT = FPS_GO.GetComponent<Text>();
			//- TABLE: stock, waste and foundations on the top row, the seven columns below
			TABLE("P", 130, 560, 380, -800);
			TABLE("L", 180, 330, 150, -450);
		}
	}
	//------------------------------------------------------------
	static void TABLE(string O, float DX, float TOP_Y, float K_Y, float BOTTOM)
	{
		string M = "ORNT_BG_BLK_UI/" + O + "/MARKING_BLK_UI/";
		ANCHOR(M + "DECK_1", -3 * DX, TOP_Y, "Untagged", 0);
		ANCHOR(M + "DECK_2", -2 * DX, TOP_Y, "Untagged", 0);
		for (int i = 1; i <= 4; i++) { ANCHOR(M + "A_" + i, (i - 1) * DX, TOP_Y, "A", 150); }
		// The column boxes reach from the card top down to BOTTOM; for portrait, K_7 sits at x
		// 390, y 380 with height 380 + 75 + 800 = 1255.
		for (int i = 1; i <= 7; i++) { ANCHOR(M + "K_" + i, (i - 4) * DX, K_Y, "K", K_Y + 75 - BOTTOM); }
	}
	//------------------------------------------------------------
	static void ANCHOR(string PATH, float X, float Y, string TAG, float H)
	{
		GameObject GO = GameObject.Find(PATH);
		GO.tag = TAG;
		GO.transform.localPosition = new Vector3(X, Y, 0);
		if (H > 0)
		{
			BoxCollider2D BOX = GO.AddComponent<BoxCollider2D>();
			BOX.size = new Vector2(110, H);
			// The centre goes H/2 below a point 75 above the anchor, so the top edge of the box
			// lines up with the top of a 150-high card.
			BOX.offset = new Vector2(0, 75 - H / 2);
		}
	}
	//------------------------------------------------------------
	/// One command; false ends the run.
	public static bool CMD(string LINE)
	{
		// The split keeps any spaces in ARG, so paths and click arguments arrive whole.
		string[] W = LINE.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string ARG = W.Length > 1 ? W[1] : "";
		if (W.Length == 0) { return true; }
		//-
		if (W[0] == "wait")
		{
			float END = Time.time + float.Parse(ARG, CultureInfo.InvariantCulture);
			// The do-while always runs at least one frame, so "wait 0" still steps once. At 60
			// frames a second, "wait 1" runs 60 frames; the small margin absorbs float drift in
			// the summed time.
			do { Host.Frame(); } while (Time.time < END - 0.0001f && !Host.QUIT);
		}
		else if (W[0] == "down" || W[0] == "move" || W[0] == "up" || W[0] == "tap")
		{
			GameObject GO = Host.Lookup(ARG);
			if (GO == null) { Console.WriteLine("nothing on screen is " + ARG); return true; }
			// With orthographic size 800 on a 1920-high screen, one world unit is 1.2 pixels.
			Vector3 AT = Camera.main.WorldToScreenPoint(GO.transform.position);
			if (W[0] == "down" || W[0] == "tap")
			{
				Host.Touch(TouchPhase.Began, AT);
				DAD_V CARD = GO.GetComponent<DAD_V>();
				if (CARD != null) { CARD.DOWN(); }
				Host.Frame();
			}
			// The extra frame lets Began become Stationary before Ended arrives, as in a real tap.
			if (W[0] == "tap") { Host.Frame(); }
			if (W[0] == "move") { Host.Touch(TouchPhase.Moved, AT); Host.Frame(); }
			if (W[0] == "up" || W[0] == "tap") { Host.Touch(TouchPhase.Ended, AT); Host.Frame(); }
		}
		else if (W[0] == "click")
		{
			string[] CM = ARG.Split(' ', 2);
			string[] CLS_M = CM[0].Split('.');
			// The form is "click CLASS.METHOD [argument]".
			CLICK(CLS_M[0], CLS_M[1], CM.Length > 1 ? CM[1] : null);
			Host.Frame();
		}
		else if (W[0] == "select")
		{
			string[] PV = ARG.Split(' ');
			GameObject GO = Host.Lookup(PV[0]);
			if (GO == null) { Console.WriteLine("nothing on screen is " + PV[0]); return true; }
			GO.GetComponent<Dropdown>().value = int.Parse(PV[1]);
			//- the scene wires each dropdown to its handler
			CLICK("STNGS_BLK_UI_A", GO.name + "_CHANGED", null);
			Host.Frame();
		}
		else if (W[0] == "key")
		{
			Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), ARG));
			Host.Frame();
		}
		else if (W[0] == "turn")
		{
			DeviceOrientation O = (DeviceOrientation)Enum.Parse(typeof(DeviceOrientation), ARG);
			bool WIDE = O == DeviceOrientation.LandscapeLeft || O == DeviceOrientation.LandscapeRight;
			// The width and height swap when the shape changes, so 1080 x 1920 turned to
			// LandscapeLeft becomes 1920 x 1080.
			if (WIDE != (Screen.width > Screen.height)) { Screen.SetResolution(Screen.height, Screen.width, true); }
			Host.Turn(O);
			Host.Frame();
		}
		else if (W[0] == "show")
		{
			// The frame runs first so that the listing includes this frame's GUI drawing.
			Host.Frame();
			Console.WriteLine(Host.Listing());
		}
		else if (W[0] == "quit") { return false; }
		else { Console.WriteLine("unknown command: " + W[0]); }
		// Application.Quit called during any frame of this command ends the run.
		return !Host.QUIT;
	}
	//------------------------------------------------------------
	/// A button pressed as the scene wires it: METHOD on the scene's CLASS, added to a handler object
	/// where the scene has none.
	static void CLICK(string CLS, string METHOD, string ARG)
	{
		Type T = typeof(GL).Assembly.GetType(CLS);
		// An existing instance of the class is reused; only when there is none is one added to
		// HANDLERS.
		Component C = UnityEngine.Object.FindObjectOfType(T) as Component ?? GameObject.Find("HANDLERS").AddComponent(T);
		MethodInfo M = T.GetMethod(METHOD);
		// Only the first parameter is filled, as an int when the method takes an int and as the
		// raw string otherwise.
		object[] ARGS = M.GetParameters().Length == 0 ? null : new object[] { M.GetParameters()[0].ParameterType == typeof(int) ? (object)int.Parse(ARG) : ARG };
		try { M.Invoke(C, ARGS); }
		catch (TargetInvocationException E) { Console.WriteLine("Exception: " + E.InnerException); }
	}
}
