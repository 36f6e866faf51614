// The start: Unity can't run here, so this program does the engine's part. It builds the scene's
// objects as the scene file would, sends Awake and Start, loads a scenario and prints its story,
// then closes the quality review's web view as a user would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Cyvanor;
using UnityEngine;
using UnityEngine.SceneManagement;
using Vapl4;

static class Example
{
	/// <summary>
	/// Every object made through Make, kept in creation order, so Main can send Awake to all of
	/// them before it sends Start to any.
	/// </summary>
	static List<GameObject> _Scene = new List<GameObject>();

	static GameObject Make(string name)
	{
		GameObject gameObject = new GameObject(name);
		_Scene.Add(gameObject);
		return gameObject;
	}

	/// <summary>
	/// The Renderer goes on the same object as the ParticleSystem because the smoke and spark
	/// effects put their texture on that Renderer's material, as EffectTests checks through
	/// GetComponent&lt;Renderer&gt;.
	/// </summary>
	static ParticleSystem Layer(string name)
	{
		GameObject gameObject = Make(name);
		gameObject.AddComponent<Renderer>();
		return gameObject.AddComponent<ParticleSystem>();
	}

	/// <summary>
	/// Writes one line for the unit, then recurses into its Units with two more spaces, so nesting
	/// depth shows as indentation. Any unit that no branch matches prints as "camera". A text line
	/// joins Speaker and Message with no separator: a Speaker of "[1]" and a Message of "Hello"
	/// print as "text [1]Hello".
	/// </summary>
	static void Print(Unit unit, string indent)
	{
		string line;
		if(unit is Act) { line = ((Act)unit).ToTitle(); }
		else if(unit is ArticleBlock) { line = "block " + ((ArticleBlock)unit).Label; }
		else if(unit is ArticlePiece) { line = "piece " + ((ArticlePiece)unit).Label; }
		else if(unit is ArticleImage) { line = "image " + ((ArticleImage)unit).Name; }
		else if(unit is ArticleSound) { line = "sound " + ((ArticleSound)unit).Name; }
		else if(unit is ArticleMovie) { line = "movie " + ((ArticleMovie)unit).Name; }
		else if(unit is ArticleText) { line = "text " + ((ArticleText)unit).Speaker + ((ArticleText)unit).Message; }
		else if(unit is ArticleSelector) { line = "selector at " + ((ArticleSelector)unit).BeginLabel; }
		else if(unit is ArticleChoice) {
			ArticleChoice choice = (ArticleChoice)unit;
			line = "choice " + choice.Text + " -> sheet " + choice.ToSheet + " " + choice.ToLabel;
		}
		else { line = "camera"; }
		Console.WriteLine(indent + line);
		foreach(Unit child in unit.Units) {
			Print(child, indent + "  ");
		}
	}

	/// <summary>
	/// Reads the scenario path from args[0]. Returns 1 when the scenario does not load, and 0 after
	/// the review web view has been closed.
	/// </summary>
	static int Main(string[] args)
	{
		GameObject root = Make("UI Root");
		UIRoot uiRoot = root.AddComponent<UIRoot>();
		UIRootScale scale = root.AddComponent<UIRootScale>();
		// CameraMask places its mask sprites at half of this design size, so 1280 by 720 puts them
		// at ±640 and ±360, as EffectTests expects.
		scale.manualWidth = 1280;
		scale.manualHeight = 720;
		CameraMask mask = root.AddComponent<CameraMask>();
		mask._maskTexture = new Texture2D(16, 16);
		mask._UIRoot = uiRoot;

		GameObject bgm = Make("BGM");
		bgm.AddComponent<AudioSource>();
		AudioPlayer audioPlayer = bgm.AddComponent<AudioPlayer>();
		GameObject se = Make("SE");
		se.AddComponent<AudioSource>();
		AudioEffectPlayer effectPlayer = se.AddComponent<AudioEffectPlayer>();

		Debuggable debuggable = Make("Debuggable").AddComponent<Debuggable>();
		debuggable.DefaultDomain = "http://localhost";

		SmokeEffect smoke = Make("SmokeEffect").AddComponent<SmokeEffect>();
		smoke.FrontObject = Layer("SmokeFront");
		smoke.BackObject = Layer("SmokeBack");
		SparkEffect spark = Make("SparkEffect").AddComponent<SparkEffect>();
		spark.FrontObject = Layer("SparkFront");
		spark.BackObject = Layer("SparkBack");
		GameObject twirl = Make("TwirlEffect");
		twirl.AddComponent<TwirlEffectInstance>().Effect = twirl.AddComponent<TwirlEffect>();

		// The controller's Awake and Start act on objects with these three names (see
		// QualityReviewControllerTests), so they must exist before the messages go out.
		Make("QualityReviewPanel");
		Make("BgClosePopUp");
		Make("ZoneClosePopUp");
		GameObject review = Make("QualityReviewController");
		review.AddComponent<QualityReviewController>();

		// Both settings matter: per AudioTests, the effect player stays silent without IsReady,
		// and the music player plays nothing when BGM is off.
		GameConfig config = new GameConfig { IsReady = true, EnableBgm = GameConfig.Tribool.TRUE };
		// AssignForDebug fills only empty fields from the Debuggable, such as BaseUrl from
		// DefaultDomain. It runs before Assign and the SetConfig calls so that each of them
		// receives the filled-in values.
		Debuggable.Singleton().AssignForDebug(ref config);
		Debuggable.Singleton().Assign(config);
		audioPlayer.SetConfig(config);
		effectPlayer.SetConfig(config);
		VLCgi.SetConfig(config);

		// Every Awake finishes before any Start, as in Unity. The review controller makes its
		// loading object in Awake and opens the web view in Start.
		foreach(GameObject gameObject in _Scene) {
			gameObject.SendMessage("Awake");
		}
		foreach(GameObject gameObject in _Scene) {
			gameObject.SendMessage("Start");
		}

		Adapter adapter = new Adapter();
		bool loaded;
		try {
			loaded = adapter.LoadXmlByPath(args[0]);
		}
		catch(Exception e) when(e is IOException || e is XmlException) {
			Console.Error.WriteLine(e.Message);
			loaded = false;
		}
		if(!loaded) {
			Console.WriteLine("The scenario failed to load.");
			return 1;
		}
		Console.WriteLine("Story: " + adapter.Story.Title + " (" + adapter.Story.Id + "), speakers " + string.Join(", ", adapter.Story.SpeakerNames));
		foreach(Sheet sheet in adapter.Story.Sheets) {
			Console.WriteLine("Sheet " + sheet.Number + " (next " + sheet.NextNumber + ")");
			foreach(Unit block in sheet.Units) {
				Print(block, "  ");
			}
		}

		// Start has put a UniWebView on the controller's object. Which scene follows the close
		// depends on VLScenePrefs.Next, as the controller tests show.
		UniWebView webView = review.GetComponent<UniWebView>();
		Console.WriteLine("Quality review: " + webView.Url);
		webView.CloseByUser();
		Console.WriteLine("Moved to: " + SceneManager.GetActiveScene().name);
		return 0;
	}
}
