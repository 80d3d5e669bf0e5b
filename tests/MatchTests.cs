/*
 * Checks one match of penalties, reached through Program's static objects and Scene's scripted
 * clicks, swipes and waits. The tests cover how a kick is counted and shown, how the keeper's
 * level decides a save, and when the AI kicks, with and without pause. They also cover the
 * player's keeper and how a match ends in a win, a loss, a replay after a level score or a
 * five-second timeout. Scene.Kick swipes for the player while the AI keeps goal, and otherwise
 * waits 3.5 s for the AI's kick.
 */
using UnityEngine;
using Xunit;
using static Program;

public class MatchTests
{
    /// <summary>
    /// A swipe 350 to the side scores, 500 goes wide and a straight one (0) is saved; each result
    /// names both the sprite shown and the sound printed.
    /// </summary>
    [Theory]
    [InlineData(350, true, "goal")]
    [InlineData(500, false, "miss")]
    [InlineData(0, false, "saved")]
    public void ThePlayersKickIsCountedShownAndHandsTheKickToTheAI(int dx, bool isGoal, string result)
    {
        using Scene scene = new Scene("penalty");
        scene.Choose(2, 4);
        scene.Kick(dx);
        Assert.Equal(1, manager.ballCount);
        Assert.Equal(1, manager.A_ballCount);
        Assert.Equal(isGoal ? 1 : 0, manager.A_ballGoalCount);
        Assert.Equal(isGoal, manager.ALifeGoal[0].activeSelf);
        Assert.Equal(!isGoal, manager.ALifeMiss[0].activeSelf);
        Assert.Equal(result, manager._image.sprite.name);
        Assert.Contains("sound " + result, scene.printed.ToString());
        // After the player's kick the player takes over the keeper, and the ball stands at z -22,
        // unlike -11 for the AI's kick.
        Assert.False(GoalKeeperHorizontalFly.share.IsAIControl);
        Assert.Equal(-22, Shoot.share.transform.position.z);
        Assert.Equal(3, GoalKeeperLevel.share.level);
        // The result image is hidden again once 1.5 s have passed.
        scene.Run("wait 1.5");
        Assert.False(manager._image.gameObject.activeSelf);
    }

    /// <summary>
    /// The same swipe of 250 goes in against keeper level 3 but is saved at level 9.
    /// </summary>
    [Theory]
    [InlineData(3, 1)]
    [InlineData(9, 0)]
    public void AHigherKeeperLevelSavesAKickThatALowerOneLetsIn(int level, int goals)
    {
        using Scene scene = new Scene("penalty");
        scene.Choose(2, 4);
        GoalKeeperLevel.share.setLevel(level);
        scene.Kick(250);
        Assert.Equal(goals, manager.A_ballGoalCount);
    }

    [Fact]
    public void TheAIKicksTwoAndAHalfSecondsAfterTheSwapButNotWhilePaused()
    {
        using Scene scene = new Scene("penalty");
        scene.Choose(2, 4);
        // The velocity set on the manager only reaches Shoot when the AI's kick starts, as checked
        // after Continue.
        manager.zVelocity = 30;
        scene.Kick(350);
        // Five seconds of pause do not count toward the AI's 2.5 s wait.
        scene.Run("click Onclick_Pause", "wait 5");
        Assert.False(manager.BugForShootChecking);
        Assert.Contains("activity pause(4)", scene.printed.ToString());
        scene.Run("click Onclick_Continue", "wait 2.5");
        Assert.True(manager.BugForShootChecking);
        Assert.Equal(30, Shoot.share._zVelocity);
        scene.Run("wait 1");
        Assert.Equal(1, manager.B_ballCount);
        Assert.True(GoalKeeperHorizontalFly.share.IsAIControl);
        Assert.Equal(-11, Shoot.share.transform.position.z);
    }

    /// <summary>
    /// Swipes start at x 500, so a pointer held at x 100 is left of the middle and should send the
    /// keeper to negative x.
    /// </summary>
    [Fact]
    public void ThePlayersKeeperMovesToTheSideWhereThePointerIsHeld()
    {
        using Scene scene = new Scene("penalty");
        scene.Choose(2, 4);
        scene.Kick(350);
        scene.Run("down 100 250", "wait 2.6");
        Assert.True(GoalKeeperHorizontalFly.share.transform.position.x < 0);
    }

    [Fact]
    public void AWonMatchShowsTheWinnerAndStartsTheNextAgainstANewOpponent()
    {
        using Scene scene = new Scene("penalty");
        scene.Choose(2, 4);
        scene.KickUntil(() => manager.winGameCount == 1, 350);
        Assert.True(manager.winner.activeSelf);
        // The next opponent shows team_7; before this win it was team_6.
        Assert.Equal("team_7", manager.Team_1.sprite.name);
        Assert.Contains("activity over(1)", scene.printed.ToString());
        // After 4 s the kick count and the ball are reset for the next match.
        scene.Run("wait 4");
        Assert.Equal(0, manager.ballCount);
        Assert.Equal(-11, Shoot.share.transform.position.z);
        scene.Run("click Onclick_Next");
        Assert.False(manager.winner.activeSelf);
    }

