/*
 * Checks Play rounds: bets placed by clicking squares, the payout once the bowl opens, the balance
 * and dice kept for the next start, the bonus square, the limits on betting, the reward video and
 * a hidden bet sequence. Paid recomputes the expected payout from the bets and dice read before
 * the round, so the checks hold for any roll.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests
{
    /// <summary>
    /// The order matches the bet array and the die faces: square i is hit when a die shows face i.
    /// </summary>
    static readonly string[] squares = { "fish", "klouk", "tiger", "shrimp", "kdam", "chicken" };
    static readonly string betOnEach = string.Join("; ", squares.Select(square => "click sheet-" + square));

    static PlayController Controller => Game.Find<PlayController>("GameController");

    static int[] Dice => Game.Find<DiceFactory>("DiceFactory").GetResults();

    /// <summary>
    /// On each square hit: stake + stake x matches, the matches counted twice on the bonus square.
    /// </summary>
    static float Paid(float[] bets, int[] dice, int bonusSheet)
    {
        // Worked example with bets {10,0,20,0,0,0}, dice {2,2,5} and no bonus: tiger has two
        // matches and pays 20 + 20 × 2 = 60, while fish has none and adds nothing.
        float paid = 0;
        for (int i = 0; i < 6; i++)
        {
            int matches = dice.Count(face => face == i);
            if (matches > 0)
                paid += bets[i] + bets[i] * matches * (i == bonusSheet ? 2 : 1);
        }
        return paid;
    }

    [Fact]
    public void RoundPaysTheBetsSavesTheBalanceAndTheDiceComeBackOnTheNextStart()
    {
        Game.Start("click ButtonPlay; wait 3; click Chip10; click sheet-fish; click sheet-tiger; click sheet-tiger");
        // Copied before the round, so a later change to animalBet cannot alter the expected
        // payout.
        float[] bets = (float[])Controller.animalBet.Clone();
        Assert.Equal(new float[] { 10, 0, 20, 0, 0, 0 }, bets);
        // A new player starts with 100, and 30 staked leaves 70.
        Assert.Equal(70, Controller.getMyMoney());
        int[] dice = Dice;

        Game.Run("click bowl-pkab; wait 6");
        // A bonusSheet of -1 equals no index, so nothing is doubled.
        float balance = 70 + Paid(bets, dice, -1);
        Assert.Equal(balance, PlayerPrefs.GetFloat("money"));
        Assert.True(Controller.CheckBettable());
        Assert.Equal("PLACE YOUR BET!!!", Game.Find<Text>("Message").text);

        Game.Restart("click ButtonPlay; wait 0.1");
        Assert.Equal(balance + "$", Game.Find<Text>("myMoney").text);
        // The dice sprite names differ from the square names at index 4.
        for (int i = 0; i < 3; i++)
            Assert.Equal("dice-" + new[] { "fish", "klouk", "tiger", "shrimp", "crab", "chicken" }[dice[i]], Game.Find<SpriteRenderer>("dice-result-" + i).sprite.name);
    }

    [Fact]
    public void NoSquareIsMarkedWhenPlayOpensAndTheBonusSquarePaysDouble()
    {
        Game.Start("click ButtonPlay; wait 3; click Chip10; " + betOnEach);
        // bonusSheet starts outside 0 to 5, so no square is marked. Setting it to the first die's
        // face makes the bonus square a sure hit.
        bonus marker = Game.Find<bonus>("bonus-money");
        Assert.DoesNotContain(marker.bonusSheet, Enumerable.Range(0, 6));

        int[] dice = Dice;
        marker.bonusSheet = dice[0];
        Game.Run("click bowl-pkab; wait 6");
        // Six bets of 10 leave 40 of the starting 100.
        Assert.Equal(40 + Paid(Enumerable.Repeat(10f, 6).ToArray(), dice, dice[0]), Controller.getMyMoney());
    }

    [Fact]
    public void BetsAreRefusedWhileTheBowlMovesPastHundredChipsAndWhenMoneyIsShort()
    {
        // Only 0.1 seconds into play the bowl is still moving, so no chip is placed.
        Game.Start("click ButtonPlay; wait 0.1; click sheet-fish");
        Assert.Equal(0, Controller.totalChips);

        // Holding keeps placing chips until the 100-chip limit; 900 of the saved 1000 remains.
        Game.Start("click ButtonPlay; wait 3; hold sheet-fish 3", ("firstload", "1"), ("money", "1000"));
        Assert.Equal(100, Controller.totalChips);
        Assert.Equal(900, Controller.getMyMoney());

        // Chip100 on fish uses the whole 100, so klouk is refused and the reward button's particle
        // moves onto that button and plays.
        Game.Start("click ButtonPlay; wait 3; click Chip100; click sheet-fish; click sheet-klouk");
        Assert.Equal(new float[] { 100, 0, 0, 0, 0, 0 }, Controller.animalBet);
        Assert.Equal((Vector2)GameObject.Find("btnAdvertising").transform.position, (Vector2)GameObject.Find("ParticleRewardButton").transform.position);
        Assert.True(Game.Find<ParticleSystem>("ParticleRewardButton").isPlaying);
    }

    [Fact]
    public void RewardVideoAddsFiftyAndTheEleventhWinningRoundShowsAnAd()
    {
        // A saved counter of 10 makes the next winning round the eleventh, which resets it to 0. A
        // bet on every square makes each round a sure hit.
        Game.Start("click ButtonPlay; wait 3; click btnAdvertising; wait 0.1", ("max_win_ads", "10"));
        Assert.Equal(150, PlayerPrefs.GetFloat("money"));
        Assert.Equal("You have rewared 50$", Game.Find<Text>("Message").text);

        Game.Run(betOnEach + "; click bowl-pkab; wait 6");
        Assert.Equal(0, PlayerPrefs.GetInt("max_win_ads"));
        Game.Run(betOnEach + "; click bowl-pkab; wait 6");
        Assert.Equal(1, PlayerPrefs.GetInt("max_win_ads"));
    }

    [Fact]
    public void BetsInTheSecretOrderWithinOneRoundAddFiveThousand()
    {
        // Each digit indexes squares. All 33 bets in one round cost 33 at the default chip and add
        // 5000.
        string code = "034034104203452103414304101433154";
        string Bets(string digits) => string.Join("; ", digits.Select(digit => "click sheet-" + squares[digit - '0']));

        Game.Start("click ButtonPlay; wait 3; " + Bets(code));
        Assert.Equal(100 - 33 + 5000, Controller.getMyMoney());

        // Opening the bowl partway through breaks the sequence, so no 5000 is added.
        Game.Start("click ButtonPlay; wait 3; " + Bets(code.Substring(0, 10)) + "; click bowl-pkab; wait 6; " + Bets(code.Substring(10)));
        Assert.True(Controller.getMyMoney() < 5000);
    }
}
