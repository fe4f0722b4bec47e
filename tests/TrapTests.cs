/*
 * Tests the level's traps, pickups and finish through the shared Scene: each test makes triggers
 * with Trigger, hangs Piece objects on their public fields, enters them as the player or a
 * Stranger, steps whole frames, and checks positions, velocities, active flags and the sound lines
 * counted by Played. Expected values follow from frames of 1/64 s, so Run(0.25f) is 16 frames.
 */
using UnityEngine;
using Xunit;

public class TrapTests : Scene
{
    [Fact]
    public void DropTrapsLaunchTheirPieces()
    {
        var drop = Trigger<Event1_1>();
        drop.IsSF = true;
        drop.dropThing = Piece(0, 5);
        var launch = Trigger<Event1_1_x>();
        launch.dropThing = Piece(0, 5);
        // Starts inactive; the test expects the entry to make it active and launch it to the right
        // at 9.
        launch.dropThing.SetActive(false);
        var late = Trigger<Event13_2>();
        late.downThing = Piece(0, 5);
        var coinDrop = Trigger<Event14_2>();
        coinDrop.dropThing = Piece(0, 5);
        coinDrop.dropSpeed = 7f;
        var coinDrop9 = Trigger<Event16_2>();
        coinDrop9.dropThing = Piece(0, 5);

        foreach (var trap in new Component[] { drop, launch, late, coinDrop, coinDrop9 })
        {
            // All five entries land before any frame runs, and the sound checks expect one
            // walltrap and two coin lines from them.
            Enter(trap);
        }
        Run(Frame);

        Assert.Equal(-9f, Velocity(drop.dropThing).y);
        Assert.True(launch.dropThing.activeSelf);
        Assert.Equal(9f, Velocity(launch.dropThing).x);
        Assert.Equal(-7f, Velocity(coinDrop.dropThing).y);
        Assert.Equal(-9f, Velocity(coinDrop9.dropThing).y);
        // Find skips inactive objects, and Destroy takes effect only as Step ends, which is why
        // the frame above runs before these checks.
        Assert.Null(GameObject.Find("Event1_1"));
        Assert.Null(GameObject.Find("Event1_1_x"));
        Assert.False(coinDrop.gameObject.activeSelf);
        Assert.False(coinDrop9.gameObject.activeSelf);
        Assert.Equal(1, Played("walltrap"));
        Assert.Equal(2, Played("coin"));

        Run(0.25f);
        Assert.Equal(0f, Velocity(late.downThing).y);
        Run(0.25f);
        // The test expects the late piece still at rest after 0.25 s and falling at 10 after 0.5
        // s, so its drop waits between the two.
        Assert.Equal(-10f, Velocity(late.downThing).y);
        Assert.Null(GameObject.Find("Event13_2"));
    }

    [Fact]
    public void SlidingWallsSlideForTheirDuration()
    {
        var left = Trigger<Event1_2>();
        left.moveDuration = 0.25f;
        left.MoveThingLeft = Piece(0, 0);
        left.MoveThingRight = Piece(5, 0);
        var right = Trigger<Event90_3>();
        right.MoveThingLeft = Piece(0, 0);
        right.MoveThingRight = Piece(5, 0);

        Enter(left);
        // The stranger's entry counts: together with TrapsFireOnlyAsWritten, where a first and a
        // third entry leave the wall still, this expects Event90_3 to move only on its second
        // entry.
        Enter(right, Stranger());
        Enter(right);
        Run(Frame);
        Assert.Equal(0, Played("walltrap"));
        Run(0.5f);

        // With moveDuration 0.25, both walls of the left trap shift 3 to the left (0 to -3, 5 to
        // 2), and the Event90_3 walls shift 3 to the right.
        Near(-3f, left.MoveThingLeft.transform.position.x);
        Near(2f, left.MoveThingRight.transform.position.x);
        Near(3f, right.MoveThingLeft.transform.position.x);
        Near(8f, right.MoveThingRight.transform.position.x);
        Assert.Equal(2, Played("walltrap"));
    }

