/*
 * xUnit checks of the game's camera, display and showroom scripts in the stub engine. Each test
 * builds its objects with the base class's Add and wires their fields before the first Run, so the
 * scripts see them when they wake. Time is then driven with Run, or messages are sent directly.
 * Device input comes from the static Input fields, so a test sets them before the frames that read
 * them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Cameras;
using UnityStandardAssets.Utility;
using Xunit;

public class CameraTests : Scene
{
    /// <summary>
    /// Subclass only to expose the rig's m_Cam and m_Pivot to the asserts.
    /// </summary>
    class Rig : PivotBasedCameraRig
    {
        public Transform cam => m_Cam;
        public Transform pivot => m_Pivot;
    }

    [Fact]
    public void ColourButtonPaintsTheCar()
    {
        var setting = Add<playsetting>("setting");
        setting.carMaterial = new Material();
        var button = Add<setcolorBUtton>("red");
        button.setting = setting;
        button.color = new Color32(255, 0, 0, 255);
        button.gameObject.SendMessage("OnClick");
        // Color32(255, 0, 0, 255) converts to (255/255, 0/255, 0/255, 255/255) = (1, 0, 0, 1), and
        // Color's alpha defaults to 1, so the two are equal.
        Assert.Equal(new Color(1, 0, 0), setting.carMaterial.color);
    }

    [Fact]
    public void CameraSettlesBehindAndAboveItsTarget()
    {
        var follow = Add<SmoothFollow>("Main Camera");
        Host.SetField(follow, "rotationDamping", 3f);
        Host.SetField(follow, "heightDamping", 2f);
        Run(0.5f);
        Assert.Equal(Vector3.zero, follow.transform.position);

        var target = new GameObject("car").transform;
        target.position = new Vector3(10, 0, 20);
        target.eulerAngles = new Vector3(0, 90, 0);
        Host.SetField(follow, "target", target);
        Run(5f);
        // Yaw 90 turns the target's forward to +x, so (0, 5, 20) is 10 behind it along x and 5
        // above.
        Assert.Equal(0, follow.transform.position.x, 2);
        Assert.Equal(5, follow.transform.position.y, 2);
        Assert.Equal(20, follow.transform.position.z, 2);
        // Looking from (0, 5, 20) down at (10, 0, 20) drops 5 over 10 horizontally: atan(5/10) ≈
        // 26.57 degrees of pitch.
        Assert.Equal(26.6, follow.transform.eulerAngles.x, 1);
        Assert.Equal(90, follow.transform.eulerAngles.y, 2);
    }

    [Fact]
    public void RigFindsItsCameraAndPivot()
    {
        var rig = Add<Rig>("rig");
        var pivot = new GameObject("pivot");
        pivot.transform.parent = rig.transform;
        var cam = Add<Camera>("camera");
        cam.transform.parent = pivot.transform;
        Run(0.05f);
        Assert.Same(cam.transform, rig.cam);
        Assert.Same(pivot.transform, rig.pivot);
    }

    [Fact]
    public void TiltFollowsSidewaysGravityUntilTurnedOff()
    {
        // (0.5, −0.87) is about 30 degrees off straight down, since sin 30 = 0.5 and cos 30 ≈
        // 0.87. The expected roll of 330 is −30 wrapped into 0 to 360 by eulerAngles.
        Input.acceleration = new Vector3(0.5f, -0.87f, 0);
        var tilt = Add<gyroCamera2>("camera");
        Run(3f);
        Assert.Equal(330, tilt.transform.eulerAngles.z, 0);
        tilt.OnOffTilt(false);
        Run(0.5f);
        Assert.Equal(Vector3.zero, tilt.transform.localEulerAngles);

        // Input.acceleration is still tilted, so here the zero angles come from the SCREENTILT
        // pref alone.
        PlayerPrefs.SetInt("SCREENTILT", 0);
        tilt = Add<gyroCamera2>("camera");
        Run(0.5f);
        Assert.Equal(Vector3.zero, tilt.transform.localEulerAngles);
    }

    [Fact]
    public void PinchGivesTheChangeOfDistanceUnlessATouchIsOnAControl()
    {
        var zoom = Add<PinchZoom>("zoom");
        zoom.nGuiCam = Add<Camera>("ngui camera");
        Touch At(float x, float dx) => new Touch { position = new Vector2(x, 0), deltaPosition = new Vector2(dx, 0) };
        // Before moving, the touches were at 10 and 90, 80 apart. Now they are 100 apart, so
        // touchWhell is 80 − 100 = −20.
        Input.touches = new[] { At(0, -10), At(100, 10) };
        Run(0.05f);
        Assert.Equal(-20, zoom.touchWhell, 3);
        Input.touches = new[] { At(0, 10) };
        Run(0.05f);
        Assert.Equal(0, zoom.touchWhell);
        // Before moving, the touches were at −10 and 110, 120 apart. Now they are 100 apart, so
        // 120 − 100 = 20.
        Input.touches = new[] { At(0, 10), At(100, -10) };
        Run(0.05f);
        Assert.Equal(20, zoom.touchWhell, 3);
        // The ngui camera sits at the origin facing +z, so the stub casts the touch at x 100 from
        // (100, 0, 0) along +z, entering this unit box at z 49.5.
        Add<BoxCollider>("button").transform.position = new Vector3(100, 0, 50);
        Input.touches = new[] { At(0, -10), At(100, 10) };
        Run(0.05f);
        Assert.Equal(0, zoom.touchWhell);
    }

    [Fact]
    public void ShowroomSwapsCarsAndLightmapsEveryFiveSeconds()
    {
        var show = Add<sceneManager>("showroom");
        var bodies = new[] { Add<MeshRenderer>("body 1"), Add<MeshRenderer>("body 2") };
        show.car01 = new List<myLightMapData> { new myLightMapData { prob = bodies[0].gameObject, tOfset = new Vector4(1, 1, 0, 0) } };
        show.car02 = new List<myLightMapData> { new myLightMapData { prob = bodies[1].gameObject, tOfset = new Vector4(2, 2, 0, 0) } };
        show.car01_lightmap = new Texture2D();
        show.car02_lightmap = new Texture2D();
        show.car01_obj = new GameObject("car 1");
        show.car02_obj = new GameObject("car 2");
        LightmapSettings.lightmaps = new[] { new LightmapData() };
        // Checks one car's state: its body uses lightmap slot 0 with that car's offset, the slot
        // holds that car's texture, and only that car's object is active.
        void Shows(int car)
        {
            var body = bodies[car - 1];
            Assert.Equal(0, body.lightmapIndex);
            Assert.Equal(car, body.lightmapTilingOffset.x);
            Assert.Same(car == 1 ? show.car01_lightmap : show.car02_lightmap, LightmapSettings.lightmaps[0].lightmapFar);
            Assert.Equal(car == 1, show.car01_obj.activeSelf);
            Assert.Equal(car == 2, show.car02_obj.activeSelf);
        }
        Run(0.05f);
        Shows(1);
        Assert.Equal(-1, bodies[1].lightmapIndex);
        // Run totals of 5.15, 10.15 and 15.15 seconds each lie just past a five-second swap.
        Run(5.1f);
        Shows(2);
        Run(5f);
        Shows(1);
        Run(5f);
        Shows(2);
    }

    [Fact]
    public void BatchingCombinesTheMeshesUnderItOnEachEnable()
    {
        var root = new GameObject("static");
        var wall = Add<MeshRenderer>("wall");
        wall.transform.parent = root.transform;
        var other = Add<MeshRenderer>("car");
        var batching = root.AddComponent<batchingUtl>();
        Run(0.05f);
        Assert.True(wall.isPartOfStaticBatch);
        Assert.False(other.isPartOfStaticBatch);
        var sign = Add<MeshRenderer>("sign");
        sign.transform.parent = root.transform;
        // The object is awake and active, so toggling enabled calls OnDisable and OnEnable at
        // once, with no Run. Only this second enable can batch the sign added after the first.
        batching.enabled = false;
        batching.enabled = true;
        Assert.True(sign.isPartOfStaticBatch);
    }

    [Fact]
    public void CameraSwitchButtonHidesItself()
    {
        var button = Add<camswitchbutton>("camera switch");
        Run(0.05f);
        Assert.False(button.gameObject.activeSelf);
    }
}
