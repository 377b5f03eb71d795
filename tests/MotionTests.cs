/*
 * Tests the movement scripts: swaying, spinning, a top-down follow camera, a drop shadow,
 * screen-relative placement, an eased camera viewport and placement on a named waypoint. Each test
 * sets up transforms, steps the engine and compares vectors with Near to three decimals.
 */
using UnityEngine;
using Xunit;

public class MotionTests : Scene
{
    [Fact]
    public void ArrowButtonsSwayAlongLocalX()
    {
        ArrowButtons arrows = new GameObject("Arrows").AddComponent<ArrowButtons>();
        arrows.bounceX = 2;
        arrows.bounceSpeed = 3;
        // The starting x of 5 is replaced by the sway rather than offset, while y stays at 1.
        arrows.transform.localPosition = new Vector3(5, 1, 0);

        Engine.Step(0.5f);
        // sin(bounceSpeed * time) = sin(3 * 0.5) = sin(1.5), times the amplitude bounceX of 2.
        Near(new Vector3(Mathf.Sin(1.5f) * 2, 1, 0), arrows.transform.localPosition);
    }

    [Fact]
    public void RotateTurnsInLocalOrWorldSpace()
    {
        GameObject[] local = { new GameObject("Local"), new GameObject("Local1") };
        GameObject[] world = { new GameObject("World"), new GameObject("World1") };
        foreach (GameObject go in new[] { local[0], world[0] })
        {
            Rotate rotate = go.AddComponent<Rotate>();
            rotate.rotatey = 1;
            rotate.localSpace = go == local[0];
        }
        foreach (GameObject go in new[] { local[1], world[1] })
        {
            Rotate1 rotate = go.AddComponent<Rotate1>();
            rotate.rotatey = 1;
            rotate.localSpace = go == local[1];
        }
        // Euler(90, 0, 0) points forward straight down, (0, -1, 0).
        foreach (GameObject go in new[] { local[0], local[1], world[0], world[1] })
            go.transform.rotation = Quaternion.Euler(90, 0, 0);

        // One second at rotatey 1 is expected to turn 30 degrees: sin 30 = 0.5 and cos 30 = 0.866
        // in the vectors below.
        Engine.Step(1);
        foreach (GameObject go in local)
            Near(new Vector3(0.5f, -0.866f, 0), go.transform.forward);
        // A spin about world y leaves a straight-down forward unchanged, so the right vector is
        // checked to show the turn.
        foreach (GameObject go in world)
        {
            Near(new Vector3(0, -1, 0), go.transform.forward);
            Near(new Vector3(0.866f, 0, -0.5f), go.transform.rotation * Vector3.right);
        }
    }

    [Fact]
    public void LookDownFollowsTargetWithHeadingUp()
    {
        GameObject target = new GameObject("Target");
        target.transform.position = new Vector3(10, 0, 5);
        target.transform.rotation = Quaternion.Euler(0, 90, 0);
        LookDown look = new GameObject("Camera").AddComponent<LookDown>();

        look.SetParent(target);
        Engine.Step(0.02f);
        Near(new Vector3(10, 50, 5), look.transform.position);
        // The camera sits 50 units above the target and looks at a point 1 unit ahead along the
        // target's heading (+x at yaw 90). sqrt(1 + 2500) is about 50.01, which normalises the
        // vector.
        Near(new Vector3(1, -50, 0) * (1 / 50.01f), look.transform.forward);
        // Screen up points along the target's heading.
        Assert.True((look.transform.rotation * Vector3.up).x > 0.99f);
    }

