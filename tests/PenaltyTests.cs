/*
 * Checks the menus before a match: the start screen, Play, the six flags of a group, and the team
 * selection, which closes between 1.4 s and 1.5 s after a team is picked.
 */
using UnityEngine;
using Xunit;
using static Program;

public class PenaltyTests
{
    [Fact]
    public void OpensOnTheMainMenuAndTellsTheActivity()
    {
        using Scene scene = new Scene("penalty");
        Assert.True(manager.MainMenu.activeSelf);
        Assert.False(manager.SelectTeamMenu.activeSelf);
        Assert.Contains("activity start(0)", scene.printed.ToString());
    }

    [Fact]
    public void PlayOpensTeamSelectionAndRunsTime()
    {
        using Scene scene = new Scene("penalty");
        // Pause comes first so that Play must set the time scale back to 1.
        scene.Run("click Onclick_Pause", "click Onclick_Play");
        Assert.False(manager.MainMenu.activeSelf);
        Assert.True(manager.SelectTeamMenu.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void AGroupShowsItsSixFlags()
    {
        using Scene scene = new Scene("penalty");
        scene.Run("click Onclick_Play", "click Onclick_3");
        for (int i = 0; i < 6; i++)
        {
            Assert.True(Program.selectTeam.bigTeam[i].gameObject.activeSelf);
            // Group 3 shows team_12 to team_17, one flag per index.
            Assert.Equal("team_" + (12 + i), Program.selectTeam.bigTeam[i].sprite.name);
        }
    }

    [Fact]
    public void ATeamSetsBothFlagsAndSelectionClosesAfterOneAndAHalfSeconds()
    {
        using Scene scene = new Scene("penalty");
        scene.Run("click Onclick_Play", "click Onclick_2", "click OnclickTeamSelect_4");
        // The picked index shows the choose sprite; the player's flag is team_10 and the
        // opponent's team_6.
        Assert.Equal("choose", Program.selectTeam.choose[4].sprite.name);
        Assert.Equal("team_10", manager.Team_0.sprite.name);
        Assert.Equal("team_6", manager.Team_1.sprite.name);
        scene.Run("wait 1.4");
        Assert.True(manager.SelectTeamMenu.activeSelf);
        scene.Run("wait 0.1");
        Assert.False(manager.SelectTeamMenu.activeSelf);
    }
}
