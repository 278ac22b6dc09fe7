/*
 * Tests the game scene one part at a time. Each test builds only the generators, prefabs and
 * player it needs through the Scenes and SceneTest helpers, advances the clock with Engine.Run or
 * Engine.Step, and then checks positions, timings, played sounds and PlayerController's static
 * counters. Spawn timings come from the list Spawns returns, whose entries carry a time, an at
 * position and the object. Several tests count a generator's spawns, disable it, and then use its
 * prefab to check what a catch does. Static state such as _Health, _level, isGameOver and
 * isSpeedUp is read and set directly.
 */
using System.IO;
using System.Linq;
using DarkTonic.MasterAudio;
using SocialConnector;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The game scene's parts, each with the real player and GameDirector.</summary>
public class GameTests : SceneTest
{
    [Fact]
    public void PlayerMovesWithinTheRangeFasterAfterASpeedUpAndStopsAtGameOver()
    {
        PlayerController player = Player();
        Input.SetAxisRaw("Horizontal", 1);
        Engine.Run(1);
        // One second at axis 1 brings x to 5. The next second would carry it past the right edge,
        // so x stops at 6.26.
        Assert.Equal(5, player.transform.position.x, 2);
        Engine.Run(1);
        Assert.Equal(6.26f, player.transform.position.x, 2);
        SpeedUpController.isSpeedUp = true;
        Input.SetAxisRaw("Horizontal", -1);
        Engine.Run(1);
        // Sped up, one second to the left moves x by 7.5 units, from 6.26 to -1.24.
        Assert.Equal(6.26f - 7.5f, player.transform.position.x, 2);
        PlayerController.isGameOver = true;
        Engine.Run(1);
        // With isGameOver set, the held axis no longer moves the player.
        Assert.Equal(6.26f - 7.5f, player.transform.position.x, 2);
    }

    [Fact]
    public void StarsDropFallAndACatchCountsAStarAndGivesExp()
    {
        var generator = Scenes.Add<StarGenerator>("StarGenerator");
        generator.starPrefab = Scenes.Prefab<StarController>("star");
        var stars = Spawns("star(Clone)", 20);
        // Over 20 s, gaps of 1.5 to 4 s allow between 20 / 4 = 5 and 20 / 1.5 ≈ 13.3 stars.
        Assert.InRange(stars.Count, 20 / 4, 20 / 1.5f);
        // Every star starts at height 17, inside the same ±6.26 band that bounds the player.
        Assert.All(stars, s => Assert.Equal(17, s.at.y));
        Assert.All(stars, s => Assert.InRange(s.at.x, -6.26f, 6.26f));
        Assert.All(stars.Zip(stars.Skip(1)), p => Assert.InRange(p.Second.time - p.First.time, 1.5f, 4f));
        generator.enabled = false;
        // With the generator disabled, 3.5 s is enough for every star already present to be gone.
        Engine.Run(3.5f);
        Assert.Null(Find("star(Clone)"));

        Player();
        Drop(generator.starPrefab);
        Assert.Equal("spice_catchx_01", LastSound);
        // One star adds one both to the star count and to the earned experience.
        Assert.Equal(1, PlayerController._StarCount);
        Assert.Equal(1, PlayerController._earnExp);
    }

    [Fact]
    public void RedSpicesDropAndACatchGivesExpWithTheRedCombo()
    {
        var generator = Scenes.Add<SpiceRedGenerator>("SpiceRedGenerator");
        generator.starPrefab = Scenes.Prefab<SpiceRedController>("spiceRed");
        // 10 / 4 is integer division, so the lower bound is 2 rather than 2.5; the upper bound is
        // 10 / 1.5 ≈ 6.7.
        Assert.InRange(Spawns("spiceRed(Clone)", 10).Count, 10 / 4, 10 / 1.5f);
        generator.enabled = false;

        Player();
        Drop(generator.starPrefab);
        Drop(generator.starPrefab);
        // Two red catches in a row step the catch sound from 01 to 02. Each adds one experience
        // but does not count as a star.
        Assert.Equal(new[] { "spice_catchx_01", "spice_catchx_02" }, MasterAudio.Played);
        Assert.Equal(2, PlayerController._earnExp);
        Assert.Equal(0, PlayerController._StarCount);
    }

