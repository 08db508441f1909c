using UnityEngine;
using Xunit;

/// <summary>
/// The menus: Main, Settings, Profile, Lobby, the loading screen and the way out.
/// </summary>
public class MenuTests : Play
{
    [Fact]
    public void LeavingSettingsSavesTheChoicesAndOpensMain()
    {
        string output = Run("scene Settings", "wait 0.1", "set GoalCountNoLimit isOn true", "set VibrationToggle isOn true", "set SoundToggle isOn true", "click Back");

        Assert.Contains("scene Main loaded", output);
        Assert.Equal(100, PlayerPrefs.GetInt("GoalCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("VibrationToggle"));
        Assert.Equal(0, PlayerPrefs.GetInt("MusicToggle"));
        Assert.Equal(1, PlayerPrefs.GetInt("SoundToggle"));
    }

    [Fact]
    public void VibrationFollowsItsToggleAndAGoalVibrates()
    {
        Run("scene Settings", "set VibrationToggle isOn true", "wait 0.1");
        Assert.True(Get<VibrationToggle>("VibrationToggle").isVibrating);

        Assert.Contains("Handheld.Vibrate", Run("click Back", "scene TournamentGame", "wait 0.1", "hit Ball RightGoal"));
    }
}
