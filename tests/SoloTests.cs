/*
 * Checks the Solo scene. Swipes of 200 move the bowl between its start and BowlUp, while a swipe
 * of 50 does nothing. Each roll input gives fresh dice only when the bowl is at BowlUp.
 */
using UnityEngine;
using Xunit;

public class SoloTests
{
    static int[] Dice => Game.Find<DiceFactory>("DiceFactory").GetResults();

    static Vector2 Bowl => GameObject.Find("BowlDown").transform.position;

    [Fact]
    public void SwipesMoveTheBowlAndOnlyAClosedBowlRolls()
    {
        Game.Start("click ButtonSolo");
        Vector2 open = Bowl;
        int[] dice = Dice;
        Game.Run("key R; shake; click ShakeButton; swipe -50; wait 1");
        // Assert.Same compares references, so a roll shows as GetResults returning a new array.
        Assert.Same(dice, Dice);
        Assert.Equal(open, Bowl);

        Game.Run("swipe -200; wait 1");
        Assert.Equal((Vector2)GameObject.Find("BowlUp").transform.position, Bowl);
        foreach (string roll in new[] { "key R", "shake", "click ShakeButton" })
        {
            dice = Dice;
            Game.Run(roll);
            Assert.NotSame(dice, Dice);
        }

        Game.Run("swipe 200; wait 1");
        Assert.Equal(open, Bowl);
    }
}