    [Fact]
    public void BlueSpicesDropAndACatchGivesExpWithTheBlueCombo()
    {
        var generator = Scenes.Add<SpiceBlueGenerator>("SpiceBlueGenerator");
        generator.starPrefab = Scenes.Prefab<SpiceBlueController>("spiceBlue");
        Assert.InRange(Spawns("spiceBlue(Clone)", 10).Count, 10 / 4, 10 / 1.5f);
        generator.enabled = false;

        Player();
        Drop(generator.starPrefab);
        Drop(generator.starPrefab);
        Assert.Equal(new[] { "spice_catchx_01", "spice_catchx_02" }, MasterAudio.Played);
        Assert.True(PlayerController.isBlueCombo);
        Assert.Equal(2, PlayerController._earnExp);
    }

    [Fact]
    public void CatchSoundsRiseWithTheComboAndFallBackOnAnotherColour()
    {
        Player();
        GameObject star = Scenes.Prefab<StarController>("star");
        Drop(star);
        Drop(star);
        Drop(star);
        Drop(Scenes.Prefab<SpiceRedController>("spiceRed"));
        Drop(star);
        // The sound climbs 01, 02, 03 over three stars. The red spice breaks the run and restarts
        // at 01, and the star after it also starts again at 01 instead of resuming the earlier
        // count.
        Assert.Equal(new[] { "spice_catchx_01", "spice_catchx_02", "spice_catchx_03", "spice_catchx_01", "spice_catchx_01" }, MasterAudio.Played);
    }

    [Fact]
    public void ExpTextAndGaugeFollowTheCatchesAndTheLevelRisesEveryTen()
    {
        Player();
        GameDirector director = GameObject.Find("GameDirector").GetComponent<GameDirector>();
        GameObject star = Scenes.Prefab<StarController>("star");
        for (int i = 0; i < 13; i++) Drop(star);
        // Thirteen catches give level 2 and a gauge of 0.3, which is 3 of the 10 experience toward
        // the next level; the gauge starts over at each multiple of ten.
        Assert.Equal("Exp: 13", director.textExp.text);
        Assert.Equal(0.3f, director.expGauge.fillAmount, 4);
        Assert.Equal("2", director.levelText.text);
    }

    [Fact]
    public void HeartsComeEveryEightSecondsAndHealUpToFull()
    {
        var generator = Scenes.Add<HeartGenerator>("HeartGenerator");
        generator.heartPrefab = Scenes.Prefab<HeartController>("heart");
        var hearts = Spawns("heart(Clone)", 17);
        // Rounded to whole seconds, the hearts in 17 s come at 8 and 16.
        Assert.Equal(new[] { 8f, 16f }, hearts.Select(h => (float)System.Math.Round(h.time)));
        generator.enabled = false;

        Player();
        Drop(Scenes.Prefab<StoneController>("funseki"));
        Drop(generator.heartPrefab);
        Assert.Equal("heart3", LastSound);
        // The stone first takes health to 0.9 (see the stone test), and one heart brings it back
        // to 1. The second heart cannot raise health past 1 but still counts.
        Assert.Equal(1, PlayerController._Health, 4);
        Drop(generator.heartPrefab);
        Assert.Equal(1, PlayerController._Health);
        Assert.Equal(2, PlayerController._HeartCount);
        Assert.Equal(1, GameObject.Find("HpGauge").GetComponent<Image>().fillAmount);
    }

    [Fact]
    public void ABirdComesEveryMinuteAndDropsHeartsThatHeal()
    {
        Player(-3);
        Drop(Scenes.Prefab<StoneController>("funseki"), -3);
        Scenes.Add<HeartBirdGenerator>("HeartBirdGenerator").BirdPrefab = Scenes.Bird();
        // The bird comes after a minute, so 60.1 s covers its first visit and its call.
        Engine.Run(60.1f);
        Assert.Equal("birdie", LastSound);
        Vector3 start = Find("bird(Clone)").transform.position;
        Engine.Run(3);
        Vector3 now = Find("bird(Clone)").transform.position;
        Assert.True(now.x < start.x && now.y > start.y);
        Assert.NotNull(Find("heart2(Clone)"));
        Drop(Find("heart2(Clone)"), -3);
        Assert.Equal("revpf", LastSound);
        // The heart the bird drops heals from the stone's 0.9 back to 1, with a different sound
        // from the generator hearts' heart3.
        Assert.Equal(1, PlayerController._Health, 4);
    }

