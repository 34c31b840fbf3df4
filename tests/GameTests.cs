/*
 * Plays the example host's levels frame by frame and checks scene state through GameObject.Find,
 * tags, sprites, prompt visibility and Application.loadedLevelName. Each test calls Start, which
 * rebuilds a level through Program.Load and sends every object Start in one empty frame. A test
 * then feeds Program.Frame lines in the host's own syntax: keys, @Name for the trigger the player
 * stands in, and ~N for the number of physics steps. Answer and Take spread a press over three
 * frames, so both the press and the release fall inside the trigger. A test may call Start again
 * to begin from a fresh level.
 */
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads its level afresh through the example's host and plays frames as input lines.
public class GameTests
{
    // Loads the level and plays an empty frame, in which every object starts.
    static void Start(string level)
    {
        Program.Load(level);
        // The empty frame also clears the keys held over from the previous test, so a key in the
        // next frame counts as newly pressed.
        Program.Frame("");
    }

    static void Play(params string[] frames)
    {
        // Frame's return value is dropped here, so a quit ends nothing; EscapeQuits calls Frame
        // directly to see it.
        foreach (string frame in frames) Program.Frame(frame);
    }

    // Stands at the object, presses the key there and releases it.
    static string[] Answer(string name, string key)
    {
        // The first frame sends OnTriggerEnter, so the key frame gets only OnTriggerStay. For
        // example, Answer("Container", "N") gives "@Container", "N @Container", "@Container".
        return new[] { "@" + name, key + " @" + name, "@" + name };
    }

    static string[] Take(string item) { return Answer(item, "Q"); }

    static GameObject Find(string name) { return GameObject.Find(name); }
    static bool Shown(string prompt) { return Find(prompt).guiText.enabled; }
    static string Sprite(string name) { return Find(name).GetComponent<SpriteRenderer>().sprite.name; }

    static void At(float x, float y, float z, Vector3 v)
    {
        // Compares each axis within 0.001, because float sums such as 0.02 times 30 need not land
        // exactly on 0.6.
        Assert.Equal(new[] { x, y, z }, new[] { v.x, v.y, v.z }, (a, b) => System.Math.Abs(a - b) < 0.001f);
    }

    [Fact]
    public void AnyKeyOnTheTitleStartsTheGame()
    {
        Start("Title");
        // Any key at all, here A, is enough to leave the title.
        Play("A");
        Assert.Equal("TBD", Application.loadedLevelName);
        Assert.NotNull(Find("Player"));
    }

    [Fact]
    public void EscapeQuits()
    {
        Start("TBD");
        // Frame returns false once Escape has made the game quit.
        Assert.False(Program.Frame("Escape"));
    }

