/*
 * Drives the menu scenes with Play's commands and checks scene loads, saved prefs, audio settings,
 * panels and the order of the exit output. Commands that name no scene run against the scene that
 * the fresh boot opens.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The menus: Main, Settings, Profile, Lobby, the loading screen and the way out.
/// </summary>
public class MenuTests : Play
{
    [Fact]
    public void MainMenuOpensSettingsAndProfileAndFadesIntoLobby()
    {
        Assert.Contains("scene Settings loaded", Run("click Settings"));
        Assert.Contains("scene Profile loaded", Run("scene Main", "click Profile"));
        Assert.Contains("scene Main loaded", Run("click Back"));

        // The fade into Lobby takes between 1 and 1.5 seconds, so nothing about Lobby prints in
        // the first second.
        Assert.DoesNotContain("Lobby", Run("click Play", "wait 1"));
        Assert.Contains("scene Lobby loaded", Run("wait 0.5"));
    }

    [Fact]
    public void LeavingSettingsSavesTheChoicesAndOpensMain()
    {
        string output = Run("scene Settings", "wait 0.1", "set GoalCountNoLimit isOn true", "set VibrationToggle isOn true", "set SoundToggle isOn true", "click Back");

        Assert.Contains("scene Main loaded", output);
        // No limit is saved as 100, and the untouched MusicToggle is saved as 0.
        Assert.Equal(100, PlayerPrefs.GetInt("GoalCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("VibrationToggle"));
        Assert.Equal(0, PlayerPrefs.GetInt("MusicToggle"));
        Assert.Equal(1, PlayerPrefs.GetInt("SoundToggle"));
    }

    [Fact]
    public void MusicToggleMutesAndSliderSetsVolume()
    {
        Run("scene Settings", "wait 0.1");
        AudioSource music = Get<AudioSource>("GameMusic");
        // With no MusicToggle saved, the music starts muted.
        Assert.True(music.mute);

        Run("set MusicToggle isOn true", "set MusicVolume value 40", "wait 0.1");

        Assert.False(music.mute);
        // The slider's value is scaled by a hundredth, so 40 gives a volume of 0.4.
        Assert.Equal(0.4f, music.volume, 3);
    }

    [Fact]
    public void SoundToggleMutesAndSetVolumeSetsAllThreeSounds()
    {
        string[] sounds = { "GoalSound", "WhistleSound", "HitSound" };
        // press names an object, a method and an argument. SetVolume 80 gives each of the three
        // sounds a volume of 0.8, while the sound toggle, still off, leaves them muted.
        Run("scene Settings", "wait 0.1", "press SoundToggle SetVolume 80");
        Assert.All(sounds, s => Assert.True(Get<AudioSource>(s).mute));
        Assert.All(sounds, s => Assert.Equal(0.8f, Get<AudioSource>(s).volume, 3));

        Run("set SoundToggle isOn true", "wait 0.1");

        Assert.All(sounds, s => Assert.False(Get<AudioSource>(s).mute));
    }

    [Fact]
    public void VibrationFollowsItsToggleAndAGoalVibrates()
    {
        Run("scene Settings", "set VibrationToggle isOn true", "wait 0.1");
        Assert.True(Get<VibrationToggle>("VibrationToggle").isVibrating);

        Assert.Contains("Handheld.Vibrate", Run("click Back", "scene TournamentGame", "wait 0.1", "hit Ball RightGoal"));
    }

    [Fact]
    public void TournamentNeedsABallElseTheOutOfBallsPanelOpens()
    {
        // The panel is fetched before it is shown, so the same object can be checked again after
        // it is hidden.
        GameObject panel = Host.Find("OutOfBallsPanel");
        // No BallsLeft is saved, so it reads 0, and the Tournament button opens the out-of-balls
        // panel instead of loading.
        Run("click Tournament", "wait 1.5");
        Assert.True(panel.activeSelf);
        Run("press Tournament BackButtonClick");
        Assert.False(panel.activeSelf);

        PlayerPrefs.SetInt("BallsLeft", 1);

        Assert.Contains("scene TournamentLoadingScreen loaded", Run("click Tournament", "wait 1.5"));
    }

    [Fact]
    public void LoadingScreenShowsTheLevelAndAClickFadesIntoTheMatch()
    {
        PlayerPrefs.SetInt("Level", 2);
        Run("scene TournamentLoadingScreen", "wait 0.1");

        Assert.Equal("Level 2", Get<Text>("LevelText").text);
        // A bare click, with no object named, starts the 1.5-second fade into the match.
        Assert.Contains("scene TournamentGame loaded", Run("click", "wait 1.5"));
    }

    [Fact]
    public void LobbyShowsThePlayersNameAndAClickFadesIntoTheGame()
    {
        Run("scene Lobby", "set Player pname Ana", "wait 0.1");

        Assert.Equal("Ana", Get<Text>("PlayerName").text);
        Assert.Contains("scene Game loaded", Run("click", "wait 1.5"));
    }

    [Fact]
    public void ExitShowsAnAdThenQuits()
    {
        string output = Run("press Exit clickExit");

        int ad = output.IndexOf("Chartboost interstitial requested");
        // IndexOf returns -1 when the text is absent, so this range needs the ad line to be
        // printed and to come before the quit line.
        Assert.InRange(ad, 0, output.IndexOf("Application.Quit"));
    }
}