    [Fact]
    public void BoltsComeEveryFiveSecondsSwayAndHurt()
    {
        var generator = Scenes.Add<KaminariGenerator>("KaminariGenerator");
        generator.kaminariPrefab = Scenes.Prefab<KaminariController>("kaminari");
        var bolts = Spawns("kaminari(Clone)", 11);
        // Within 11 s, bolts come at 5 and 10 s. The first bolt's x already differs from where it
        // spawned, which shows its sideways sway.
        Assert.Equal(new[] { 5f, 10f }, bolts.Select(b => (float)System.Math.Round(b.time)));
        Assert.NotEqual(bolts[0].at.x, bolts[0].obj.transform.position.x);
        generator.enabled = false;

        Player();
        Drop(generator.kaminariPrefab);
        Assert.Equal("Noise2", LastSound);
        Drop(Scenes.Prefab<KaminariController1>("kaminari1"));
        Assert.Equal("damage1edit2", LastSound);
        // Two bolt hits of 0.1 each take health from 1 to 0.8, and both kinds of bolt count as
        // lightning.
        Assert.Equal(0.8f, PlayerController._Health, 4);
        Assert.Equal(2, PlayerController._LightningCount);
    }

    [Fact]
    public void StonesFallFromLevelFifteenAndHurt()
    {
        PlayerController player = Player(-6);
        var generator = Scenes.Add<StoneGenerator>("StoneGenerator");
        generator.FunsekiPrefab = Scenes.Prefab<StoneController>("funseki");
        // At the starting level, no stone falls in 5 s.
        Assert.Empty(Spawns("funseki(Clone)", 5));
        PlayerController._level = 15;
        var stones = Spawns("funseki(Clone)", 10);
        // At level 15, stones come one to two seconds apart, so 10 s gives between 5 and 10.
        Assert.InRange(stones.Count, 10 / 2, 10 / 1);
        generator.enabled = false;

        Drop(generator.FunsekiPrefab, -6);
        Assert.Equal("firedamege", LastSound);
        // A stone hit costs 0.1 health.
        Assert.Equal(0.9f, PlayerController._Health, 4);
    }

    [Fact]
    public void StandingStillBringsACloudWhoseBoltsHurt()
    {
        // the generator may come before the player in a scene
        Scenes.Add<FormingKumoGenerator>("FormingKumoGenerator").FormingKumoPrefab = Scenes.Cloud();
        Player(5.8f);
        Engine.Run(7.9f);
        // After 7.9 s of standing still, no cloud has appeared yet.
        Assert.Null(Find("formingKumo(Clone)"));
        Engine.Run(2.2f);
        // By 10.1 s the cloud hangs at the player's x of 5.8 and at y 6.6.
        Assert.Equal(new Vector3(5.8f, 6.6f, 0), Find("formingKumo(Clone)").transform.position);
        // Once the cloud is there, KaminariDevil is active, and within the next 1.5 s its bolts
        // hurt the player and count as lightning.
        Assert.True(Find("KaminariDevil").activeSelf);
        Engine.Run(1.5f);
        Assert.Equal("Noise2", LastSound);
        Assert.True(PlayerController._Health < 1);
        Assert.True(PlayerController._LightningCount > 0);
    }

    [Fact]
    public void NoCloudWhileThePlayerKeepsMoving()
    {
        Input.SetAxisRaw("Horizontal", 1);
        Player();
        Scenes.Add<FormingKumoGenerator>("FormingKumoGenerator").FormingKumoPrefab = Scenes.Cloud();
        for (int i = 0; i < 10; i++)
        {
            // Flipping direction every second keeps the player moving for all 10 s, longer than
            // the stretch of standing still that brings a cloud in the test above.
            Input.SetAxisRaw("Horizontal", i % 2 == 0 ? 1 : -1);
            Engine.Run(1);
        }
        Assert.Null(Find("formingKumo(Clone)"));
    }

    [Fact]
    public void TheDuckShowsDropsAnEggAndHides()
    {
        AhiruController duck = Scenes.Duck();
        Engine.Run(5.1f);
        // The duck is showing by 5.1 s, drops its egg between 5.1 and 5.9 s, and is hidden again
        // by 7 s.
        Assert.True(duck.ahiruChan.activeSelf);
        Assert.Null(Find("speedUp(Clone)"));
        Engine.Run(0.8f);
        Assert.Equal("eggspawn", LastSound);
        Assert.NotNull(Find("speedUp(Clone)"));
        Engine.Run(1.1f);
        Assert.False(duck.ahiruChan.activeSelf);
    }