    [Fact]
    public void KeysPushThePlayerAndTurnHim()
    {
        Start("TBD");
        Animator animator = Find("Player").GetComponent<Animator>();
        // The empty Start frame has already set the animator's speed to 0 while no key is held.
        Assert.Equal(0f, animator.speed);
        Play("W");
        // AddForce scales by 0.02, so 0.6 on x and z means a push of 30 on each.
        At(0.6f, 0, 0.6f, Find("Player").GetComponent<Rigidbody>().velocity);
        Assert.Equal(0, animator.GetInteger("Direction"));
        Assert.Equal(1f, animator.speed);

        Start("TBD");
        Play("W A");
        // With W and A together the push is (0, 0, 60), which gives 1.2 on z alone.
        At(0, 0, 1.2f, Find("Player").GetComponent<Rigidbody>().velocity);

        // A slow frame of two physics steps pushes as far as two frames of one.
        Start("TBD");
        Play("W ~2");
        // Update runs once per frame, so twice the velocity shows the push comes once per physics
        // step.
        At(1.2f, 0, 1.2f, Find("Player").GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void PickingUpPutsTheItemInTheSlot()
    {
        Start("TBD");
        Play("@Tuna");
        // Entering the item's trigger shows its prompt.
        Assert.True(Shown("TunaText"));
        Play("Q @Tuna");
        // Pressing Q takes nothing yet; the item is taken on the release frame that follows.
        Assert.Equal("Empty", Find("Inventory").tag);
        Play("@Tuna");
        Assert.Equal("Tuna", Find("Inventory").tag);
        Assert.Equal("Tuna", Sprite("Inventory"));
        // The taken item leaves the scene and its prompt is hidden again.
        Assert.Null(Find("Tuna"));
        Assert.False(Shown("TunaText"));

        Start("TBD");
        Play(Take("KeyCard"));
        Play(Take("Tuna"));
        Assert.Equal("Tuna", Find("Inventory").tag);
        // Taking Tuna while holding KeyCard swaps them: the object keeps the name Tuna but gets
        // the KeyCard tag and sprite.
        Assert.Equal("KeyCard", Find("Tuna").tag);
        Assert.Equal("KeyCard", Sprite("Tuna"));
        // Released on a frame of two physics steps, Q swaps once.
        Play("Q @Tuna", "~2 @Tuna");
        Assert.Equal("KeyCard", Find("Inventory").tag);
    }

    [Fact]
    public void SpaceDropsTheHeldItemAtThePlayer()
    {
        Start("TBD");
        Play("Space", "");
        // With the slot Empty, Space drops nothing.
        Assert.Null(Find("Item"));

        Play(Take("Tuna"));
        Play("Space", "");
        Assert.Equal("Empty", Find("Inventory").tag);
        Assert.Equal("None", Sprite("Inventory"));
        Assert.Equal("Tuna", Find("Item").tag);
        // The dropped Item appears at the player's starting position, (2, 0, 3).
        At(2, 0, 3, Find("Item").transform.position);
        Play(Take("Item"));
        Assert.Equal("Tuna", Find("Inventory").tag);
    }

    [Fact]
    public void TheContainerGivesTheTunaOnYes()
    {
        Start("TBD");
        Play(Answer("Container", "N"));
        Assert.False(Shown("ContainerText"));
        Assert.Equal("Active", Find("Container").tag);

        Start("TBD");
        Play(Answer("Container", "Y"));
        // Yes puts the Tuna at the player's position and tags the container Inactive.
        At(2, 0, 3, Find("Tuna").transform.position);
        Assert.Equal("Inactive", Find("Container").tag);
        Assert.False(Shown("ContainerText"));
    }

    [Fact]
    public void TheTunaWakesTheCat()
    {
        Start("TBD");
        Play("@CatBowl");
        // Without the Tuna the bowl leaves the cat's collider off.
        Assert.False(Find("Cat").GetComponent<SphereCollider>().enabled);

        Play(Take("Tuna"));
        Play("@CatBowl");
        Assert.True(Find("Cat").GetComponent<SphereCollider>().enabled);
        Assert.Equal("Empty", Find("Inventory").tag);
        // Giving the Tuna turns the collider on, empties the slot and removes the bowl.
        Assert.Null(Find("CatBowl"));
    }

    [Fact]
    public void TheMultiToolIsFound()
    {
        Start("TBD");
        // The press alone, with no release frame, finds the tool.
        Play("Q @ToolLocator");
        Assert.True(Find("MultiTool").GetComponent<SpriteRenderer>().enabled);
        Assert.Null(Find("ToolLocator"));

        Start("TBD");
        // At the ToolSpot, entering its trigger is enough.
        Play("@ToolSpot");
        Assert.True(Find("MultiTool").GetComponent<SpriteRenderer>().enabled);
        Assert.Null(Find("ToolSpot"));
    }

    [Fact]
    public void TheMultiToolOpensAVentThatLeadsToTheOther()
    {
        Start("TBD");
        Play(Answer("A", "E"));
        // Without the multitool, E leaves the vent Inactive.
        Assert.Equal("Inactive", Find("A").tag);

        Play("@ToolSpot");
        Play(Answer("A", "E"));
        Assert.Equal("Active", Find("A").tag);
        Play(Answer("A", "E"));
        // B sits at (30, 0, 12), and the player lands 10 above it.
        At(30, 10, 12, Find("Player").transform.position);

        // E released on a frame with no physics step still teleports.
        Start("TBD");
        Play("@ToolSpot");
        Play(Answer("A", "E"));
        // The ~0 frame sends no trigger messages, only Update, and A stays in the touching list
        // because no step ran.
        Play("@A", "E @A", "~0");
        At(30, 10, 12, Find("Player").transform.position);
    }

    [Fact]
    public void TheShieldLockOpensTheShield()
    {
        Start("TBD");
        Play(Answer("ShieldLock", "N"));
        Assert.False(Shown("ShieldLockText"));
        Assert.True(Find("Shield").GetComponent<MeshRenderer>().enabled);

        Start("TBD");
        Play("@ShieldLock", "Y @ShieldLock");
        // Y on the press frame opens the shield and enables the knife's collider.
        Assert.False(Find("Shield").GetComponent<MeshRenderer>().enabled);
        Assert.True(Find("Knife").GetComponent<SphereCollider>().enabled);
        Assert.False(Shown("ShieldLockText"));
    }

    [Fact]
    public void TheHatchOpensOnlyWithTheKeyCard()
    {
        Start("TBD");
        Play(Answer("HatchLock", "Y"));
        // Without the KeyCard, Y leaves the hatch Inactive.
        Assert.Equal("Inactive", Find("Hatch").tag);

        Play(Take("KeyCard"));
        Play(Answer("HatchLock", "Y"));
        Assert.Equal("Active", Find("Hatch").tag);
        // The KeyCard is used up when the hatch opens.
        Assert.Equal("Empty", Find("Inventory").tag);
    }

    [Fact]
    public void ThePlayerBreaksTheBox()
    {
        Start("TBD");
        Play("@Box");
        // Entering the box's trigger is enough to destroy it.
        Assert.Null(Find("Box"));
    }

    [Fact]
    public void TheComputerStationRevealsThePilot()
    {
        Start("TBD");
        Play(Answer("ComputerStationLarge", "Y"));
        Assert.True(Find("Pilot").GetComponent<SpriteRenderer>().enabled);
        Assert.True(Find("Pilot").GetComponent<SphereCollider>().enabled);
        Assert.False(Shown("ComputerStationLargeText"));
    }

    [Fact]
    public void EShowsAndHidesThePoster()
    {
        Start("TBD");
        Play(Answer("Poster", "E"));
        // The first E shows the poster text, the second hides it.
        Assert.True(Shown("PosterText"));
        Play("E @Poster", "@Poster");
        Assert.False(Shown("PosterText"));
        Play("E @Poster", "@Poster", "");
        // However the third press ends, walking away leaves the text hidden.
        Assert.False(Shown("PosterText"));
    }

    [Fact]
    public void TheHintIsAnswered()
    {
        Start("TBD");
        // The hint is answered without standing at any object.
        Play("N");
        Assert.NotNull(Find("Hint"));
        Assert.False(Shown("HintText"));

        Start("TBD");
        Play("Y");
        Assert.Null(Find("Hint"));
        Assert.False(Shown("HintText"));
    }

    [Fact]
    public void TheGoldSphereOpensWhileThePlayerIsAtIt()
    {
        Start("TBD");
        // Make gave GoldSphere no sprite, so GoldBall comes from its scripts' Start in the empty
        // frame.
        Assert.Equal("GoldBall", Sprite("GoldSphere"));
        Play("@GoldSphere");
        Assert.Equal("StoneBall", Sprite("GoldSphere"));
        Play("");
        // Leaving the trigger sends OnTriggerExit2D, and the sprite turns back.
        Assert.Equal("GoldBall", Sprite("GoldSphere"));
    }

    [Fact]
    public void TheExitEndsTheGameOnYes()
    {
        Start("TBD");
        Play(Answer("Exit", "N"));
        Assert.False(Shown("ExitText"));
        Assert.Equal("TBD", Application.loadedLevelName);

        Start("TBD");
        Play(Answer("Exit", "Y"));
        // Yes asks for GameOver, which the host loads at the end of the release frame.
        Assert.Equal("GameOver", Application.loadedLevelName);
    }

    [Fact]
    public void AnyKeyOnGameOverRollsTheCredits()
    {
        Start("GameOver");
        Play("Space");
        Assert.Equal("CreditScene", Application.loadedLevelName);
    }

    [Fact]
    public void TheCreditsRiseUntilAKeyIsPressed()
    {
        Start("CreditScene");
        Play("", "");
        // Two empty frames raise the credits from y 0 to 0.3.
        At(0, 0.3f, 0, Find("Credits").transform.position);
        Play("Y");
        Assert.Equal("Title", Application.loadedLevelName);
    }
}
