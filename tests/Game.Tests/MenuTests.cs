using DarkTonic.MasterAudio;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The title, opening and book scenes.</summary>
public class MenuTests : SceneTest
{
    [Fact]
    public void TitlePlaysItsMusic()
    {
        Scenes.Title();
        Engine.Step();
        Assert.Contains("TitleBGM", MasterAudio.Played);
    }

    [Fact]
    public void OpeningPlaysItsMusic()
    {
        Scenes.Opening();
        Engine.Step();
        Assert.Equal(new[] { "OPeventBGM" }, MasterAudio.Played);
    }

    [Fact]
    public void FrameRateIsSixtyWithoutVSync()
    {
        // Starting from -1 makes the 60 that follows observable as the title scene's own setting.
        Application.targetFrameRate = -1;
        Scenes.Title();
        Engine.Step();
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Equal(0, QualitySettings.vSyncCount);
        // At 60 frames a second, each step advances time by 1/60 s.
        Assert.Equal(1f / 60, Time.deltaTime);
    }

    [Fact]
    public void CanselHidesTheInfoWindow()
    {
        Scenes.Title();
        Engine.Step();
        Assert.NotNull(GameObject.Find("InfoWindow"));
        GameObject.Find("InfoPannel").GetComponent<InfoPannelController>().Cansel();
        // Cansel acts at once, with no step needed, and InfoWindow is no longer found.
        Assert.Null(GameObject.Find("InfoWindow"));
    }

    [Fact]
    public void ABannerIsRequestedAtTheBottom()
    {
        Scenes.Title();
        // The banner is requested during the first step, so that step alone is enough to capture
        // its print.
        Assert.Contains("banner 320x50 requested at Bottom", Printed(Engine.Step));
    }

    [Fact]
    public void HighScoreTextShowsTheDefaultScore()
    {
        Scenes.Title();
        GameObject.Find("HighScore").GetComponent<HighScoreSystem>().defaultScore = 120;
        Engine.Step();
        // The value set before the first step is the one the text shows after it.
        Assert.Equal("120", GameObject.Find("HighScoreText").GetComponent<Text>().text);
    }

    [Fact]
    public void TextsAndButtonFadeAndTheStartTextHides()
    {
        Scenes.Title();
        StartingText start = Scenes.Add<TextMesh>("StartingText").gameObject.AddComponent<StartingText>();
        Engine.Run(1);
        Assert.Equal(0.5f - 0.059f, GameObject.Find("TapText").GetComponent<Text>().color.a, 3);
        Assert.Equal(0.5f - 0.059f, GameObject.Find("StartButton").GetComponent<Image>().color.a, 3);
        // After 1 s the tap text and start button have lost 0.059 alpha from 0.5, and the starting
        // text 0.59 from 1, ten times as fast.
        Assert.Equal(1f - 0.59f, start.GetComponent<TextMesh>().color.a, 3);
        Engine.Run(8.4f);
        Assert.False(start.gameObject.activeSelf);
        // At 0.059 a second, the 0.5 alpha would run out after about 8.5 s, yet at 9.4 s it reads
        // 0, so the fade stops at zero.
        Assert.InRange(GameObject.Find("TapText").GetComponent<Text>().color.a, 0, 0.001f);
        Assert.InRange(GameObject.Find("StartButton").GetComponent<Image>().color.a, 0, 0.001f);
    }

    [Fact]
    public void DecorationsTurnScrollAndSpin()
    {
        Scenes.Title();
        Engine.Run(2);
        Assert.Equal(20, GameObject.Find("BillBoard").transform.rotation.eulerAngles.y);
        Assert.Equal(1, GameObject.Find("UVScroller").GetComponent<Renderer>().material.GetTextureOffset("_MainTex").y, 3);
        // Two seconds give 20° about y, a texture offset of 1 and 90° about z, that is 10°, 0.5
        // and 45° a second.
        Assert.Equal(90, GameObject.Find("Rotate").transform.rotation.eulerAngles.z, 2);
    }

    [Fact]
    public void CoversFadeInOverTheirTime()
    {
        Scenes.Opening();
        Engine.Step();
        SpriteRenderer black = GameObject.Find("BlackCover").GetComponent<SpriteRenderer>();
        Assert.Equal(new Color(0, 0, 0, 1), black.color);
        Engine.Run(1);
        // Half gone after 1 s, the black cover fades over 2 s and is clear by 2.1 s.
        Assert.Equal(0.5f, black.color.a, 3);
        Engine.Run(1.1f);
        Assert.Equal(0, black.color.a);

        // Reset clears the opening scene so the book scene can be built in the same test.
        Engine.Reset();
        Scenes.Book();
        Engine.Step();
        SpriteRenderer pink = GameObject.Find("PinkCover").GetComponent<SpriteRenderer>();
        Assert.Equal(new Color(1, 0.8f, 0.96f, 1), pink.color);
        Engine.Run(2.1f);
        // The pink cover also starts opaque and is clear by 2.1 s.
        Assert.Equal(0, pink.color.a);
    }

    [Fact]
    public void BookReloadsTheSaveAndUncoversTheUnlockedCurries()
    {
        var saved = new SaveData { CurryBeefFlag = true, CurryGoldFlag = true };
        saved.Save();
        // The file holds beef and gold while the cached Instance says no beef. A hidden Cover1
        // therefore shows that the book read the file again.
        SaveData.Instance.CurryBeefFlag = false;
        BookController book = Scenes.Book();
        Engine.Step();
        Assert.Contains("OPeventBGM", MasterAudio.Played);
        Assert.False(book.Cover1.activeSelf);
        Assert.False(book.Cover10.activeSelf);
        // Cover1 goes with beef and Cover10 with gold; the other eight curries are still locked,
        // so their covers stay shown.
        Assert.All(new[] { book.Cover2, book.Cover3, book.Cover4, book.Cover5, book.Cover6, book.Cover7, book.Cover8, book.Cover9 },
            cover => Assert.True(cover.activeSelf));
    }
}