    [Fact]
    public void OneLegMovesReachTheirTargets()
    {
        var delayed = Trigger<Event1_3>();
        delayed.delayTime = 0.25f;
        // With a 0.25 s delay the piece must still be at 0 after 0.125 s.
        delayed.isSF = true;
        delayed.MoveThingRight = Piece(0, 0);
        var slide = Trigger<Event13_1>();
        slide.moveThing = Piece(0, 0);
        var wall = Trigger<Event90_4>();
        wall.MoveThing = Piece(0, 0);
        var wallY2 = Trigger<Event_Y2_1>();
        wallY2.MoveThing = Piece(0, 0);
        var spike = Trigger<Event_spike>();
        spike.MoveThing = Piece(0, 0);

        foreach (var trap in new Component[] { delayed, slide, wall, wallY2, spike })
        {
            Enter(trap);
        }
        Run(0.125f);
        Assert.Equal(0f, delayed.MoveThingRight.transform.position.x);
        Run(2.5f);

        Assert.Equal(10f, delayed.MoveThingRight.transform.position.x);
        Assert.Equal(-3f, slide.moveThing.transform.position.x);
        Near(-20f, wall.MoveThing.transform.position.x);
        Near(-4f, wallY2.MoveThing.transform.position.x, 4 * Frame);
        Near(-1.2f, spike.MoveThing.transform.position.y);
        Assert.Equal(4, Played("walltrap"));

        // Once the first 3-unit move is done, a new entry moves the piece 3 more, to -6; in
        // TrapsFireOnlyAsWritten an entry during the move adds nothing.
        Enter(slide);
        Run(1f);
        Assert.Equal(-6f, slide.moveThing.transform.position.x);
    }

    [Fact]
    public void MultiLegMovesRunTheirLegsInOrder()
    {
        var upLeftDown = Trigger<Event11_1>();
        upLeftDown.MoveThing = Piece(0, 0);
        var upRightDown = Trigger<Event12_2>();
        upRightDown.MoveThing = Piece(0, 0);
        var upRight = Trigger<Event90>();
        upRight.MoveThing = Piece(0, 0);
        var leftDown = Trigger<Event90_2>();
        leftDown.MoveThing = Piece(0, 0);

        foreach (var trap in new Component[] { upLeftDown, upRightDown, upRight, leftDown })
        {
            Enter(trap);
        }
        // After 0.625 s the test expects the first legs done: up-left-down and up-right both up at
        // 2, and left-down left at -6.
        Run(0.625f);
        Near(0f, upLeftDown.MoveThing.transform.position.x);
        Near(2f, upLeftDown.MoveThing.transform.position.y);
        Near(2f, upRight.MoveThing.transform.position.y);
        Near(-6f, leftDown.MoveThing.transform.position.x);
        Assert.Equal(4, Played("walltrap"));
        Run(2f);

        Near(-2f, upLeftDown.MoveThing.transform.position.x);
        Near(0f, upLeftDown.MoveThing.transform.position.y);
        Near(3f, upRightDown.MoveThing.transform.position.x);
        Near(0f, upRightDown.MoveThing.transform.position.y);
        Near(9f, upRight.MoveThing.transform.position.x);
        Near(2f, upRight.MoveThing.transform.position.y);
        Near(-6f, leftDown.MoveThing.transform.position.x);
        Near(-2f, leftDown.MoveThing.transform.position.y);
        // The test expects six more walltrap lines while the later legs run, ten in all.
        Assert.Equal(10, Played("walltrap"));
    }

    [Fact]
    public void DriftsGoOnUntilTheirTriggerIsGone()
    {
        var right = Trigger<Event18_1>();
        right.moveThing = Piece(0, 0);
        var down = Trigger<Event21_1>();
        down.dropThing = Piece(0, 0);

        Enter(right);
        Enter(down);
        Run(1f);
        Near(5f, right.moveThing.transform.position.x, 5 * Frame);
        Near(-9f, down.dropThing.transform.position.y, 9 * Frame);

        // One drift is stopped by deactivating its trigger, which stops its coroutines at once,
        // and the other by Destroy, which does the same at the end of the next frame.
        right.gameObject.SetActive(false);
        UnityEngine.Object.Destroy(down.gameObject);
        // Positions are read only after this frame, once the Destroy has taken effect.
        Run(Frame);
        var stopped = right.moveThing.transform.position.x;
        var dropped = down.dropThing.transform.position.y;
        Run(1f);
        Assert.Equal(stopped, right.moveThing.transform.position.x);
        Assert.Equal(dropped, down.dropThing.transform.position.y);
        Assert.Equal(2, Played("walltrap"));
    }

    [Fact]
    public void ChasingPlatformClosesOnItsTarget()
    {
        var chase = Trigger<Event17_1>();
        chase.moveThing = Piece(0, 0);
        chase.target = Piece(4, 2);
        // With a 0.5 s move the piece should be within 0.05 of the target (4, 2) after 0.625 s,
        // with one bounce sound.
        chase.moveDuration = 0.5f;

        Enter(chase);
        Run(0.625f);

        Near(4f, chase.moveThing.transform.position.x, 0.05f);
        Near(2f, chase.moveThing.transform.position.y, 0.05f);
        Assert.Equal(1, Played("bounce"));
    }

    [Fact]
    public void PickupsPlayTheCoinSoundAndHide()
    {
        void Collect<T>() where T : MonoBehaviour, new()
        {
            var pickup = Trigger<T>();
            // A stranger's entry must leave the pickup shown; only the player's entry hides it.
            Enter(pickup, Stranger());
            Assert.True(pickup.gameObject.activeSelf);
            Enter(pickup);
            Assert.False(pickup.gameObject.activeSelf);
        }
        Collect<Coin>();
        Collect<Event14_1>();
        Collect<Event15_1>();
        Collect<Event16_1>();
        Assert.Equal(4, Played("coin"));
    }