    [Fact]
    public void ALostMatchShowsTheLoserAndReturnGoesToTheMainMenu()
    {
        using Scene scene = new Scene("penalty");
        scene.Choose(2, 4);
        // A swipe of 500 always misses, so only the loser screen can end this loop.
        scene.KickUntil(() => manager.loser.activeSelf, 500);
        Assert.Equal(0, manager.winGameCount);
        Assert.Contains("sound loss", scene.printed.ToString());
        scene.Run("click Onclick_Return");
        Assert.True(manager.MainMenu.activeSelf);
        Assert.False(manager.loser.activeSelf);
        // Return also hides the flags of the team selection.
        Assert.False(Program.selectTeam.bigTeam[0].gameObject.activeSelf);
    }

    [Fact]
    public void ReturnWhileTheAIWaitsLeavesNoKickForTheNextMatch()
    {
        using Scene scene = new Scene("penalty");
        scene.Choose(2, 4);
        manager.zVelocity = 30;
        scene.Kick(350);
        // Return comes during the pause in which the AI waits to kick. The next match must then
        // neither kick nor keep the velocity of 30; it shows Shoot's own 24.
        scene.Run("click Onclick_Pause", "click Onclick_Return");
        scene.Choose(1, 0);
        scene.Run("wait 4");
        Assert.False(manager.BugForShootChecking);
        Assert.Equal(24, Shoot.share._zVelocity);
        Assert.Equal(0, manager.ballCount);
    }

    [Fact]
    public void ALevelScoreAfterTenKicksReplaysAgainstTheSameOpponent()
    {
        using Scene scene = new Scene("penalty");
        scene.Choose(2, 4);
        int before;
        int wins;
        string opponent;
        do
        {
            before = manager.ballCount;
            wins = manager.winGameCount;
            opponent = manager.Team_1.sprite.name;
            scene.Kick(350);
        }
        while (!(before == 9 && manager.ballCount == 0 && manager.winGameCount == wins));
        // The replay keeps the opponent, clears the life markers and gives the next kick to the
        // player.
        Assert.Equal(opponent, manager.Team_1.sprite.name);
        Assert.False(manager.ALifeGoal[0].activeSelf);
        Assert.True(GoalKeeperHorizontalFly.share.IsAIControl);
    }

    /// <summary>
    /// In case one, at 3–1 after four kicks each, B has one of its five kicks left (ten per level),
    /// and a lead of 2 is larger. In case two, B has had three kicks and has two left, so there is
    /// no result. The other cases mirror these for B.
    /// </summary>
    [Theory]
    [InlineData(3, 1, 4, 4, true, false)]
    [InlineData(3, 1, 4, 3, false, false)]
    [InlineData(1, 3, 4, 4, false, true)]
    [InlineData(1, 3, 3, 4, false, false)]
    public void FailedOrVictoryNeedsALeadLargerThanTheKicksLeft(int aGoals, int bGoals, int aKicks, int bKicks, bool aWins, bool bWins)
    {
        using Scene scene = new Scene("penalty");
        manager.A_ballGoalCount = aGoals;
        manager.B_ballGoalCount = bGoals;
        manager.A_ballCount = aKicks;
        manager.B_ballCount = bKicks;
        manager.FailedOrVictory();
        Assert.Equal(aWins, manager.A_win);
        Assert.Equal(bWins, manager.B_win);
    }

    [Fact]
    public void MoreAndExitTellTheActivity()
    {
        using Scene scene = new Scene("penalty");
        scene.Run("click Onclick_More", "click Onclick_Exit");
        Assert.Contains("activity more(3)", scene.printed.ToString());
        Assert.Contains("activity exit(2)", scene.printed.ToString());
    }

    /// <summary>
    /// A velocity of 1 keeps the ball from any result, so only the five-second limit ends the kick.
    /// The extra six seconds show that the win is counted once, not again.
    /// </summary>
    [Fact]
    public void AKickWithNoResultForFiveSecondsCountsAsThePlayersWinOnce()
    {
        using Scene scene = new Scene("penalty");
        scene.Choose(2, 4);
        Shoot.share._zVelocity = 1;
        scene.Run("down 500 100", "up 850 200", "wait 5.1");
        Assert.Equal(1, manager.winGameCount);
        Assert.Equal(-11, Shoot.share.transform.position.z);
        scene.Run("wait 6");
        Assert.Equal(1, manager.winGameCount);
    }
}
