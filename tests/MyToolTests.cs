/*
 * Exercises the helper calls: writing and reading bundle files in a temporary folder, building
 * load addresses per platform, and splitting hash and comma lists into numbers or strings. It also
 * checks formatting of durations and Unix times, and conversion between screen and world points
 * through Camera.main. Application.platform and Camera.main are static, so the tests that change
 * them put them back in finally blocks. The file test sets the platform itself instead of relying
 * on test order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class MyToolTests
{
    [Fact]
    public void CreateFileReplacesTheOldFileAndLoadFileJoinsItsLines()
    {
        Application.platform = RuntimePlatform.LinuxPlayer;
        // The GUID folder sits two levels deep and does not exist yet, so CreateFile has to create
        // the directory. The last step removes the GUID parent.
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "bundles");
        string file = Path.Combine(folder, "table.assetbundle");

        // The longer first text shows that the second write replaces the file instead of leaving a
        // tail of old text.
        MyTool.CreateFile(folder, "table", "old text that is longer");
        MyTool.CreateFile(folder, "table", "line one\nline two");
        // Each written line ends with a newline, and LoadFile joins the lines with nothing between
        // them.
        Assert.Equal("line one\nline two\n", File.ReadAllText(file));
        Assert.Equal("line oneline two", MyTool.LoadFile(file));

        // The last argument is a byte count, so only the first 3 of the 4 bytes are written.
        MyTool.CreateModelFile(folder, "table", new byte[] { 1, 2, 3, 4 }, 3);
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(file));
        Directory.Delete(Path.GetDirectoryName(folder), true);
    }

    [Fact]
    public void GetUrlGivesEachPathTypePerPlatform()
    {
        string data = Application.dataPath;
        string persistent = Application.persistentDataPath;
        try
        {
            Application.platform = RuntimePlatform.Android;
            Assert.Equal("http://www.downloads.example/a.ab", MyTool.GetUrl("a", 0, ".ab"));
            Assert.Equal(data + "/StreamingAssets/a.ab", MyTool.GetUrl("a", 1, ".ab"));
            Assert.Equal("file://" + persistent + "\\a.ab", MyTool.GetUrl("a", 2, ".ab"));

            Application.platform = RuntimePlatform.IPhonePlayer;
            // The iPhone player reads streaming assets from Raw under the data path.
            Assert.Equal("file://" + data + "/Raw/a.ab", MyTool.GetUrl("a", 1, ".ab"));
            Assert.Equal("file://" + persistent + "/a.ab", MyTool.GetUrl("a", 2, ".ab"));

            Application.platform = RuntimePlatform.OSXEditor;
            Assert.Equal("file://" + data + "/StreamingAssets/a.ab", MyTool.GetUrl("a", 1, ".ab"));
            Assert.Equal("file://" + persistent + "/a.ab", MyTool.GetUrl("a", 2, ".ab"));
        }
        finally
        {
            Application.platform = RuntimePlatform.LinuxPlayer;
        }
    }

    [Fact]
    public void FieldListsSplitOnHashesThenCommas()
    {
        Assert.Equal(new List<int> { 3, 5, 8 }, MyTool.GetXmlChild("3#5#8"));
        Assert.Equal(new List<float> { 1.5f, 2f }, MyTool.GetXmlChildToFloat("1.5#2"));
        Assert.Equal(new List<string> { "a", "b" }, MyTool.GetXmlChildToString("a#b"));

        List<List<int>> ints = MyTool.GetXmlSecondaryChild("1#2,3#4");
        Assert.Equal(new List<int> { 1, 2 }, ints[0]);
        Assert.Equal(new List<int> { 3, 4 }, ints[1]);
        Assert.Equal(new List<float> { 0.5f }, MyTool.GetXmlSecondaryChildToFloat("1#2,0.5")[1]);
        Assert.Equal(new List<string> { "c", "d" }, MyTool.GetXmlSecondaryChildToString("a#b,c#d")[1]);

        // An empty item between two hashes, or a word where a number is expected, raises
        // FormatException instead of being skipped.
        Assert.Throws<FormatException>(() => MyTool.GetXmlChild("3##5"));
        Assert.Throws<FormatException>(() => MyTool.GetXmlSecondaryChildToFloat("1#x,2"));
    }

    [Fact]
    public void TimeFormatShowsHoursOnlyForWeiThree()
    {
        // 3725 seconds is 1 h 2 min 5 s, and 90000 seconds shows 25 hours, not wrapped at a day.
        // Wei 2 keeps only minutes and seconds.
        Assert.Equal("01:02:05", MyTool.TimeFormat(3725, 3));
        Assert.Equal("25:00:00", MyTool.TimeFormat(90000, 3));
        Assert.Equal("02:05", MyTool.TimeFormat(3725, 2));
    }

    [Fact]
    public void GetSystemTimeReadsUnixSeconds()
    {
        // 2021-01-02 03:04:05 UTC
        Assert.Equal("[03:04:05]", MyTool.GetSystemTime(1609556645, 3));
        // The expected clock is the UTC reading above. Wei 2 drops the seconds and wei 1 puts the
        // date in front.
        Assert.Equal("[03:04]", MyTool.GetSystemTime(1609556645, 2));
        Assert.Equal("20210102-03:04:05", MyTool.GetSystemTime(1609556645, 1));
    }

    [Fact]
    public void GetLoginTimeNamesTheLargestWholeUnit()
    {
        Assert.Equal("刚刚上线", MyTool.GetLoginTime(59));
        Assert.Equal("1分钟之前", MyTool.GetLoginTime(60));
        Assert.Equal("1小时之前", MyTool.GetLoginTime(3600));
        Assert.Equal("1天之前", MyTool.GetLoginTime(86400));
        // A month here is 30 days, and a year is 360 days, twelve such months.
        Assert.Equal("1月之前", MyTool.GetLoginTime(2592000));
        Assert.Equal("1年之前", MyTool.GetLoginTime(31104000));
    }

    [Fact]
    public void ScreenAndWorldPointsGoThroughTheMainCamera()
    {
        // A 90 degree view over 200 by 100 pixels puts 50 pixels per unit at distance one.
        Camera.main = new Camera(new Vector3(0, 0, -10), 90, 200, 100);
        try
        {
            // (2,1,0) lies 10 ahead of the camera, so x = 100 + 2*50/10 = 110 and y = 50 + 1*50/10
            // = 55.
            Vector3 screen = MyTool.SetWorldToScene(new Vector3(2, 1, 0));
            Assert.Equal(110, screen.x, 3);
            Assert.Equal(55, screen.y, 3);
            Assert.Equal(10, screen.z, 3);

            // The expected point matches placing the screen point at the depth of the second
            // argument. (7,7,10) is 20 ahead, so x 150, 50 pixels right of centre, gives 50*20/50
            // = 20, y 0 gives -20, and z is -10+20 = 10.
            Vector3 world = MyTool.SetSceneToWorld(new Vector3(150, 0, 0), new Vector3(7, 7, 10));
            Assert.Equal(20, world.x, 3);
            Assert.Equal(-20, world.y, 3);
            Assert.Equal(10, world.z, 3);
        }
        finally
        {
            Camera.main = null;
        }
        StringWriter error = new StringWriter();
        TextWriter oldError = Console.Error;
        Console.SetError(error);
        try
        {
            // With no main camera, both calls return zero and write a message to standard error.
            Assert.Equal(Vector3.zero, MyTool.SetWorldToScene(new Vector3(2, 1, 0)));
            Assert.Equal(Vector3.zero, MyTool.SetSceneToWorld(new Vector3(2, 1, 0), Vector3.one));
        }
        finally
        {
            Console.SetError(oldError);
        }
        Assert.Contains("is null", error.ToString());
    }

    [Fact]
    public void GetEnumNameGivesTheMemberName()
    {
        Assert.Equal("Android", MyTool.getEnumName(typeof(RuntimePlatform), RuntimePlatform.Android));
    }
}