    [Fact]
    public void SpeedUpItemsComeEveryFiveSecondsAndACatchSpeedsUp()
    {
        var generator = Scenes.Add<SpeedUpGenerator>("SpeedUpGenerator");
        generator.speedUpPrefab = Scenes.SpeedUpItem();
        // Within 11 s, items come at 5 and 10 s, so there are exactly two.
        Assert.Equal(2, Spawns("speedUp(Clone)", 11).Count);
        generator.enabled = false;

        Player();
        Drop(generator.speedUpPrefab);
        Assert.Equal("egg", LastSound);
        Assert.Equal(1, SpeedUpController._OtherItemCount);
        Assert.True(SpeedUpController.isSpeedUp);
        // The catch also puts up a SPEED UP! text.
        Assert.Equal("SPEED UP!", Find("SpeedUpText(Clone)").GetComponent<TextMesh>().text);
    }

    [Fact]
    public void TheTenthHitEndsTheGameAndTheResultShowsTheCounts()
    {
        Player();
        GameDirector director = GameObject.Find("GameDirector").GetComponent<GameDirector>();
        Drop(Scenes.Prefab<StarController>("star"));
        Drop(Scenes.SpeedUpItem());
        Drop(Scenes.Prefab<KaminariController>("kaminari"));
        Drop(Scenes.Prefab<HeartController>("heart"));
        // Health trace: the bolt takes 1 to 0.9, the heart restores it to 1, and nine stones bring
        // it down to 0.1, so the game is still on.
        for (int i = 0; i < 9; i++) Drop(Scenes.Prefab<StoneController>("funseki"));
        Assert.False(PlayerController.isGameOver);
        Assert.False(director.resulting.activeSelf);
        Drop(Scenes.Prefab<StoneController>("funseki"));
        // The tenth stone takes health to 0. That ends the game, empties the HP gauge and shows
        // the result panel.
        Assert.True(PlayerController.isGameOver);
        Assert.Equal(0, director.hpGauge.fillAmount);
        Assert.True(director.resulting.activeSelf);
        // Each counter reads 1: one star, one heart, one bolt, and the speed-up item as the other
        // item.
        Assert.Equal(new[] { "1", "1", "1", "1" },
            new[] { director.counterStar.text, director.counterHeart.text, director.counterLightning.text, director.counterOtherItem.text });
    }

    [Fact]
    public void CatchesAreIgnoredAfterGameOver()
    {
        Player();
        PlayerController.isGameOver = true;
        Drop(Scenes.Prefab<StarController>("star"));
        Drop(Scenes.Prefab<HeartController>("heart"));
        Drop(Scenes.Prefab<StoneController>("funseki"));
        // After game over, no catch changes experience, heart count or health, not even a stone's.
        Assert.Equal(0, PlayerController._earnExp);
        Assert.Equal(0, PlayerController._HeartCount);
        Assert.Equal(1, PlayerController._Health);
    }

    [Fact]
    public void CurryOfTheLevelShowsIsSavedAndGoes()
    {
        File.Delete(Path.Combine(Application.persistentDataPath, "savedata.json"));
        // Deleting the file does not reset the cached Instance, because Reload with no file keeps
        // the current fields. The flag is therefore cleared by hand.
        SaveData.Instance.CurryBeefFlag = false;
        Player();
        Scenes.Curries();
        GameObject star = Scenes.Prefab<StarController>("star");
        // Ten stars reach level 2, which unlocks the beef curry.
        for (int i = 0; i < 10; i++) Drop(star);
        Assert.Equal("curry_kansei", LastSound);
        Assert.NotNull(GameObject.Find("curry_beef(Clone)"));
        var reread = new SaveData();
        reread.Reload();
        // A fresh SaveData that reads the file sees the flag, so the unlock was written to disk at
        // once and not only set on the Instance.
        Assert.True(reread.CurryBeefFlag);
        Engine.Run(8);
        // The curry picture is gone again within 8 s.
        Assert.Null(GameObject.Find("curry_beef(Clone)"));

        SaveData.Instance.CurryGoldFlag = true;
        Engine.Quit();
        reread.Reload();
        // The gold flag was set only in memory, so finding it in the file shows that Engine.Quit
        // saves the Instance.
        Assert.True(reread.CurryGoldFlag);
    }

