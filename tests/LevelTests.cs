/*
 * Drives the level's crash and finish path through the car's object. Contacts that the stub
 * physics never raises are sent as messages, and the panels and the Rigidbody show the outcome.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
    [Fact]
    public void CrashShowsFailAndFinishStopsTheCar()
    {
        var level = Add<levelControl>("LevelManager");
        level.failPanel = Hidden("fail");
        level.finishPanel = Hidden("finish");
        var player = Add<CarPlay>("car");
        player.gameObject.AddComponent<car>();
        var body = player.gameObject.AddComponent<Rigidbody>();
        body.velocity = new Vector3(0, 0, 5);
        var probe = new GameObject("probe") { tag = "probe" };
        var finish = Add<BoxCollider>("finish");
        finish.gameObject.tag = "finish";
        Run(0.4f);

        // An untagged collision and an untagged trigger must open neither panel.
        player.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("wall") });
        player.gameObject.SendMessage("OnTriggerEnter", Add<BoxCollider>("grass"));
        Assert.False(level.failPanel.activeSelf || level.finishPanel.activeSelf);

        player.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = probe });
        Assert.True(level.failPanel.activeSelf);

        player.gameObject.SendMessage("OnTriggerEnter", finish);
        Assert.True(level.finishPanel.activeSelf);
        Assert.True(body.isKinematic);
        // Finishing set the z velocity of 5 to 0 and made the body kinematic.
        Assert.Equal(0f, body.velocity.z);
    }
}
