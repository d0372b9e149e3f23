/*
 * Plays each level through Player's simulated taps, drags and waits, then checks scene objects,
 * the loaded level and the log lines that Game captures with their times removed. Each test starts
 * after Game's constructor has cleared every static field, so no flag, counter or selection
 * carries over from an earlier test. Waits are in seconds and are placed just before or just after
 * a timed change. Drop waits after each drag, so one animation finishes before the next drag
 * begins.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job the scripts offer, played through the example's levels.
/// </summary>
public class JobTests : Game
{
	/// <summary>
	/// The level is still 0 at 6.9 seconds and is 1 by 7.1, so the menu loads inside that window.
	/// The renderer of 3 must be switched off three times and on four times, which leaves it on.
	/// </summary>
	[Fact]
	public void Loading_blinks_the_sprites_three_times_then_loads_the_menu()
	{
		Play(0);
		Player.Wait(6.9f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(Shown("1") && Shown("2"));
		Player.Wait(0.2f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(3, Count("3 SpriteRenderer off"));
		Assert.Equal(4, Count("3 SpriteRenderer on"));
	}

	/// <summary>
	/// With notice 0 the noticeboard appears and Play's tk2dButton is never logged as on; with
	/// notice 1 the reverse holds. Left and Right must reach their exact positions within 1.1
	/// seconds.
	/// </summary>
	[Theory]
	[InlineData(0, true)]
	[InlineData(1, false)]
	public void Menu_shows_the_noticeboard_until_notice_is_set_and_slides_in(int notice, bool noticeboard)
	{
		PlayerPrefs.SetInt("notice", notice);
		Play(1);
		Player.Wait(1.1f);
		Assert.Equal(noticeboard, Find("noticeboard") != null);
		Assert.Equal(!noticeboard, Logged("Play tk2dButton on"));
		Assert.Equal(new Vector3(-2.5f, 2.92f, 0f), Find("Left").transform.position);
		Assert.Equal(new Vector3(2.51f, 2.95f, 0f), Find("Right").transform.position);
		Assert.True(Shown("lllooo") && Shown("Logo"));
		Assert.True(Find("tk2dCamera").GetComponent<AudioListener>().enabled);
		Assert.True(Logged("ad ShowBanner Top") && Logged("ad LoadInterstitial iads") && Logged("ad LoadVideo vads"));
	}

	/// <summary>
	/// The selection level loads between 0.2 and 0.4 seconds after the tap. When sound was switched
	/// off in the menu, "off" is absent after the load, so the sound state survives the level
	/// change.
	/// </summary>
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Play_keeps_the_camera_and_loads_the_selection_after_a_moment(bool soundOff)
	{
		Play(1);
		if (soundOff)
			Player.Tap("Soff button");
		Player.Tap("Play");
		Player.Wait(0.2f);
		Assert.Equal(1, Application.loadedLevel);
		Player.Wait(0.2f);
		Assert.Equal(2, Application.loadedLevel);
		Assert.NotNull(Find("tk2dCamera"));
		Assert.Equal(!soundOff, Find("off") != null);
		Assert.True(Logged("ad HideBanner") && Logged("ad ShowInterstitial iads"));
	}

	/// <summary>
	/// Only the start of the logged "open" line is checked. Levels 6 and 7 reach the same details
	/// page through differently named buttons.
	/// </summary>
	[Theory]
	[InlineData(1, "rate", "details?id=")]
	[InlineData(1, "more", "developer?id=")]
	[InlineData(6, "rateus2", "details?id=")]
	[InlineData(7, "rateus", "details?id=")]
	public void Rate_and_more_open_the_store_pages(int level, string button, string page)
	{
		Play(level);
		Player.Tap(button + " button");
		Assert.Contains(Lines, l => l.StartsWith("open https://play.google.com/store/apps/" + page));
	}

	/// <summary>
	/// Resume closes the panel without quitting, so HasQuit can only come from the later quit tap.
	/// </summary>
	[Fact]
	public void Exit_opens_the_dialog_and_quit_shows_a_video_and_quits()
	{
		Play(1);
		Player.Tap("Exit button");
		Assert.NotNull(Find("panel"));
		Player.Tap("resume button");
		Assert.Null(Find("panel"));
		Player.Tap("quit button");
		Assert.True(Logged("ad ShowVideo vads") && Player.HasQuit);
	}

	/// <summary>
	/// Switching sound off swaps the visible objects and also logs an interstitial; switching it on
	/// swaps them back.
	/// </summary>
	[Fact]
	public void Sound_toggle_swaps_on_and_off()
	{
		Play(1);
		Player.Tap("Soff button");
		Assert.NotNull(Find("on"));
		Assert.Null(Find("off"));
		Assert.True(Logged("ad ShowInterstitial iads"));
		Player.Tap("Son button");
		Assert.Null(Find("on"));
		Assert.NotNull(Find("off"));
	}

	/// <summary>
	/// Before decorating is finished, tapping meva leaves the game on level 2 and keeps the lock
	/// showing. Chocolate then selects flavour 1, and Next walks through levels 3 to 6. Each
	/// 0.4-second wait covers Next's delay, measured in the Next test as between 0.2 and 0.4
	/// seconds. After home, the 8-second wait passes level 0's switch to the menu at about 7
	/// seconds. Once the menu has loaded, meva is unlocked and fully opaque, and tapping it selects
	/// 2.
	/// </summary>
	[Fact]
	public void Flavour_chocolate_leads_on_and_meva_opens_once_decorating_is_finished()
	{
		Play(2);
		Player.Tap("meva");
		Player.Wait(0.1f);
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(Shown("lock"));
		Player.Tap("chocolate button");
		for (int level = 3; level <= 6; level++)
		{
			Player.Wait(0.1f);
			Assert.Equal(level, Application.loadedLevel);
			Assert.Equal(1, GameManager.Instance.Selection);
			Player.Tap("Next button");
			Player.Wait(0.4f);
		}
		Player.Tap("home button");
		Player.Wait(8f);
		Player.Tap("Play");
		Player.Wait(1.5f);
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(Shown("lock"));
		Assert.Equal(1f, Find("meva").GetComponent<SpriteRenderer>().color.a);
		Player.Tap("meva");
		Assert.Equal(2, GameManager.Instance.Selection);
	}

	/// <summary>
	/// After the flour is poured, its layer grows to (2, 2, 1) and baking gains a Drag, so items
	/// open one after another. All seven items end parked at (8, 0.31, 0). An egg shows its cracked
	/// sprite only after the drop and then a tap. The blender's 13 seconds leave sprite 8 shown and
	/// sprite 7 hidden, with nine vibrate lines logged.
	/// </summary>
	[Fact]
	public void Mixing_pours_each_item_in_turn_cracks_the_eggs_and_blends()
	{
		Play(3);
		Drop("flour", "bowl", 6f);
		Assert.Equal(new Vector3(2f, 2f, 1f), Find("flourlayer").transform.localScale);
		Assert.NotNull(Find("baking").GetComponent<Drag>());
		Assert.True(Shown("hand1"));
		Drop("baking", "bowl", 7f);
		Drop("salt", "bowl", 6f);
		Drop("sugar", "bowl", 8f);
		Drop("milk", "bowl", 6f);
		Drop("jug", "bowl", 6f);
		Drop("plate", "bowl", 6f);
		foreach (string item in new[] { "flour", "baking", "salt", "sugar", "milk", "jug", "plate" })
			Assert.Equal(new Vector3(8f, 0.31f, 0f), Find(item).transform.position);
		Assert.Equal(new Vector3(0.94f, 0.58f, 1f), Find("waterlayer").transform.localScale);
		Assert.False(Shown("butter3"));
		Drop("e1", "bowl", 2f);
		Player.Tap("e1");
		Player.Wait(2f);
		Assert.True(Shown("ee1"));
		Drop("e2", "bowl", 2f);
		Assert.False(Shown("ee2"));
		Player.Tap("e2");
		Player.Wait(4f);
		Assert.True(Shown("ee2"));
		Drop("blender", "bowl", 13f);
		Assert.True(Shown("8") && !Shown("7"));
		Assert.Equal(9, Count("vibrate"));
		Assert.True(Logged("comp_part particles play") && Logged("tweens 88 play"));
	}

	/// <summary>
	/// Eleven drags leave stage 3 showing; the twelfth shows stage 4 and removes roll's Drag. Each
	/// cut, made by a drop and then a tap, reveals one donut in the fixed order donut2, donut,
	/// donut1, donut3.
	/// </summary>
	[Fact]
	public void Rolling_takes_twelve_hits_and_four_cuts_show_every_donut()
	{
		Play(4);
		for (int hit = 1; hit < 12; hit++) Player.Drag("roll", "dough");
		Assert.True(Shown("3") && !Shown("4"));
		Player.Drag("roll", "dough");
		Player.Wait(3f);
		Assert.True(Shown("4"));
		Assert.Null(Find("roll").GetComponent<Drag>());
		Assert.Equal(new Vector3(0f, 3.8f, 0f), Find("cut").transform.position);
		foreach (string donut in new[] { "donut2", "donut", "donut1", "donut3" })
		{
			Assert.False(Shown(donut));
			Drop("cut", "dough", 1.5f);
			Player.Tap("cut");
			Player.Wait(2.5f);
			Assert.True(Shown(donut));
		}
		Player.Wait(1f);
		Assert.True(Logged("comp_part particles play") && Logged("tweens 88 play"));
	}

	/// <summary>
	/// A donut dropped before b2 is tapped returns to its start. After b2, the cover lowers to y
	/// -5.16. B1 stays disabled until the fourth donut is in the oil, when the cover rises to
	/// -2.71. After frying, the tween plays only once the fourth donut reaches the plate at (1.86,
	/// 2.19, 0).
	/// </summary>
	[Fact]
	public void Frying_needs_all_four_donuts_in_the_oil_and_on_the_plate()
	{
		Play(5);
		var start = Find("donut").transform.position;
		Drop("donut", "oil", 1f);
		Assert.Equal(start, Find("donut").transform.position);
		Player.Tap("b2");
		Player.Wait(3.5f);
		Assert.Equal(-5.16f, Find("cover").transform.position.y);
		foreach (string donut in new[] { "donut", "donut1", "donut2" }) Drop(donut, "oil", 1.2f);
		Assert.False(Find("b1").GetComponent<tk2dButton>().enabled);
		Drop("donut3", "oil", 1.2f);
		Assert.True(Find("b1").GetComponent<tk2dButton>().enabled);
		Assert.Equal(-2.71f, Find("cover").transform.position.y);
		Player.Tap("b1");
		Player.Wait(12f);
		Assert.Equal(1f, Find("baked3").GetComponent<SpriteRenderer>().color.a);
		Assert.Equal(-5.16f, Find("cover").transform.position.y);
		foreach (string donut in new[] { "donut", "donut1", "donut2" }) Drop(donut, "GameObject", 1.2f);
		Assert.False(Logged("tweens 88 play"));
		Drop("donut3", "GameObject", 1.2f);
		Assert.Equal(new Vector3(1.86f, 2.19f, 0f), Find("donut3").transform.position);
		Assert.True(Logged("comp_part particles play") && Logged("tweens 88 play"));
	}

	[Fact]
	public void Frying_begins_again_after_a_restart()
	{
		// Restart goes to level 1, as the pause test shows, so level 5 is loaded directly and b2
		// is tapped again to reopen the oil.
		void Restart()
		{
			Player.Tap("Pause button");
			Player.Tap("restart button");
			Application.LoadLevel(5);
			Player.Wait(0.1f);
			Player.Tap("b2");
			Player.Wait(3.5f);
		}
		Play(5);
		Player.Tap("b2");
		Player.Wait(3.5f);
		Drop("donut", "oil", 1.2f);
		Restart();
		// The donut dropped before the restart no longer counts, so three donuts leave b1
		// disabled.
		foreach (string donut in new[] { "donut1", "donut2", "donut3" }) Drop(donut, "oil", 1.2f);
		Assert.False(Find("b1").GetComponent<tk2dButton>().enabled);
		Drop("donut", "oil", 1.2f);
		Player.Tap("b1");
		Player.Wait(12f);
		Drop("donut", "GameObject", 1.2f);
		Restart();
		foreach (string donut in new[] { "donut", "donut1", "donut2", "donut3" }) Drop(donut, "oil", 1.2f);
		Player.Tap("b1");
		Player.Wait(12f);
		// Only three of the four donuts are plated after the second restart, so no tween may play.
		// Plating donut before that restart must not count toward the total.
		foreach (string donut in new[] { "donut1", "donut2", "donut3" }) Drop(donut, "GameObject", 1.2f);
		Assert.False(Logged("tweens 88 play"));
	}

	/// <summary>
	/// A new base hides the earlier one and any topping. Next then sets unlock and carries donut3
	/// into level 7.
	/// </summary>
	[Fact]
	public void Decorating_bases_replace_each_other_and_next_keeps_the_donut()
	{
		Play(6);
		Player.Tap("donut2 button");
		Player.Tap("donut3 button");
		Assert.True(Shown("donut3"));
		Assert.False(Shown("donut2") || Shown("topping"));
		Player.Tap("Next button");
		Player.Wait(0.4f);
		Assert.True(GameManager.Instance.unlock);
		Assert.Equal(7, Application.loadedLevel);
		Assert.True(Shown("donut3"));
	}

	/// <summary>
	/// Taps offset by (1, 2) and (-1, -2) from the donut at (0, 1.5, 0) log masks at (1, 3.5, -1)
	/// and (-1, -0.5, -1): the offset is added to the donut's position and the z is -1. Going home
	/// removes the donut object.
	/// </summary>
	[Fact]
	public void Eating_shows_the_stars_then_each_tap_bites_the_donut()
	{
		Play(6);
		Player.Tap("Next button");
		Player.Wait(4f);
		Assert.True(Shown("1star") && Shown("2star") && Shown("1star1") && Shown("Text"));
		var donut = Find("Decorates");
		Assert.NotNull(donut.GetComponent<EatScript>());
		Assert.Equal(new Vector3(0f, 1.5f, 0f), donut.transform.position);
		Assert.Equal(new Vector3(4.6f, 9f, 0f), donut.GetComponent<BoxCollider>().size);
		Player.Tap("eat button");
		Assert.Null(Find("panel"));
		Assert.True(Find("DepthMask").GetComponent<MeshRenderer>().enabled);
		Player.Tap("Decorates", 1f, 2f);
		Player.Tap("Decorates", -1f, -2f);
		Assert.True(Logged("DepthMask(Clone) made at (1, 3.5, -1)") && Logged("DepthMask(Clone) made at (-1, -0.5, -1)"));
		Assert.True(Find("DepthMask(Clone)").GetComponent<MeshRenderer>().enabled);
		Player.Tap("home button");
		Player.Wait(0.1f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Null(Find("Decorates"));
	}

	/// <summary>
	/// Level 6 uses P1 with two button pairs. After resume, a ShowBanner line must follow the
	/// panel's "inactive" line. Restart loads level 1 and home loads level 0, so the level is
	/// played again before home is tested.
	/// </summary>
	[Theory]
	[InlineData(3, "Panel", "home", "restart")]
	[InlineData(4, "Panel", "home", "restart")]
	[InlineData(5, "Panel", "home", "restart")]
	[InlineData(6, "P1", "home", "restart")]
	[InlineData(6, "P1", "home2", "restart2")]
	public void Pause_opens_the_panel_and_home_and_restart_leave_the_level(int level, string panel, string home, string restart)
	{
		Play(level);
		Player.Tap("Pause button");
		Assert.NotNull(Find(panel));
		Assert.True(Logged("ad HideBanner") && Logged("ad ShowVideo vads"));
		Player.Tap("resume button");
		Assert.Null(Find(panel));
		Assert.Contains(Lines.SkipWhile(l => l != panel + " inactive"), l => l.StartsWith("ad ShowBanner"));
		Player.Tap(restart + " button");
		Player.Wait(0.1f);
		Assert.Equal(1, Application.loadedLevel);
		Play(level);
		Player.Tap(home + " button");
		Player.Wait(0.1f);
		Assert.Equal(0, Application.loadedLevel);
	}

	/// <summary>
	/// The level number is unchanged at 0.2 seconds and has advanced by 0.4.
	/// </summary>
	[Theory]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	[InlineData(6)]
	public void Next_loads_the_next_level_after_a_moment(int level)
	{
		Play(level);
		Player.Tap("Next button");
		Player.Wait(0.2f);
		Assert.Equal(level, Application.loadedLevel);
		Player.Wait(0.2f);
		Assert.Equal(level + 1, Application.loadedLevel);
	}

	/// <summary>
	/// At 7.5 seconds the menu has loaded, and the sparkle lands at the tap's x and y with z -5.
	/// </summary>
	[Fact]
	public void Every_click_in_every_level_sparkles_where_it_lands()
	{
		Play(0);
		Player.Wait(7.5f);
		Player.Tap("Logo", 1f, 2f);
		Assert.Equal(new Vector3(1f, 2f, -5f), Find("Click_Particale").transform.position);
		Assert.True(Logged("Click_Particale particles play") && Logged("Click_1 sound plays"));
	}

	[Fact]
	public void Music_outlives_every_level_load()
	{
		Play(0);
		Player.Wait(7.5f);
		Player.Tap("Play");
		Player.Wait(0.5f);
		Assert.Equal(2, Application.loadedLevel);
		Assert.NotNull(Find("music").GetComponent<BgSoundScript>());
	}

	/// <summary>
	/// The Play button is moved and rescaled at 0.5 seconds and is back at its exact start by 1.1.
	/// </summary>
	[Fact]
	public void Shake_moves_the_object_and_brings_it_back()
	{
		Play(1);
		var start = Find("Play").transform.position;
		Player.Wait(0.5f);
		Assert.NotEqual(start, Find("Play").transform.position);
		Assert.NotEqual(new Vector3(1f, 1f, 1f), Find("Play").transform.localScale);
		Player.Wait(0.6f);
		Assert.Equal(start, Find("Play").transform.position);
		Assert.Equal(new Vector3(1f, 1f, 1f), Find("Play").transform.localScale);
	}

	/// <summary>
	/// Dragging onto salt rather than the bowl raises exactly three events, with one move at salt's
	/// position, and the flour then returns to its start.
	/// </summary>
	[Fact]
	public void Drag_raises_its_events_follows_the_pointer_and_returns_on_release()
	{
		Play(3);
		var flour = Find("flour");
		var start = flour.transform.position;
		var drag = flour.GetComponent<Drag>();
		var seen = new List<string>();
		drag.ActionDownEvent += () => seen.Add("down");
		drag.ActionMoveEvent += () => seen.Add("move to " + flour.transform.position);
		drag.ActionUpEvent += () => seen.Add("up");
		Player.Drag("flour", "salt");
		Assert.Equal(new[] { "down", "move to " + Find("salt").transform.position, "up" }, seen);
		Assert.Equal(start, flour.transform.position);
	}
}