    [Fact]
    public void BackgroundsSlideAgainstThePlayerAndTheFireShowsAtLevelFourteen()
    {
        Transform player = Scenes.Game().player.transform;
        Transform front = GameObject.Find("Background").transform;
        BackgroundBack back = GameObject.Find("BackgroundBack").GetComponent<BackgroundBack>();
        player.position = new Vector3(-6, Scenes.PlayerY, 0);
        Engine.Step();
        Assert.Equal(0, front.position.x, 3);
        // With the player at -6, the front background sits at 0 and the back one at -0.833.
        Assert.Equal(-0.833f, back.transform.position.x, 3);
        player.position = new Vector3(6, Scenes.PlayerY, 0);
        Engine.Step();
        Assert.Equal(-6, front.position.x, 3);
        // At x 6 they sit at -6 and -5. Over those 12 units the front layer slides 6 against the
        // player and the back layer only 4.167.
        Assert.Equal(-5, back.transform.position.x, 3);
        Assert.False(back.Fire.activeSelf);
        PlayerController._level = 14;
        Engine.Step();
        // The fire in the back layer shows on the first step after the level reaches 14.
        Assert.True(back.Fire.activeSelf);
    }

    [Fact]
    public void SkyGradationsFadeOneAfterAnotherAndGo()
    {
        Scenes.Sky();
        SpriteRenderer second = GameObject.Find("Gradation2nd").GetComponent<SpriteRenderer>();
        SpriteRenderer third = GameObject.Find("Gradation3rd").GetComponent<SpriteRenderer>();
        Engine.Run(1);
        // The first gradation loses about 0.0059 alpha a second, so clearing it would take roughly
        // 170 s; it is gone by 179 s.
        Assert.Equal(1 - 0.0059f, GameObject.Find("Gradation").GetComponent<SpriteRenderer>().color.a, 4);
        Engine.Run(178);
        Assert.Null(GameObject.Find("Gradation"));
        Assert.Equal(1, second.color.a);
        Engine.Run(3);
        // The second layer stays fully opaque until the first is gone, then starts fading within 3
        // s.
        Assert.InRange(second.color.a, 0.97f, 0.995f);
        Engine.Run(118);
        Assert.Null(GameObject.Find("Gradation2nd"));
        Assert.Equal(1, third.color.a);
        Engine.Run(63);
        // The third layer is still full at 300 s, only slightly faded by 363 s, and gone by 483 s.
        Assert.InRange(third.color.a, 0.97f, 0.995f);
        Engine.Run(120);
        Assert.Null(GameObject.Find("Gradation3rd"));
    }

    [Fact]
    public void PopupsRiseFromThePlayerAndGo()
    {
        Player();
        GameObject star = Scenes.Prefab<StarController>("star");
        Drop(star);
        Drop(star);
        Drop(Scenes.Prefab<StoneController>("funseki"));
        GameObject exp = Find("ExpFx(Clone)"), damage = Find("DamageText(Clone)");
        float expY = exp.transform.position.y, damageY = damage.transform.position.y;
        Engine.Run(0.1f);
        // Both the experience and the damage popups climb within 0.1 s.
        Assert.True(exp.transform.position.y > expY && damage.transform.position.y > damageY);
        Engine.Run(0.6f);
        Assert.Null(Find("ExpFx(Clone)"));
        Assert.Null(Find("DamageText(Clone)"));
        // The combo popup outlasts the other two: it is still there at 0.7 s and gone by 1.9 s.
        Assert.NotNull(Find("ComboFx(Clone)"));
        Engine.Run(1.2f);
        Assert.Null(Find("ComboFx(Clone)"));
    }

    [Fact]
    public void ShareHandsTheScreenshotToTheShareSheet()
    {
        Scenes.Director();
        Engine.Step();
        GameObject.Find("ShareButton").GetComponent<ShareController>().Share();
        // The press is not printed at once; the share, with an http URL and a screenshot file that
        // exists by then, appears during the next 1.1 s.
        string shared = Printed(() => Engine.Run(1.1f));
        Assert.Contains("url=http", shared);
        Assert.Contains("(file exists)", shared);
    }
}
