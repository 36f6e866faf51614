/*
 * Loads a small two-TEXT scenario through Adapter.LoadXml and walks the tree it builds. The GAME
 * tags give the title, id and speaker names; each SCENARIO becomes a sheet, and each TEXT becomes
 * a block labelled "t" plus its number. Inside a block the children follow a fixed order: images,
 * sounds, movie, a piece for the blind camera, a flash/effect camera, particles, one piece per
 * text segment and the selector. A TEXT without TEXT_TEXT makes the whole load fail. Parallel test
 * runs are turned off because these test classes share singletons and the active scene.
 */
using System.Linq;
using Cyvanor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AdapterTests
{
	/// <summary>
	/// The first TEXT sets nearly every field, while the second sets only blind, end and text.
	/// SELECT_B is empty, and SELECT_C has no point, id or number.
	/// </summary>
	const string Scenario = @"<GAME>
  <GAME_NAME>Night Train</GAME_NAME><APP_NAME>night_train</APP_NAME>
  <VIEW_NAME>Mika</VIEW_NAME><VIEW_NAME>Ren</VIEW_NAME>
  <SCENARIO>
    <SCENARIO_NO>1</SCENARIO_NO><NEXT_NO>2</NEXT_NO><SELECT_BEGIN_NO>1</SELECT_BEGIN_NO>
    <SELECT_A>Go</SELECT_A><SELECT_A_POINT>3</SELECT_A_POINT><SELECT_A_ID>2</SELECT_A_ID><SELECT_A_NO>5</SELECT_A_NO>
    <SELECT_B></SELECT_B>
    <SELECT_C>Stay</SELECT_C>
    <TEXTS>
      <TEXT>
        <TEXT_NO>1</TEXT_NO><TEXT_BACKIMG>bg.png</TEXT_BACKIMG><TEXT_CHARIMGR>mika.png</TEXT_CHARIMGR>
        <TEXT_VOICE>bgm.ogg</TEXT_VOICE><TEXT_VOICE_CHANGE_MODE>IN</TEXT_VOICE_CHANGE_MODE>
        <TEXT_SE>door.wav</TEXT_SE><TEXT_MOVIE>op.mp4</TEXT_MOVIE><TEXT_BLIND>FADE_IN</TEXT_BLIND>
        <TEXT_FLASH>YES</TEXT_FLASH><TEXT_EFFECT>SEPIA</TEXT_EFFECT>
        <TEXT_UP_IMG>smoke.png</TEXT_UP_IMG><TEXT_UP_LAYER>FRONT</TEXT_UP_LAYER>
        <TEXT_SIZE>BIG</TEXT_SIZE><TEXT_TEXT>[1]Hello[NEXT]World</TEXT_TEXT>
      </TEXT>
      <TEXT><TEXT_NO>2</TEXT_NO><TEXT_BLIND>OUT</TEXT_BLIND><TEXT_END>YES</TEXT_END><TEXT_TEXT>Bye</TEXT_TEXT></TEXT>
    </TEXTS>
  </SCENARIO>
</GAME>";

	/// <summary>
	/// Lists the child types, adding the label for pieces, for example "ArticlePiece:t1.l0".
	/// </summary>
	static string[] Kinds(Unit unit)
	{
		return unit.Units.Select(u => u.GetType().Name + (u is ArticlePiece ? ":" + ((ArticlePiece)u).Label : "")).ToArray();
	}

	[Fact]
	public void LoadXmlBuildsTheStory()
	{
		Adapter adapter = new Adapter();
		Assert.True(adapter.LoadXml(Scenario));
		Assert.Equal("Night Train", adapter.Story.Title);
		Assert.Equal("night_train", adapter.Story.Id);
		Assert.Equal(new[] { "Mika", "Ren" }, adapter.Story.SpeakerNames);
		Sheet sheet = Assert.Single(adapter.Story.Sheets);
		Assert.Equal(1, sheet.Number);
		Assert.Equal(2, sheet.NextNumber);
		Assert.Equal(new[] { "t1", "t2" }, sheet.Units.Cast<ArticleBlock>().Select(b => b.Label));

		ArticleBlock first = (ArticleBlock)sheet.Units[0];
		// "[1]Hello[NEXT]World" is split at [NEXT] into the pieces t1.l0 and t1.l1. The unlabelled
		// piece holds the blind camera, and the bare ArticleCamera holds the flash and the effect.
		Assert.Equal(new[] { "ArticleImage", "ArticleImage", "ArticleSound", "ArticleSound", "ArticleMovie", "ArticlePiece:",
			"ArticleCamera", "ArticleImage", "ArticlePiece:t1.l0", "ArticlePiece:t1.l1", "ArticlePiece:t1.selector" }, Kinds(first));
		// The back image is fixed to BACKGROUND and TEXT_CHARIMGR to BASE_C.
		Assert.Equal(FarType.BACKGROUND, first.Units[0].Search<ActFix>().Far);
		Assert.Equal("mika.png", ((ArticleImage)first.Units[1]).Name);
		Assert.Equal(FarType.BASE_C, first.Units[1].Search<ActFix>().Far);
		// The voice sound goes BACK and its change mode IN becomes a FADE_IN sound effect; the SE
		// sound goes FRONT.
		Assert.Equal(TinyFarType.BACK, first.Units[2].Search<ActFar>().Far);
		Assert.Equal(SoundEffectType.FADE_IN, first.Units[2].Search<ActEffect>().Sound);
		Assert.Equal(TinyFarType.FRONT, first.Units[3].Search<ActFar>().Far);
		Assert.Equal(ImageEffectType.FADE_IN, first.Units[5].Search<ArticleCamera>().Search<ActEffect>().Image);
		// Flash comes first, then the TEXT_EFFECT value.
		Assert.Equal(new[] { ImageEffectType.FLASH, ImageEffectType.SEPIA }, first.Units[6].Units.Cast<ActEffect>().Select(e => e.Image));
		ActParticles smoke = first.Units[7].Search<ActParticles>();
		Assert.Equal(ParticleType.SMOKE, smoke.Type);
		Assert.Equal(TinyFarType.FRONT, smoke.Far);
		ArticleText hello = first.Units[8].Search<ArticleText>();
		// The speaker tag keeps its brackets, and TEXT_SIZE BIG becomes a text effect on that
		// text.
		Assert.Equal("[1]", hello.Speaker);
		Assert.Equal("Hello", hello.Message);
		Assert.Equal(TextEffectType.BIG, hello.Search<ActEffect>().Text);
		Assert.Equal("World", first.Units[9].Search<ArticleText>().Message);

		// BeginLabel t1 comes from SELECT_BEGIN_NO 1. Choice A takes POINT 3, ID 2 as its sheet
		// and NO 5 as "t5". The empty SELECT_B is dropped, and SELECT_C with no number goes to
		// "start".
		ArticleSelector selector = first.Units[10].Search<ArticleSelector>();
		Assert.Equal("t1", selector.BeginLabel);
		ArticleChoice[] choices = selector.Units.Cast<ArticleChoice>().ToArray();
		Assert.Equal(new[] { "Go", "Stay" }, choices.Select(c => c.Text));
		Assert.Equal(3, choices[0].Point);
		Assert.Equal(2, choices[0].ToSheet);
		Assert.Equal("t5", choices[0].ToLabel);
		Assert.Equal("start", choices[1].ToLabel);

		ArticleBlock second = (ArticleBlock)sheet.Units[1];
		// The second block has one text piece, an "after" piece where blind OUT becomes
		// SHUTTER_OUT, and an "end" piece holding the END jump from TEXT_END.
		Assert.Equal(new[] { "ArticlePiece:t2.l0", "ArticlePiece:t2.after", "ArticlePiece:t2.end" }, Kinds(second));
		Assert.Equal(ImageEffectType.SHUTTER_OUT, second.Units[1].Search<ArticleCamera>().Search<ActEffect>().Image);
		Assert.Equal(SwitchType.END, second.Units[2].Search<ActJump>().Switch);
	}

	[Fact]
	public void LoadXmlFailsWithoutText()
	{
		Assert.False(new Adapter().LoadXml("<GAME><SCENARIO><TEXTS><TEXT><TEXT_NO>1</TEXT_NO></TEXT></TEXTS></SCENARIO></GAME>"));
	}
}
