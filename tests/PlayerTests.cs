/*
 * Checks, on the shared Scene, how level rule scripts change TheGuy's motion, that a camera shake
 * moves the camera and then returns it exactly, and that a window shows and hides along with its
 * resource service reference.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Scene
{
    [Theory]
    [InlineData("", 5f, 20f, 1f)]
    [InlineData("Event19_1", -5f, 20f, 1f)]
    [InlineData("Event13_3", 5f, -20f, -1f)]
    [InlineData("EventY2_0", 5f, -20f, -1f)]
    [InlineData("Event20_1", 5f, 50f, 0.5f)]
    public void LevelRulesSteerThePlayer(string rule, float moveX, float jumpY, float gravity)
    {
        var level = new GameObject("Level");
        // With no rule, the expected 5, 20 and 1 are PlayerController's own moveSpeed, bigJump and
        // gravityScaler.
        _ = rule switch
        {
            "Event19_1" => level.AddComponent<Event19_1>(),
            "Event13_3" => level.AddComponent<Event13_3>(),
            "EventY2_0" => level.AddComponent<EventY2_0>(),
            "Event20_1" => level.AddComponent<Event20_1>(),
            _ => (Component)null,
        };
        Input.SetAxis("Horizontal", 1f);
        Input.PressButton("Jump");
        // In this one frame the new rule script gets Start before any Update runs, and the Jump
        // press is cleared when the frame ends.
        Run(Frame);

        var body = player.GetComponent<Rigidbody2D>();
        Assert.Equal(moveX, body.velocity.x);
        Assert.Equal(jumpY, body.velocity.y);
        Assert.Equal(gravity, body.gravityScale);
    }

    [Fact]
    public void CameraShakesAroundItsPlaceAndSnapsBack()
    {
        var camera = new GameObject("Main Camera");
        camera.transform.localPosition = new Vector3(0, 0, -10);
        var shaker = camera.AddComponent<CameraShaker>();

        shaker.ShakeOnce(0.5f, 1f, 0f, 0f);
        Run(0.375f);
        // A second shake starts 0.375 s into the first; the test expects the camera off centre
        // 0.25 s later and back at exactly (0, 0, -10) after another 0.375 s.
        shaker.ShakeOnce(0.5f, 1f, 0f, 0f);
        Run(0.25f);
        var shaken = camera.transform.localPosition;
        Assert.NotEqual((0f, 0f), (shaken.x, shaken.y));
        Near(-10f, shaken.z, 1f);
        Run(0.375f);
        Assert.Equal((0f, 0f, -10f), (camera.transform.localPosition.x, camera.transform.localPosition.y, camera.transform.localPosition.z));
    }

    private class Window : WindowFather
    {
        public ResourceSvc Resources => ressvc;
    }

    [Fact]
    public void WindowsShowWithTheResourceServiceAndHide()
    {
        var service = new GameObject("ResourceSvc").AddComponent<ResourceSvc>();
        var panel = new GameObject("Window");
        var window = panel.AddComponent<Window>();
        // The panel starts inactive, so only setWindowState(true) can make it active.
        panel.SetActive(false);

        window.setWindowState(true);
        Assert.True(panel.activeSelf);
        Assert.Same(service, window.Resources);

        window.setWindowState(false);
        Assert.False(panel.activeSelf);
        Assert.Null(window.Resources);
    }
}
