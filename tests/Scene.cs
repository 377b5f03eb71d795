using UnityEngine;
using Xunit;

// The stand-in engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene at time 0.
/// </summary>
public abstract class Scene
{
    protected Scene()
    {
        Engine.Reset();
    }

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
        Assert.Equal(expected.z, actual.z, 3);
    }
}

/// <summary>
/// Counts the messages that the scripts send it.
/// </summary>
public class Receiver : MonoBehaviour
{
    public int commands;
    public int clicks;

    public void OnCommand()
    {
        this.commands++;
    }

    public void _ButtonClicked()
    {
        this.clicks++;
    }
}
