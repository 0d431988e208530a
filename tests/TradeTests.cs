/*
 * Tests the colour trading flow in a Unity game: stations open a question pane when the player
 * comes near, a trade dialog spends typed amounts of collected items, a cancel handler closes the
 * dialog and pauses steering, and spent items raise speed, damage and health. Item counts live in
 * static fields of one class per colour, read and written through reflection by the Level helpers,
 * so the constructor resets them before every test.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class TradeTests : Level
{
    public TradeTests()
    {
        // Zeroes each colour's statics, so counts set by an earlier test never carry over.
        foreach (var colour in new[] { "Green", "Red", "Yellow" })
        {
            Static("collectedItems" + colour, "canPurchase", false);
            Static("collectedItems" + colour, "numItemsCollected", 0);
            Static("collectedItems" + colour, "numItemsSpent", 0);
        }
    }

    /// <summary>
    /// Reads the static field from the type named with the "Game" assembly, because the colour
    /// class is picked by a string.
    /// </summary>
    static bool CanPurchase(string colour) =>
        (bool)System.Type.GetType("collectedItems" + colour + ", Game").GetField("canPurchase").GetValue(null);

    [Theory]
    [InlineData(typeof(BuyItemGreen), "Green")]
    [InlineData(typeof(BuyItemRed), "Red")]
    [InlineData(typeof(BuyItemYellow), "Yellow")]
    public void StationOpensItsQuestionOncePerVisitAndAllowsPurchaseWithinThreeUnits(System.Type station, string colour)
    {
        var player = Player(10, 1, 0);
        var pane = Obj("modalPane");
        pane.SetActive(false);
        var question = Obj("question").AddComponent<Text>();
        // The station type comes from the test data, so the generic AddComponent is built and
        // invoked at run time.
        var buy = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(station).Invoke(Obj("station"), null);
        Engine.Set(buy, "player", player.transform);
        Engine.Set(buy, "modalPane", pane);
        Engine.Set(buy, "questionText", question);
        var collider = player.GetComponent<Collider>();
        Steps(1);
        // At (10,1,0) the player is too far, so purchase stays off; at (2,1,0) one step later it
        // is on.
        Assert.False(CanPurchase(colour));
        player.transform.position = new Vector3(2, 1, 0);
        buy.gameObject.SendMessage("OnTriggerEnter", collider);
        Steps(1);
        Assert.True(CanPurchase(colour));
        Assert.True(pane.activeSelf);
        Assert.Equal("How many " + colour + " items do you want to trade?", question.text);

        pane.SetActive(false);
        buy.gameObject.SendMessage("OnTriggerExit", collider);
        // After 30 steps a new entry must not reopen the pane, but after 70 steps in total it
        // must, so the wait lies between the two.
        Steps(30);
        buy.gameObject.SendMessage("OnTriggerEnter", collider);
        Assert.False(pane.activeSelf);
        buy.gameObject.SendMessage("OnTriggerExit", collider);
        Steps(40);
        buy.gameObject.SendMessage("OnTriggerEnter", collider);
        Assert.True(pane.activeSelf);
    }

    /// <summary>
    /// Builds the trade dialog with its hidden "cannot trade" and success objects and an input
    /// field whose sendAmount passes the typed text to the trade.
    /// </summary>
    tradeItems Dialog(out InputField amount, out GameObject cannot, out GameObject success)
    {
        cannot = Obj("cannotTrade");
        cannot.SetActive(false);
        success = Obj("success");
        success.SetActive(false);
        var trade = Add<tradeItems>(Obj("dialog"), ("cannotTradeText", cannot), ("purchasedSuccesfulObject", success),
            ("purchasedSuccessfulText", success.AddComponent<Text>()));
        amount = Obj("amount").AddComponent<InputField>();
        Add<sendAmount>(amount.gameObject, ("trade", trade));
        // One step lets the new components run once before the test types into the field.
        Steps(1);
        return trade;
    }

    [Fact]
    public void TradeSpendsTheTypedAmountOfTheColourWhoseStationIsNear()
    {
        var player = Player();
        // The red station is near the player and the green one 50 units away, so only Red may be
        // spent.
        Add<BuyItemRed>(Obj("redStation", 1, 1, 0), ("player", player.transform), ("modalPane", Obj("pane")));
        Add<BuyItemGreen>(Obj("greenStation", 50, 1, 0), ("player", player.transform), ("modalPane", Obj("pane")));
        Static("collectedItemsRed", "numItemsCollected", 10);
        Static("collectedItemsGreen", "numItemsCollected", 10);
        var trade = Dialog(out var amount, out var cannot, out var success);
        amount.text = "4";
        amount.GetComponent<sendAmount>().send();
        trade.trade();
        Assert.Equal(4, collectedItemsRed.itemsSpent);
        Assert.Equal(0, collectedItemsGreen.itemsSpent);
        Assert.Equal("You successfully purchased\n4 Red items!", success.GetComponent<Text>().text);
        Assert.True(success.activeSelf);
        Assert.False(cannot.activeSelf);
    }

    [Theory]
    [InlineData("Yellow", 5, 3, "4", 5, true)]
    [InlineData("Yellow", 30, 24, "3", 25, true)]
    [InlineData("Yellow", 10, 2, "abc", 2, false)]
    [InlineData("Green", 5, 3, "4", 5, true)]
    [InlineData("Red", 30, 24, "3", 25, true)]
    public void TradeStopsAtWhatIsCollectedAndAt25AndIgnoresANonNumber(string colour, int collected, int spent, string typed,
        int spentAfter, bool cannotTrade)
    {
        // Purchase is switched on directly, so no station is needed.
        Static("collectedItems" + colour, "canPurchase", true);
        Static("collectedItems" + colour, "numItemsCollected", collected);
        Static("collectedItems" + colour, "numItemsSpent", spent);
        var trade = Dialog(out var amount, out var cannot, out var success);
        amount.text = typed;
        amount.GetComponent<sendAmount>().send();
        trade.trade();
        Assert.Equal(spentAfter, (int)System.Type.GetType("collectedItems" + colour + ", Game").GetProperty("itemsSpent").GetValue(null));
        Assert.Equal(cannotTrade, cannot.activeSelf);
        // The success text reports what was really spent, e.g. 5 - 3 = 2 rather than the 4 typed.
        Assert.Equal("You successfully purchased\n" + (spentAfter - spent) + " " + colour + " items!", success.GetComponent<Text>().text);
    }

    [Fact]
    public void RightClickOrEscapeClosesTheDialogAndSteeringWaitsForIt()
    {
        var player = Player();
        player.AddComponent<NavMeshAgent>();
        var steering = player.AddComponent<ClickNavAgentMovement>();
        var pane = Obj("modalPane");
        var cannot = Obj("cannotTrade");
        var success = Obj("success");
        Add<cancelUI>(player, ("modalPane", pane), ("cannotTradeText", cannot), ("purchaseSucessfulText", success));
        Steps(2);
        // The pane starts active, so steering stays off while it is open.
        Assert.False(steering.enabled);
        Input.SetMouseButton(1, true);
        Steps(1);
        Assert.False(pane.activeSelf || cannot.activeSelf || success.activeSelf);
        Steps(1);
        // Steering comes back one step after the right click closed all three objects.
        Assert.True(steering.enabled);

        pane.SetActive(true);
        Steps(2);
        Assert.False(steering.enabled);
        // Escape closes the pane the same way, with steering back within two steps.
        Input.PressKey(KeyCode.Escape);
        Steps(2);
        Assert.False(pane.activeSelf);
        Assert.True(steering.enabled);
    }

    [Fact]
    public void SpendingBuysSpeedDamageAndHealth()
    {
        var player = Player();
        var agent = player.AddComponent<NavMeshAgent>();
        var health = Add<enemyDamange>(player, ("healthBar", Obj("bar").AddComponent<Slider>()),
            ("deathText", Obj("death").AddComponent<Text>()));
        player.AddComponent<Animator>();
        var damage = Obj("fireball").AddComponent<FireBallDamage>();
        Add<buffStats>(player, ("navSpeed", agent), ("fireballDamage", damage), ("alienHP", health));
        Steps(1);
        float speed = agent.speed;
        Static("collectedItemsYellow", "numItemsSpent", 2);
        Static("collectedItemsRed", "numItemsSpent", 5);
        Static("collectedItemsGreen", "numItemsSpent", 1);
        // Buffs apply on the next step: 2 Yellow add 1 to speed and 3 add 1.5, so 0.5 each; 5 Red
        // give damage 6; each Green adds 4 health, 104 then 108.
        Steps(1);
        Near(speed + 1, agent.speed);
        Assert.Equal(6, damage.GetDamageStat());
        Near(104, health.health);
        Static("collectedItemsYellow", "numItemsSpent", 3);
        Static("collectedItemsGreen", "numItemsSpent", 2);
        Steps(1);
        Near(speed + 1.5f, agent.speed);
        Near(108, health.health);
    }
}
