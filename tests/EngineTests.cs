using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

public class EngineTests
{
    public EngineTests()
    {
        Engine.Reset();
    }

    class Waiter : MonoBehaviour
    {
        public float resumedAt = -1f;

        public IEnumerator Wait()
        {
            yield return new WaitForSeconds(0.5f);
            resumedAt = Time.time;
        }
    }

    [Fact]
    public void DestroyedObjectEqualsNullAtTheEndOfTheFrame()
    {
        GameObject go = new GameObject("a");
        Object.Destroy(go);
        Assert.True(go != null);
        Engine.Step(0.1f);
        Assert.True(go == null);
        Assert.False(go);

        GameObject now = new GameObject("b");
        Transform t = now.transform;
        Object.DestroyImmediate(now);
        Assert.True(t == null);
    }

    [Fact]
    public void WaitForSecondsResumesOnFrameTime()
    {
        Waiter w = new GameObject("w").AddComponent<Waiter>();
        w.StartCoroutine(w.Wait());
        for (int i = 0; i < 4; i++)
        {
            Engine.Step(0.1f);
        }
        Assert.Equal(-1f, w.resumedAt);
        Engine.Step(0.1f);
        Assert.Equal(0.5f, w.resumedAt, 3);
    }

    [Fact]
    public void SettingParentKeepsTheWorldPose()
    {
        GameObject parent = new GameObject("p");
        parent.transform.position = new Vector3(10f, 0f, 0f);
        parent.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
        parent.transform.localScale = new Vector3(2f, 2f, 2f);
        GameObject child = new GameObject("c");
        child.transform.position = new Vector3(10f, 0f, 4f);

        child.transform.parent = parent.transform;

        Assert.Equal(new Vector3(10f, 0f, 4f), child.transform.position);
        Assert.Equal(new Vector3(-2f, 0f, 0f), child.transform.localPosition);
        Assert.Equal(270f, child.transform.localEulerAngles.y, 3);
    }

    [Fact]
    public void Md5OfAFile()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "abc");
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MD5Utils.GetMD5HashFromFile(path));
        File.Delete(path);
        Assert.Throws<System.Exception>(() => MD5Utils.GetMD5HashFromFile(path));
    }
}
