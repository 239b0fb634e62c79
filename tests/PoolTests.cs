/*
 * Tests the pool of idle objects kept per name and reachable through GetDic. Push stores an
 * inactive copy, and Get hands it out once with a reset transform and a layer. Recycle makes an
 * object idle again, and Remove drops a name's idle objects. Each test removes its name first
 * because the pool is static.
 */
using UnityEngine;
using Xunit;

public class PoolTests
{
    [Fact]
    public void PushKeepsAnIdleCopyAndGetHandsItOutOnce()
    {
        Pool.Remove("Bullet");
        GameObject prefab = new GameObject("Bullet");
        new GameObject("Trail").transform.parent = prefab.transform;
        GameObject idleParent = new GameObject("Idle");
        GameObject gun = new GameObject("Gun");

        GameObject pushed = Pool.Push(prefab, idleParent.transform);
        Assert.NotSame(prefab, pushed);
        Assert.Equal("Bullet", pushed.name);
        Assert.False(pushed.activeSelf);
        Assert.Same(idleParent.transform, pushed.transform.parent);
        Assert.Equal(new[] { pushed }, Pool.GetDic()["Bullet"]);

        // Offsets are set while the object is idle, so the asserts below show that Get resets
        // position, rotation and scale.
        pushed.transform.localPosition = new Vector3(1, 2, 3);
        pushed.transform.localEulerAngles = new Vector3(0, 90, 0);
        pushed.transform.localScale = new Vector3(2, 2, 2);
        GameObject got = Pool.Get("Bullet", gun.transform, 5);
        Assert.Same(pushed, got);
        Assert.Same(gun.transform, got.transform.parent);
        Assert.Equal(Vector3.zero, got.transform.localPosition);
        Assert.Equal(Vector3.zero, got.transform.localEulerAngles);
        Assert.Equal(Vector3.one, got.transform.localScale);
        Assert.True(got.activeSelf);
        Assert.Equal(5, got.layer);
        // The layer is set on the child too.
        Assert.Equal(5, got.transform.GetChild(0).gameObject.layer);
        Assert.Empty(Pool.GetDic()["Bullet"]);
        // An emptied list and an unknown name both give null.
        Assert.Null(Pool.Get("Bullet", gun.transform, 5));
        Assert.Null(Pool.Get("Missile", gun.transform, 5));
    }

    [Fact]
    public void RecycleMakesAnObjectIdleAgainAndRemoveEmptiesItsList()
    {
        Pool.Remove("Shell");
        GameObject shell = new GameObject("Shell");
        shell.layer = 3;
        GameObject idleParent = new GameObject("Idle");

        // The shell was never pushed, so Recycle alone has to make its name's idle list.
        Pool.Recycle(shell, idleParent.transform);
        Assert.False(shell.activeSelf);
        Assert.Same(idleParent.transform, shell.transform.parent);
        // Layer -1 leaves the object's own layer 3 unchanged.
        Assert.Same(shell, Pool.Get("Shell", null, -1));
        Assert.Equal(3, shell.layer);

        Pool.Recycle(shell, idleParent.transform);
        Pool.Remove("Shell");
        Assert.Null(Pool.Get("Shell", null, -1));
    }
}