    [Fact]
    public void DisappearingBlockHides()
    {
        var trap = Trigger<Event21_2>();
        trap.disappearThing = Piece(0, 0);
        // No frame runs here, so the block must be hidden and the sound played during the entry
        // itself.
        Enter(trap);
        Assert.False(trap.disappearThing.activeSelf);
        Assert.Equal(1, Played("walltrap"));
    }

    [Fact]
    public void FinishPlaysTheWinSoundAndHides()
    {
        var finish = Trigger<Event_final>();
        Enter(finish);
        Assert.False(finish.gameObject.activeSelf);
        Assert.Equal(1, Played("win"));
    }

    [Fact]
    public void NonPlayerEntriesDoNothing()
    {
        var coin = Trigger<Coin>();
        var drop = Trigger<Event1_1>();
        drop.IsSF = true;
        drop.dropThing = Piece(0, 5);
        var slide = Trigger<Event13_1>();
        slide.moveThing = Piece(0, 0);
        var block = Trigger<Event21_2>();
        block.disappearThing = Piece(0, 0);
        var chase = Trigger<Event17_1>();
        chase.moveThing = Piece(0, 0);
        chase.target = Piece(4, 2);
        chase.moveDuration = 0.5f;
        var finish = Trigger<Event_final>();

        var rock = Stranger();
        foreach (var trap in new Component[] { coin, drop, slide, block, chase, finish })
        {
            // The rock keeps the default Untagged tag, and after a full second none of these
            // triggers may have acted or made any sound.
            Enter(trap, rock);
        }
        Run(1f);

        Assert.True(coin.gameObject.activeSelf && block.disappearThing.activeSelf && finish.gameObject.activeSelf);
        Assert.NotNull(GameObject.Find("Event1_1"));
        Assert.Equal(0f, Velocity(drop.dropThing).y);
        Assert.Equal(0f, slide.moveThing.transform.position.x);
        Assert.Equal(0f, chase.moveThing.transform.position.x);
        Assert.DoesNotContain("[sound]", Output);
    }

    [Fact]
    public void OneShotTrapsFireOnce()
    {
        var walls = Trigger<Event1_2>();
        walls.moveDuration = 0.25f;
        walls.MoveThingLeft = Piece(0, 0);
        var drift = Trigger<Event18_1>();
        drift.moveThing = Piece(0, 0);
        var finish = Trigger<Event_final>();

        Enter(walls);
        Enter(drift);
        Enter(finish);
        Run(0.5f);
        // SendMessage returns early on an inactive object, so the finish is made active again to
        // give its script a second entry.
        finish.gameObject.SetActive(true);
        Enter(walls);
        Enter(drift);
        Enter(finish);
        Run(1f);

        Near(-3f, walls.MoveThingLeft.transform.position.x);
        // The drift keeps its first speed through both entries: 5 per second for 1.5 s is 7.5, not
        // doubled.
        Near(7.5f, drift.moveThing.transform.position.x, 10 * Frame);
        Assert.Equal(2, Played("walltrap"));
        // The walls stay at -3 and only one win plays, so each of the three triggers fires once.
        Assert.Equal(1, Played("win"));
    }

    [Fact]
    public void TrapsFireOnlyAsWritten()
    {
        var silent = Trigger<Event1_1>();
        silent.dropThing = Piece(0, 5);
        Enter(silent);
        // Without IsSF the drop still happens during the entry, but no walltrap plays.
        Assert.Equal(-9f, Velocity(silent.dropThing).y);
        Assert.Equal(0, Played("walltrap"));

        var firstEntry = Trigger<Event90_3>();
        firstEntry.MoveThingLeft = Piece(0, 0);
        Enter(firstEntry);
        var thirdEntry = Trigger<Event90_3>();
        thirdEntry.MoveThingLeft = Piece(0, 0);
        Enter(thirdEntry, Stranger());
        Enter(thirdEntry, Stranger());
        Enter(thirdEntry);

        var slide = Trigger<Event13_1>();
        slide.moveThing = Piece(0, 0);
        Enter(slide);
        Run(0.25f);
        // Entering again 0.25 s into the first move must not add a second move, so the piece ends
        // at -3.
        Enter(slide);
        Run(1f);

        Assert.Equal(0f, firstEntry.MoveThingLeft.transform.position.x);
        Assert.Equal(0f, thirdEntry.MoveThingLeft.transform.position.x);
        Assert.Equal(-3f, slide.moveThing.transform.position.x);
        Assert.Equal(0, Played("walltrap"));
    }
}
