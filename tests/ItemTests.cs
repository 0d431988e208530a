/*
 * Tests item pickup, spinning and bobbing, item persistence across scene loads, HUD and
 * final-score texts, and the guard-and-reward sequence. Collection counts are static fields on
 * Scoring and the per-colour classes, so tests either compare against values read beforehand or
 * set them through Static. Item builds a pickup whose material name carries its colour.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ItemTests : Level
{
    /// <summary>
    /// Tags the pickup "item" and names its material after the colour, such as "itemRed".
    /// </summary>
    static GameObject Item(string name, string colour, float x = 0)
    {
        var o = Obj(name, x, 1, 0, "item");
        o.AddComponent<Renderer>().sharedMaterial = new Material(colour);
        o.AddComponent<item>();
        return o;
    }

    [Fact]
    public void TouchingAnItemCountsItByColourRecordsItAndDestroysIt()
    {
        var controller = Obj("itemController").AddComponent<collectedItems>();
        var red = Item("redItem1", "itemRed");
        var player = Player();
        Steps(1);
        // The counters are static, so the checks compare against values read just before the touch
        // rather than against fixed numbers.
        int total = Scoring.ItemsCollected, reds = collectedItemsRed.itemsCollected, greens = collectedItemsGreen.itemsCollected;
        red.SendMessage("OnCollisionEnter", new Collision(player));
        Steps(1);
        Assert.Equal(total + 1, Scoring.ItemsCollected);
        Assert.Equal(reds + 1, collectedItemsRed.itemsCollected);
        Assert.Equal(greens, collectedItemsGreen.itemsCollected);
        Assert.Equal("redItem1", controller.itemsCollected1[0]);
        // The == null check uses Unity's equality, which treats destroyed objects as null.
        Assert.True(red == null);
    }

    [Fact]
    public void ItemsSpinAndAMovingItemSinksAndRisesWithItsColliderOnAtTheTop()
    {
        var spinner = Obj("spinner");
        spinner.AddComponent<revolveItem>();
        var mover = Obj("mover", 0, 2, 0);
        var collider = mover.AddComponent<CapsuleCollider>();
        mover.AddComponent<moveItem>();
        Steps(1);
        // Rotating 0.04° in one 0.02 s frame is a spin of 2° per second.
        Near(0.04f, Quaternion.Angle(Quaternion.identity, spinner.transform.rotation));
        Assert.True(mover.transform.position.y < 2);
        // By frame 261 the mover is mid-cycle with its collider off. The loop then waits, for at
        // most 300 frames, until it is back at y = 2.
        Steps(260);
        Assert.False(collider.enabled);
        for (int i = 0; i < 300 && mover.transform.position.y < 2; i++) Steps(1);
        Assert.True(collider.enabled);
        // At the top the collider stays on for 49 more frames and the item holds y = 2. Two frames
        // later it sinks again with the collider off.
        Steps(49);
        Assert.True(collider.enabled);
        Near(2, mover.transform.position.y);
        Steps(2);
        Assert.False(collider.enabled);
        Assert.True(mover.transform.position.y < 2);
    }

    [Fact]
    public void ItemsCollectedInALevelAreGoneWhenItIsLoadedAgain()
    {
        var controller = Obj("itemController");
        controller.AddComponent<collectedItems>();
        // The handler recreates both items and the player each time level1 loads, as the scene
        // would.
        SceneManager.sceneLoaded += scene =>
        {
            if (scene.name == "level1") { Item("itemA", "itemGreen"); Item("itemB", "itemGreen", 5); Player(); }
        };
        Steps(1);
        SceneManager.LoadScene("level1");
        Steps(1);
        GameObject.Find("itemA").SendMessage("OnCollisionEnter", new Collision(GameObject.Find("alien_character")));
        Steps(1);
        SceneManager.LoadScene("level2");
        Steps(1);
        Assert.Null(GameObject.Find("itemB"));
        SceneManager.LoadScene("level1");
        Steps(2);
        // The same controller object survives two scene loads. It hides the collected itemA but
        // not itemB.
        Assert.Same(controller, GameObject.Find("itemController"));
        Assert.Null(GameObject.Find("itemA"));
        Assert.NotNull(GameObject.Find("itemB"));
    }

    [Fact]
    public void HudShowsItemsCollectedOfTheTotalAndPerColourSpentOfCollected()
    {
        var score = Obj("score").AddComponent<Text>();
        score.gameObject.AddComponent<displayScore>();
        var hud = Obj("hud");
        var green = Add<ChangeGreenUI>(hud, ("greenText", hud.AddComponent<Text>())).greenText;
        var red = Add<ChangeRedUI>(Obj("red"), ("redText", new GameObject("r").AddComponent<Text>())).redText;
        var yellow = Add<changeYellowUI>(Obj("yellow"), ("yellowText", new GameObject("y").AddComponent<Text>())).yellowText;
        Steps(1);
        // The total is out of 75 items, and each colour is out of 25. The spent count is shown
        // against the collected count.
        Assert.Equal("Total Items Collected: " + Scoring.ItemsCollected + " / 75", score.text);
        Assert.Equal("Green Items Collected: " + collectedItemsGreen.itemsCollected + " / 25 \nGreen Items Spent: "
            + collectedItemsGreen.itemsSpent + " / " + collectedItemsGreen.itemsCollected, green.text);
        Assert.StartsWith("Red Items Collected: " + collectedItemsRed.itemsCollected + " / 25 ", red.text);
        Assert.EndsWith("Yellow Items Spent: " + collectedItemsYellow.itemsSpent + " / " + collectedItemsYellow.itemsCollected, yellow.text);
    }

    [Theory]
    [InlineData(0, 0, "Try harder next time")]
    [InlineData(30, 40, "You did better than those losers")]
    [InlineData(50, 67, "You really made an effort")]
    [InlineData(70, 93, "You actually looked around")]
    [InlineData(80, 100, "Wow you found them all")]
    public void FinalScoreGivesThePercentageAndTheMessageOfItsBand(int collected, float percent, string message)
    {
        // Sets Scoring's private numItemsCollected counter directly.
        Static("Scoring", "numItemsCollected", collected);
        var end = Obj("end").AddComponent<Text>();
        var final = Add<finalScore>(end.gameObject, ("endText", end));
        Steps(1);
        // The percentage is rounded: 50 of 75 is 66.7, giving 67, and 70 of 75 is 93.3, giving 93.
        // 80 of 75 reports 100.
        Assert.Equal(percent, final.percentage);
        Assert.Contains("You collected " + collected + " items\n out of a possible 75.\n That is about " + percent + "%!\n" + message, end.text);
    }

    [Theory]
    [InlineData(false, 1)]
    [InlineData(true, 0)]
    public void ClearingTheItemsSpawnsTheGuardAndItsDefeatTheRewardOnce(bool rewardGiven, int rewards)
    {
        // level1Extra1 marks whether the reward was already given. The reward is expected only
        // when it starts false.
        Scoring.level1Extra1 = rewardGiven;
        var container = Obj("items");
        var listHolder = Obj("list");
        var items = new[] { Obj("i1"), Obj("i2") };
        foreach (var i in items)
        {
            i.transform.SetParent(container.transform);
            Add<Score>(i, ("list", listHolder));
        }
        var guard = Engine.Prefab("guard");
        var reward = Engine.Prefab("reward");
        reward.tag = "reward";
        var list = Add<ScoreAndSpawn>(listHolder, ("itemContainer", container), ("enemy", guard), ("item", reward));
        Steps(1);
        Assert.Equal(2, list.itemList.Count);
        Object.Destroy(items[0]);
        Steps(2);
        // With one item left, no guard spawns.
        Assert.Null(GameObject.Find("guard(Clone)"));
        Object.Destroy(items[1]);
        Steps(2);
        var spawned = GameObject.Find("guard(Clone)");
        Assert.NotNull(spawned);
        Assert.Empty(GameObject.FindGameObjectsWithTag("reward"));
        // Destroying the guard drops the reward only if it was not given before, and the flag ends
        // true in both cases.
        Object.Destroy(spawned);
        Steps(5);
        Assert.Equal(rewards, GameObject.FindGameObjectsWithTag("reward").Length);
        Assert.True(Scoring.level1Extra1);
    }
}
