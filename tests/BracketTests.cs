/*
 * Plays a whole tournament as team 1 of group 2 and checks the bracket. After each of the fifth to
 * seventh wins, the opponent's flag must be the one in a fixed bracket slot. After the eighth win,
 * the player's flag must stand in slot 14, and Back must lead to the main menu.
 */
using Xunit;
using static Program;

public class BracketTests
{
    [Fact]
    public void AGroupOnePlayerMeetsItsPairInEachRoundAndEndsAsChampionInSlotFourteen()
    {
        using Scene scene = new Scene("penalty");
        scene.Choose(2, 1);
        // Bracket slots of the opponents met after the fifth, sixth and seventh wins, in that
        // order.
        int[] opponentSlot = { 1, 8, 13 };
        for (int round = 0; round < 3; round++)
        {
            scene.KickUntil(() => manager.winGameCount == 5 + round, 350);
            Assert.Equal(manager.TeamGoupMatch[opponentSlot[round]].sprite, manager.Team_1.sprite);
            scene.Run("click Onclick_ChartHide");
            Assert.False(manager.Chart.activeSelf);
        }
        Assert.Equal("team_7", manager.TeamGoupMatch[3].sprite.name);
        // Slot 6 is read before the final so that the test can show the final does not overwrite
        // it.
        string slot6 = manager.TeamGoupMatch[6].sprite.name;
        scene.KickUntil(() => manager.winGameCount == 8, 350);
        Assert.Equal("team_7", manager.TeamGoupMatch[14].sprite.name);
        Assert.Equal(slot6, manager.TeamGoupMatch[6].sprite.name);
        Assert.True(manager.winText.activeSelf);
        Assert.True(manager.buttonBack.activeSelf);
        Assert.False(manager.buttonNext.activeSelf);
        scene.Run("click Onclick_Back");
        Assert.True(manager.MainMenu.activeSelf);
        Assert.False(manager.winText.activeSelf);
    }
}
