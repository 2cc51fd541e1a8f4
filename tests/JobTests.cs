/*
 * Drives the game through command lines that the GameTest helpers hand to Commands.Run, then
 * checks the scene, the texts and active flags of named objects, audio sources and game
 * singletons. Each test begins from its own new save file, so coins, stock and levels come only
 * from that test's commands. Restart reopens the same file to see what a save brings back.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test a job of ../shared/JOBS.md (numbers in the comments), with the rules each rests on.
public class JobTests : GameTest
{
    [Fact] // 1, 2, 21
    public void Logo_then_Start_makes_a_new_game_when_there_is_no_save_or_another_version()
    {
        // The switch from Preload to Night falls between 3.9 and 4.1 of waiting, which is why
        // ToShop waits 4.2.
        Play("wait 3.9");
        Assert.Equal("Preload", Engine.Scene);
        Play("wait 0.2");
        Assert.Equal("Night", Engine.Scene);
        Assert.Contains("výstup B:123", log.ToString());
        Assert.Equal(("2000 $", "1", "5%"), (Text("Coins"), Text("Level"), Text("Popularity of shop")));

        // Coins fall to 1500 $ and are saved, then the saved Version becomes 0.8; expecting 2000 $
        // after the restart means such a save is not loaded and a new game starts.
        Play("send Money substractCoins 500", "send Save SaveEverything night");
        PlayerPrefs.SetFloat("Version", 0.8f);
        Restart();
        ToShop();
        Assert.Equal("2000 $", Text("Coins"));
    }

    [Fact] // 2, 3, 4
    public void A_saved_game_comes_back_whole_in_its_scene_after_a_restart()
    {
        ToShop();
        // Expected coins: 2000 − 50 (chess set) − 30 (puzzle) − 300 (advertising) − 100 (table) =
        // 1520 $, the same prices that the buying tests below confirm.
        Play("click Buy Chess set", "click Buy Puzzle", "click Buy Advertising", "click Buy Table",
            "tap Table3", "click Add 1", "click Set price 1", "click +1", "click Set price",
            "click Shadows", "click Music off", "send XP AddOneXP", "send Save SaveEverything day");
        Restart();
        Play("wait 4");
        float loading = 0;
        // Samples the Loading slider after every 0.01 of waiting while Start lasts; the last
        // sample must be at least 0.3, so progress shows before the scene changes.
        while (Engine.Scene == "Start")
        {
            loading = Find("Loading").GetComponent<Slider>().value;
            Play("wait 0.01");
        }
        Assert.InRange(loading, 0.3f, 1f);
        Play("wait 0.1");
        Assert.Equal("Day", Engine.Scene);
        Assert.Equal(("1520 $", "13%", "XP: 1/2"), (Text("Coins"), Text("Popularity of shop"), Text("XP text")));
        Assert.True(Active("Advertising board") && Active("Table3") && !Active("Table4") && !Active("TV"));
        // One child: the chess set's model, rebuilt under its position after the restart.
        Assert.Single(Find("Table3 position 1").transform.Cast<Transform>());
        Play("tap Table3");
        Assert.Equal(("Name: Chess set", "Sell price: 57 $"), (Text("Position 1 name"), Text("Position 1 sell")));
        Assert.Equal("Name: Puzzle", Text("Inventory 1 name"));
        Assert.False(Active("Add 2"));
        Assert.Equal(ShadowQuality.Disable, QualitySettings.shadows);
        Assert.True(Audio("Music").mute);
    }

    [Fact] // 14
    public void Settings_toggles_mute_and_set_shadows_and_the_last_save_is_restored()
    {
        ToShop();
        Play("click Shadows", "click Music off", "click Sound off");
        Assert.Equal(ShadowQuality.Disable, QualitySettings.shadows);
        Assert.True(Audio("Music").mute && Audio("Effects").mute);
        // Sound off and Shadows are toggles, so the second save holds effects unmuted and shadows
        // on All; the restart must bring back this last state.
        Play("send Save SaveEverything night", "click Sound off", "click Shadows", "send Save SaveEverything night");
        Assert.Equal(ShadowQuality.All, QualitySettings.shadows);
        Restart();
        ToShop();
        Assert.True(Audio("Music").mute);
        Assert.False(Audio("Effects").mute);
        Play("send Settings Facebook", "send Settings Vynuluj");
        Assert.Contains("OpenURL: https://m.facebook.com/examplegamestudio/", log.ToString());
        Assert.False(Settings.instance.music);
    }

    [Fact] // 5
    public void Buying_takes_money_and_room_or_says_why_not()
    {
        ToShop();
        Play("click Buy Chess set");
        Assert.Equal(("1950 $", "Inventory slots: 1/10", "+1 Chess set"), (Text("Coins"), Text("Shop inventory"), Text("Green text")));
        Assert.Equal("Till", Audio("Effects").clip.name);
        Play("wait 0.6");
        Assert.Empty(Text("Green text"));

        // 20 $ is below the 50 $ price, so the purchase is refused and one item stays.
        Play("send Money substractCoins 1930", "click Buy Chess set");
        Assert.Equal(("Not enought money!", "20 $", 1), (Text("Red text"), Text("Coins"), Inventory.instance.items.Count));

        // Subtracting −300 adds it: 320 $. Nine puzzles at 30 $ fill the nine free slots (320 −
        // 270 = 50 $) and the tenth click is refused.
        Play("send Money substractCoins -300");
        for (int i = 0; i < 10; i++) Play("click Buy Puzzle");
        Assert.Equal(("Inventory is full!", "50 $", 10), (Text("Red text"), Text("Coins"), Inventory.instance.items.Count));
    }

    [Fact] // 6, 13
    public void Stock_above_the_level_is_locked_until_XP_brings_the_level()
    {
        ToShop();
        Assert.Equal("Need LVL: 2!", Text("Board game level"));
        Play("click Buy Board game");
        Assert.Equal("2000 $", Text("Coins"));
        Play("send XP AddOneXP");
        Assert.Equal(("1", "XP: 1/2", 0.5f), (Text("Level"), Text("XP text"), Find("XP slider").GetComponent<Slider>().value));
        Assert.False(Active("Buy Board game"));
        Play("send XP AddOneXP");
        // The second XP reaches level 2 and resets the count to 0/3, so the next level needs
        // three.
        Assert.Equal(("2", "XP: 0/3"), (Text("Level"), Text("XP text")));
        Assert.True(Active("Buy Board game") && !Active("Board game level"));
        Play("send XP AddLevel 2");
        Assert.True(Active("Buy TV + console"));
    }

    [Fact] // 7
    public void Furniture_is_bought_once_and_only_when_unlocked_and_affordable()
    {
        ToShop();
        Assert.Equal("Popularity of shop: +5%", Text("Advertising popularity"));
        Play("click Buy Advertising");
        Assert.True(Active("Advertising board"));
        Assert.Equal(("1700 $", "10%", "Advertising was bought"), (Text("Coins"), Text("Popularity of shop"), Text("Green text")));
        Play("click Buy Advertising");
        Assert.Equal(("1700 $", "10%", "Advertising is already bought"), (Text("Coins"), Text("Popularity of shop"), Text("Red text")));
        Assert.Equal("Need LVL: 3!", Text("Cupboard level"));
        Assert.False(Active("Buy Cupboard"));
        // 1700 − 1500 leaves 200 $, too little for the TV, which stays hidden.
        Play("send XP AddLevel 3", "send Money substractCoins 1500", "click Buy TV + console");
        Assert.Equal("Not enought money!", Text("Red text"));
        Assert.False(Active("TV"));
    }

    [Fact] // 8
    public void Tables_are_bought_until_the_room_is_full_each_dearer_and_later()
    {
        ToShop();
        Play("click Buy Table");
        Assert.True(Active("Table3"));
        Assert.Equal(("1900 $", "Tables in shop: 3/7", "Need LVL: 5!"), (Text("Coins"), Text("Tables in shop"), Text("Table level")));
        // With level and money raised, only the room limits buying: 1900 + 10000 = 11900 $, and
        // the four tables up to 7/7 cost 2900 $ together, leaving 9000 $.
        Play("send XP AddLevel 30", "send Money substractCoins -10000");
        for (int i = 0; i < 4; i++) Play("click Buy Table");
        Assert.True(Active("Table7"));
        Assert.Equal(("9000 $", "Tables in shop: 7/7", "Price: 1350 $"), (Text("Coins"), Text("Tables in shop"), Text("Table price")));
        Play("click Buy Table");
        Assert.Equal(("Room is full!", "9000 $"), (Text("Red text"), Text("Coins")));
    }

    [Fact] // 9
    public void A_click_on_a_table_opens_its_panel()
    {
        ToShop();
        // Tapping records the table as SetTable.AktStol; an empty table shows no Remove buttons.
        Play("tap Table2");
        Assert.True(Active("Table panel"));
        Assert.Equal("Table 2", Text("Table number"));
        Assert.False(Active("Remove 1") || Active("Remove 2"));
        Assert.Equal(Find("Table2"), SetTable.AktStol);
    }

    [Fact] // 10, 11
    public void Goods_fill_the_free_positions_of_a_table_and_come_back_off_it()
    {
        ToShop();
        Play("click Buy Chess set", "click Buy Chess set", "click Buy Puzzle", "tap Table1", "click Add 1");
        Assert.Equal("Name: Chess set", Text("Position 1 name"));
        Assert.Equal("Chess set model(Clone)", Find("Table1 position 1").transform.Cast<Transform>().Single().gameObject.name);
        // The second click fills position 2 with the other chess set; the third finds both
        // positions taken, logs the line checked below and leaves the puzzle in the inventory.
        Play("click Add 1", "click Add 1");
        Assert.Equal("Name: Chess set", Text("Position 2 name"));
        Assert.Contains("Plný stôl", log.ToString());
        Assert.Equal("Puzzle", Inventory.instance.items.Single().name);

        Play("click Remove 1");
        Assert.Equal(2, Inventory.instance.items.Count);
        Assert.Null(Find("Table1").GetComponent<Interakcia>().pozicia1);
        Assert.Empty(Find("Table1 position 1").transform.Cast<Transform>());
        Assert.False(Active("Remove 1"));
    }

    [Fact] // 12
    public void The_price_panel_starts_at_the_recommended_price_within_limits_and_sets_the_table()
    {
        ToShop();
        // The panel opens at the recommended 56 $ and keeps the price within 10 $ of it: 56 + 10 +
        // 1 stops at 66, and 66 − 10 − 10 − 1 stops at 46.
        Play("click Buy Chess set", "tap Table2", "click Add 1", "click Set price 1");
        Assert.True(Active("PricePanel"));
        Assert.Equal(("Recommended price: 56 $", "56 $"), (Text("Recommended"), Text("Price")));
        Play("click +10", "click +1");
        Assert.Equal("66 $", Text("Price"));
        Play("click -10", "click -10", "click -1");
        Assert.Equal("46 $", Text("Price"));
        Play("click Set price");
        Assert.Equal(46, Find("Table2").GetComponent<Interakcia>().price1);
        Assert.False(Active("PricePanel"));
    }

    [Fact] // 16
    public void Left_click_walks_right_click_follows_a_table_and_left_click_drops_it()
    {
        ToShop();
        var player = Find("Player").GetComponent<PlayerController>();
        // On the 800 × 600 screen, (400, 200) lies below the centre; after 3 of waiting the
        // player's z must round to −4.9 at one decimal place.
        Play("mouse 0 400 200", "wait 3");
        Assert.Equal(-4.9f, player.transform.position.z, 1);
        var table = Camera.main.WorldToScreenPoint(Find("Table1").transform.position);
        Play($"mouse 1 {table.x:F0} {table.y:F0}", "wait 5");
        Assert.Equal(Find("Table1").GetComponent<Interactable>(), player.focus);
        Assert.Equal(2.4f, Vector3.Distance(player.transform.position, Find("Table1").transform.position), 1);
        Play("mouse 0 400 300");
        Assert.Null(player.focus);
    }

    [Fact] // 17
    public void The_camera_follows_the_player_zooms_within_limits_and_orbits()
    {
        ToShop();
        Transform camera = Camera.main.transform, player = Find("Player").transform;
        float Distance() => Vector3.Distance(camera.position, player.position);
        // 28.28, 14.14 and 42.43 are 20, 10 and 30 times √2: even large scroll values only bring
        // the distance to half or one and a half times the start.
        Assert.Equal(28.28f, Distance(), 1);
        Play("axis Mouse ScrollWheel 10", "wait 0.1");
        Assert.Equal(14.14f, Distance(), 1);
        Play("axis Mouse ScrollWheel -10", "wait 0.1");
        Assert.Equal(42.43f, Distance(), 1);
        // Holding Horizontal for 0.9 orbits the camera: its x offset from the player reaches 30,
        // to whole units, while the distance stays 42.43.
        Play("axis Mouse ScrollWheel 0", "axis Horizontal 1", "wait 0.9");
        Assert.Equal(30f, System.Math.Abs(camera.position.x - player.position.x), 0);
        Assert.Equal(42.43f, Distance(), 1);
    }

    [Fact] // 18, 19
    public void The_tutorial_day_adds_a_bill_fills_its_timer_and_ends_after_spust_at_game_speed()
    {
        ToShop();
        Play("send LevelLoader LoadLevel Day", "wait 0.1");
        Assert.Equal(("Day", "1"), (Engine.Scene, Text("Bills")));
        Play("send TimeController Zmen true");
        Assert.Equal(3f, Time.timeScale);
        // At timeScale 3 the tutorial's end appears between 9.9 and 10.1 of waiting, with the day
        // timer then at half.
        Play("wait 9.9");
        Assert.False(Active("End of tutorial"));
        Play("wait 0.2", "send TimeController Zmen false");
        Assert.True(Active("End of tutorial"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0.5f, Find("Day timer").GetComponent<Slider>().value, 1);
    }

    [Fact] // 20
    public void Effects_play_their_clips_and_music_plays_clip_after_clip()
    {
        ToShop();
        Play("send Effects PrehrajKlik");
        Assert.Equal("Click", Audio("Effects").clip.name);
        Play("send Effects PrehrajWhoop");
        Assert.True(Audio("Effects").isPlaying && Audio("Effects").clip.name == "Whoop");
        var music = Audio("Music");
        // Waits until 0.3 before the song ends and counts Song in the log (Split gives one piece
        // more than there are matches); 0.4 later the music must still play and one more Song must
        // be logged, so the next clip started.
        Play($"wait {music.clip.length - 0.3f}");
        int songs = log.ToString().Split("Song").Length;
        Play("wait 0.4");
        Assert.True(music.isPlaying);
        Assert.Equal(songs + 1, log.ToString().Split("Song").Length);
    }

    [Fact] // 15
    public void The_About_and_Reset_toggles_show_and_hide_their_windows()
    {
        ToShop();
        // Each toggle opens its window on the first click and closes it on the second.
        Play("click About", "click Reset");
        Assert.True(Active("About window") && Active("Reset window"));
        Play("click About", "click Reset");
        Assert.False(Active("About window") || Active("Reset window"));
    }
}
