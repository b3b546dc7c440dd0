using UnityEngine;
using Xunit;

// The engine's state (time, PlayerPrefs, the active scene) is static, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// the circle as the example host builds it in a scene
/// </summary>
public class TargetControllerTests
{
    TargetController circle;

    public TargetControllerTests()
    {
        Program.Begin();
        circle = Program.circle;
    }

    [Fact]
    public void FixedUpdateTurnsSpeedTimesDerectionDegreesASecond()
    {
        Program.Wait(1);
        Assert.Equal(100, circle.transform.eulerAngles.z, 2);

        circle.derection = -1;
        Program.Wait(0.5f);
        Assert.Equal(50, circle.transform.eulerAngles.z, 2);
    }

    [Fact]
    public void PusUPLiftsAndFlashesThenRestsAndARepeatTapRestarts()
    {
        circle.PusUP();
        Program.Wait(0.04f);
        Assert.Equal(0.1f, circle.transform.position.y, 4);
        Assert.Equal(0.5f, Program.flash.color.a, 4);

        // the first tap would be falling by now; the second lifts again from the start
        circle.PusUP();
        Program.Wait(0.04f);
        Assert.Equal(0.1f, circle.transform.position.y, 4);
        Assert.Equal(0.5f, Program.flash.color.a, 4);

        Program.Wait(0.3f);
        Assert.Equal(0, circle.transform.position.y);
        Assert.Equal(0, Program.flash.color.a);
    }

    [Fact]
    public void ChangeSPicksASpeedAndChangeSpeedChangesItAndFlipsDerectionIn1To5Seconds()
    {
        float SecondsToNextSpeed()
        {
            float speed = circle.speed, start = Time.time;
            while (circle.speed == speed && Time.time < start + 6) Program.Wait(Time.deltaTime);
            return Time.time - start;
        }

        circle.changeS();
        Assert.InRange(circle.speed, 50, 200);
        Assert.InRange(SecondsToNextSpeed(), 1, 5.03f);
        Assert.InRange(circle.speed, 50, 200);
        Assert.Equal(-1, circle.derection);

        // the restarted changeSpeed flips it back on its own time
        Assert.InRange(SecondsToNextSpeed(), 1, 5.03f);
        Assert.Equal(1, circle.derection);
    }

    [Fact]
    public void ChangeScalScalesTheMeshAndSetsTheColliderRadius()
    {
        circle.changeScal(0.4f, 1.5f);
        Assert.Equal(new Vector3(1.5f, 1.5f, 1.5f), Program.mesh.transform.localScale);
        Assert.Equal(0.4f, circle.GetComponent<CircleCollider2D>().radius);
    }
}
