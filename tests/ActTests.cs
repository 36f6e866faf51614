/*
 * Checks the Act records in both directions. Each kind of act turned into its hash by ToHash must
 * come back through its own Parse as an equal act with a bracketed title. Parse must give null
 * when the record names another act or lacks "origin", and must fall back to defaults for values
 * it cannot read. Two further tests cover how ActJump.Merge overrides its target and that cloning
 * an ActMove gives an ActFix.
 */
using System;
using System.Collections.Generic;
using Cyvanor;
using Xunit;

public class ActTests
{
	[Fact]
	public void EachStepRoundTripsThroughItsRecord()
	{
		// Each pair holds a filled-in act and the Parse of its own type. Typing every Parse as
		// Func<Dictionary<string, object>, Act> lets one loop check them all.
		var steps = new List<Tuple<Act, Func<Dictionary<string, object>, Act>>>
		{
			Tuple.Create<Act, Func<Dictionary<string, object>, Act>>(new ActEffect { Image = ImageEffectType.SEPIA, Sound = SoundEffectType.FADE_OUT }, ActEffect.Parse),
			Tuple.Create<Act, Func<Dictionary<string, object>, Act>>(new ActFar { Far = TinyFarType.FRONT }, ActFar.Parse),
			Tuple.Create<Act, Func<Dictionary<string, object>, Act>>(new ActFix { Far = FarType.BASE_L, Origin = AnchorType.LEFT, WidthScale = 1.5f, HeightScale = 2f }, ActFix.Parse),
			Tuple.Create<Act, Func<Dictionary<string, object>, Act>>(new ActJump { Switch = SwitchType.END, ToSheet = 3, ToLabel = "t4" }, ActJump.Parse),
			Tuple.Create<Act, Func<Dictionary<string, object>, Act>>(new ActMove { Origin = AnchorType.MORE_LEFT, Destination = AnchorType.MORE_RIGHT, WidthScale = 2f }, ActMove.Parse),
			Tuple.Create<Act, Func<Dictionary<string, object>, Act>>(new ActParticles { Type = ParticleType.SPARK, Volume = 30f, Speed = -0.3f, Size = 0.5f, Far = TinyFarType.FRONT }, ActParticles.Parse),
			Tuple.Create<Act, Func<Dictionary<string, object>, Act>>(new ActShake { Far = FarType.BASE_R, Direction = DirectionType.HORIZONTAL, HeightScale = 1f }, ActShake.Parse),
			Tuple.Create<Act, Func<Dictionary<string, object>, Act>>(new ActSwap { Far = FarType.BACK, SubName = "b.png", MainFrame = 45, SubFrame = 5 }, ActSwap.Parse),
		};
		foreach(var step in steps) {
			Act parsed = step.Item2(step.Item1.ToHash());
			Assert.IsType(step.Item1.GetType(), parsed);
			// xUnit compares dictionaries by their entries, so this passes only if every key and
			// value survived the round trip.
			Assert.Equal(step.Item1.ToHash(), parsed.ToHash());
			// The title is the record's "act" value in brackets; a record whose act is "jump"
			// gives "[jump]".
			Assert.Equal("[" + step.Item1.ToHash()["act"] + "]", parsed.ToTitle());
		}
	}

	[Fact]
	public void ParseRefusesRecordsItCannotRead()
	{
		// A record whose "act" names a different kind gives null instead of an act of the wrong
		// type.
		Assert.Null(ActFar.Parse(new ActJump().ToHash()));
		Assert.Null(ActFix.Parse(new ActMove().ToHash()));
		Assert.Null(ActMove.Parse(new ActShake().ToHash()));
		// Fix, move and shake all require "origin": without it Parse gives null even though "act"
		// matches.
		Dictionary<string, object> fix = new ActFix().ToHash(), move = new ActMove().ToHash(), shake = new ActShake().ToHash();
		fix.Remove("origin");
		move.Remove("origin");
		shake.Remove("origin");
		Assert.Null(ActFix.Parse(fix));
		Assert.Null(ActMove.Parse(move));
		Assert.Null(ActShake.Parse(shake));
	}

	[Fact]
	public void ParseGivesDefaultsForUnreadableValues()
	{
		// An unknown type, a volume that is not a number and an unreadable far still parse, as
		// NONE, 0 and BACK.
		var record = new Dictionary<string, object> { { "act", "particles" }, { "type", "RAINBOW" }, { "volume", "much" }, { "far", "7" } };
		ActParticles particles = ActParticles.Parse(record);
		Assert.Equal(ParticleType.NONE, particles.Type);
		Assert.Equal(0f, particles.Volume);
		Assert.Equal(TinyFarType.BACK, particles.Far);
		// A to_sheet of "x" gives 0, and a null to_label stays null.
		ActJump jump = ActJump.Parse(new Dictionary<string, object> { { "act", "jump" }, { "to_sheet", "x" }, { "to_label", null } });
		Assert.Equal(0, jump.ToSheet);
		Assert.Null(jump.ToLabel);
		// Only origin and far are given here; the missing scales come out as 0, not 1.
		ActFix fix = ActFix.Parse(new Dictionary<string, object> { { "act", "fix" }, { "origin", "LEFT" }, { "far", "BASE_L" } });
		Assert.Equal(0f, fix.WidthScale);
		Assert.Equal(0f, fix.HeightScale);
	}

	[Fact]
	public void MergeOverridesOnlyWithASheetAndALabel()
	{
		ActJump jump = new ActJump { ToSheet = 2, ToLabel = "t1" };
		// Merging (0, null) leaves 2 and "t1" in place, while merging (5, "") replaces both, so an
		// empty label still counts as given.
		jump.Merge(new ActJump { ToSheet = 0, ToLabel = null });
		Assert.Equal(2, jump.ToSheet);
		Assert.Equal("t1", jump.ToLabel);
		jump.Merge(new ActJump { ToSheet = 5, ToLabel = "" });
		Assert.Equal(5, jump.ToSheet);
		Assert.Equal("", jump.ToLabel);
	}

	[Fact]
	public void CloneOfAMoveIsAPlainFix()
	{
		// The clone is a plain ActFix, not an ActMove, and keeps Far, Origin and HeightScale.
		ActFix clone = new ActMove { Far = FarType.BACKGROUND, Origin = AnchorType.MORE_TOP, Destination = AnchorType.MORE_BOTTOM, HeightScale = 2f }.Clone();
		Assert.IsType<ActFix>(clone);
		Assert.Equal(FarType.BACKGROUND, clone.Far);
		Assert.Equal(AnchorType.MORE_TOP, clone.Origin);
		Assert.Equal(2f, clone.HeightScale);
	}
}
