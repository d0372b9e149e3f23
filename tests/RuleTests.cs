/*
 * Checks rules that the job tests do not reach: an item with no Drag cannot be poured, and
 * decorating with either flavour selected.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches the jobs rest on, beyond those their own tests pass through.
/// </summary>
public class RuleTests : Game
{
	/// <summary>
	/// Baking has no Drag until the flour has been poured, so it stays put and its particles never
	/// play.
	/// </summary>
	[Fact]
	public void An_item_without_Drag_cannot_be_dropped_in_the_bowl()
	{
		Play(3);
		var start = Find("baking").transform.position;
		Drop("baking", "bowl", 3f);
		Assert.Equal(start, Find("baking").transform.position);
		Assert.False(Logged("bakingppp particles play"));
	}

	[Theory]
	[InlineData(1, "choco1", "meva1")]
	[InlineData(2, "meva1", "choco1")]
	public void Decorating_finishes_on_the_chosen_flavour_and_the_other_opens_P2(int selection, string topping, string other)
	{
		// Set before Play, so level 6 starts with this flavour selected. The tween plays once,
		// only after the chosen topping and layer1, and the other topping opens P2 without playing
		// it again.
		GameManager.Instance.Selection = selection;
		Play(6);
		Player.Tap("chocolate button");
		Assert.NotNull(Find("panel"));
		Player.Tap("layer button");
		Assert.Null(Find("panel"));
		Assert.NotNull(Find("panel2"));
		Player.Tap(topping + " button");
		Assert.False(Logged("tweens 88 play"));
		Player.Tap("layer1 button");
		Assert.True(Shown(topping) && Shown("layer1"));
		Assert.Equal(1, Count("tweens 88 play"));
		Assert.Null(Find("P2"));
		Player.Tap(other + " button");
		Assert.NotNull(Find("P2"));
		Assert.Equal(1, Count("tweens 88 play"));
	}
}
