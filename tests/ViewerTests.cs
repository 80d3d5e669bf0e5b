/*
 * Drives the ball viewer with GUI commands, arrow keys, mouse drags and the wheel. It checks which
 * ball prefab is cloned, that shininess is set on both levels of detail of specular balls only,
 * and that the ball list wraps. It also checks auto and mouse rotation, and zoom limits with the
 * level of detail they select. The ball is read through ZALNEVEX_Main.Ball and the GUI text
 * through GUILayout.rows.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ViewerTests
{
    /// <summary>
    /// Returns the first GUI row with this prefix; First throws if no row matches, which fails the
    /// test.
    /// </summary>
    static string Gui(string start)
    {
        return GUILayout.rows.First(row => row.StartsWith(start));
    }

    /// <summary>
    /// Reads _Shininess from the material on the first child of the ball's child at this
    /// level-of-detail index.
    /// </summary>
    static float Shininess(int level)
    {
        return ZALNEVEX_Main.Ball.transform.GetChild(level).GetChild(0).GetComponent<Renderer>().material.GetFloat("_Shininess");
    }

    [Fact]
    public void MaterialShowsItsPrefabAndName()
    {
        using Scene scene = new Scene("viewer");
        scene.Run("gui Diffuse");
        Assert.Equal("Ball_01_Diffuse_Leather(Clone)", ZALNEVEX_Main.Ball.name);
        scene.Run("gui Soft");
        Assert.Equal("Ball_01_Diffuse(Clone)", ZALNEVEX_Main.Ball.name);
        Assert.Equal("Prefab Name: Ball_01_Diffuse", Gui("Prefab Name:"));
        // A single root named Ball means each change of prefab removed the ball it replaced.
        Assert.Single(Engine.roots, root => root.name.StartsWith("Ball"));
    }

    [Fact]
    public void ShininessIsSetOnBothLevelsOfDetailOfSpecularOnly()
    {
        using Scene scene = new Scene("viewer");
        scene.Run("gui Shininess 0.25");
        Assert.Equal(0.25f, Shininess(0));
        Assert.Equal(0.25f, Shininess(1));
        scene.Run("gui Diffuse", "gui Shininess 0.5");
        // After Diffuse, setting shininess leaves the value at 0.
        Assert.Equal(0f, Shininess(0));
    }

    [Fact]
    public void NextAndPreviousWrapAtTheEnds()
    {
        using Scene scene = new Scene("viewer");
        // The first ball is Ball_01, so LeftArrow wraps to Ball_03 and Next wraps back to Ball_01.
        scene.Run("key LeftArrow");
        Assert.Equal("Ball_03_Specular_Leather(Clone)", ZALNEVEX_Main.Ball.name);
        scene.Run("gui Next");
        Assert.Equal("Ball_01_Specular_Leather(Clone)", ZALNEVEX_Main.Ball.name);
        scene.Run("key RightArrow", "gui Previous", "gui Previous");
        Assert.Equal("Ball_03_Specular_Leather(Clone)", ZALNEVEX_Main.Ball.name);
    }

    [Fact]
    public void AutoRotationTurnsAtItsSpeedUntilSwitchedOff()
    {
        using Scene scene = new Scene("viewer");
        scene.Run("gui Auto Rotation Speed 60");
        float z = ZALNEVEX_Main.Ball.transform.eulerAngles.z;
        scene.Run("wait 1");
        // At 60 per second, one second turns the ball 60 degrees, checked to two decimals.
        Assert.Equal(z + 60, ZALNEVEX_Main.Ball.transform.eulerAngles.z, 2);
        scene.Run("gui Auto Rotation false", "wait 1");
        // Once auto rotation is off, the next second adds only one degree, not another 60.
        Assert.Equal(z + 61, ZALNEVEX_Main.Ball.transform.eulerAngles.z, 2);
    }

    [Fact]
    public void MouseRotatesTheBallExceptOverThePanel()
    {
        using Scene scene = new Scene("viewer");
        // A vertical drag of 6 at x 600 turns the ball 10 degrees around x. The same drag at x
        // 200, over the panel, leaves it at 10.
        scene.Run("gui Auto Rotation false", "down 600 300", "move 0 6");
        Assert.Equal(10, ZALNEVEX_Main.Ball.transform.eulerAngles.x, 3);
        scene.Run("down 200 300", "move 0 6");
        Assert.Equal(10, ZALNEVEX_Main.Ball.transform.eulerAngles.x, 3);
    }

    [Fact]
    public void ZoomByWheelStaysWithinItsLimitsAndBySliderSetsTheLevelOfDetail()
    {
        using Scene scene = new Scene("viewer");
        GameObject camera = GameObject.Find("Main Camera");
        scene.Run("wheel 1");
        // A wheel step toward the ball stops the camera at height 2.1, and a large step back stops
        // it at 20. At 20 the ball is at LOD1 with 80 triangles.
        Assert.Equal(2.1f, camera.transform.position.y);
        scene.Run("wheel -100");
        Assert.Equal(20f, camera.transform.position.y);
        Assert.Equal("LOD Level: LOD1", Gui("LOD Level:"));
        Assert.Equal("Triangles: 80", Gui("Triangles:"));
        // Setting 12.5 with the slider moves the camera there and selects LOD0.
        scene.Run("gui 12.5");
        Assert.Equal(12.5f, camera.transform.position.y);
        Assert.Equal("LOD Level: LOD0", Gui("LOD Level:"));
    }

    [Fact]
    public void TheScenesBallIsPickedUpAndReplaced()
    {
        using Scene scene = new Scene("viewer");
        // Find only sees active objects in the scene, so null means the scene's own Ball is gone
        // and a clone stands in its place.
        Assert.Null(GameObject.Find("Ball"));
        Assert.Equal("Ball_01_Specular_Leather(Clone)", ZALNEVEX_Main.Ball.name);
    }
}