    [Fact]
    public void DropShadowFollowsPositionAndYaw()
    {
        DropShadow drop = new GameObject("Ship").AddComponent<DropShadow>();
        drop.ShadowPrefab = new GameObject("Shadow");
        Quaternion tilt = Quaternion.Euler(80, 0, 0) * Quaternion.Euler(0, 30, 0);

        // A yaw past 180 degrees is also checked, so the shadow's roll tracks the full turn.
        foreach (float yaw in new[] { 40f, 250f })
        {
            drop.transform.position = new Vector3(3, 0, yaw);
            drop.transform.rotation = Quaternion.Euler(0, yaw, 0);
            Engine.Step(0.02f);
            Transform shadow = GameObject.Find("Shadow(Clone)").transform;
            Near(new Vector3(3, 0, yaw), shadow.position);
            // The ship's yaw becomes a negative roll about the shadow's own axis, applied after a
            // fixed tilt.
            Quaternion expected = tilt * Quaternion.Euler(0, 0, -yaw);
            Near(expected * Vector3.forward, shadow.forward);
            Near(expected * Vector3.up, shadow.rotation * Vector3.up);
        }
    }

    [Fact]
    public void ScreenPositionerScalesByCamera()
    {
        Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
        Camera.main.aspect = 2;
        ScreenPositioner free = new GameObject("Free").AddComponent<ScreenPositioner>();
        ScreenPositioner pinned = new GameObject("Pinned").AddComponent<ScreenPositioner>();
        pinned.cam = new GameObject("Ortho").AddComponent<Camera>();
        pinned.cam.orthographic = true;
        pinned.cam.orthographicSize = 10;
        pinned.cam.aspect = 1.5f;
        pinned.multiplier = 2;
        free.pos = pinned.pos = new Vector3(0.5f, 0.3f, 0);

        Engine.Step(0.02f);
        // With no cam set, Camera.main is used: x is scaled by its aspect of 2 (0.5 * 2 = 1) and y
        // is left as is.
        Near(new Vector3(1, 0.3f, 0), free.transform.localPosition);
        // The expected values combine the pinned orthographic camera's size, aspect and
        // multiplier.
        Near(new Vector3(7.5f, 3, 0), pinned.transform.localPosition);
    }

    [Fact]
    public void CameraRealCoordsEasesTowardConfig()
    {
        Camera parent = new GameObject("Parent").AddComponent<Camera>();
        parent.transform.position = new Vector3(1, 2, 0);
        parent.aspect = 2;
        parent.orthographicSize = 5;
        GameObject view = new GameObject("View");
        Camera camera = view.AddComponent<Camera>();
        CameraRealCoords coords = view.AddComponent<CameraRealCoords>();
        coords.parentCam = parent;
        coords.borderQuad = new GameObject("Border");
        coords.Positions = new[] { Vector3.zero, new Vector3(0.4f, 0.1f, 0) };
        coords.Widths = new[] { 1, 0.5f };
        coords.Heights = new[] { 1, 0.6f };

        coords.SetConfig(1);
        Engine.Step(0.02f);
        Near(new Vector3(0.5075f, 0.48f, 0), new Vector3(camera.rect.x, camera.rect.y, 0));
        Near(new Vector3(0.025f, 0.06f, 0), new Vector3(camera.rect.width, camera.rect.height, 0));
        // The border quad goes straight to the parent camera position (1, 2) plus the config
        // offset (0.4, 0.1), while the viewport rect is still easing.
        Near(new Vector3(1.4f, 2.1f, 0), coords.borderQuad.transform.position);
        Near(new Vector3(2, 2.1f, 1), coords.borderQuad.transform.localScale);
        Engine.Step(0.02f);
        // The width keeps growing toward 0.5 on the next step.
        Assert.Equal(0.0475f, camera.rect.width, 4);
    }

    [Fact]
    public void PositionOnWaypointStandsAboveWaypointAfterDelay()
    {
        // The script finds the waypoint by this name.
        new GameObject("Waypoint 0").transform.position = new Vector3(1, 2, 3);
        PositionOnWaypoint placed = new GameObject("Player").AddComponent<PositionOnWaypoint>();

        Engine.Step(0.05f);
        Engine.Step(0.08f);
        // After 0.13 s the player has not been moved yet. By 0.17 s it stands 5 units above the
        // waypoint.
        Near(Vector3.zero, placed.transform.position);
        Engine.Step(0.04f);
        Near(new Vector3(1, 7, 3), placed.transform.position);
    }
}
