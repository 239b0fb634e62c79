/*
 * Static helpers used across the game. They write text or bytes to .assetbundle files and read
 * text back, and build load URLs for each platform and storage location. They also split '#'- and
 * ','-delimited strings into typed lists, format durations, epoch times and time-since-login
 * labels, and convert between screen and world positions through Camera.main. The only shared
 * state is the url field and the two separator characters, so the calls can come in any order.
 * Successful writes and each built URL are reported through Debugger.Log and show only while its
 * switch is on.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 工具类
/// </summary>
public class MyTool
{
    public static void CreateFile(string path, string name, string info)
    {
        string filePath;
        // On the iPhone player the path is joined to the name with no separator, so there the path
        // must already end with one; elsewhere a double slash is inserted, e.g. path "Data" and
        // name "cfg" give "Data//cfg.assetbundle".
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            filePath = path + name + ".assetbundle";
        else
            filePath = path + "//" + name + ".assetbundle";
        // The directory must exist before File.Delete runs, because Delete throws for a missing
        // folder but not for a missing file.
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
        // Removing the old file makes each call overwrite earlier content instead of adding to it.
        File.Delete(filePath);

        StreamWriter sw;
        FileInfo t = new FileInfo(filePath);
        if (!t.Exists)
        {
            sw = t.CreateText();
        }
        else
        {
            sw = t.AppendText();
        }
        // WriteLine adds a line end, which LoadFile drops again because ReadLine strips it.
        sw.WriteLine(info);
        sw.Close();
        sw.Dispose();
        sw = null;
        t = null;
        filePath = null;
        Debugger.Log(string.Format("{0}写入成功", name), "#00FF00");
    }

    /// <summary>
    /// 读取文本文档
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static string LoadFile(string path)
    {
        // Lines are joined with no separator, so a file holding "a" and "b" on two lines comes
        // back as "ab". An empty file returns null rather than an empty string, because DATA
        // starts as null and the loop body never runs.
        StreamReader sr = File.OpenText(path);//读取
        string infoLine;
        string DATA = null;
        while ((infoLine = sr.ReadLine()) != null)
        {
            DATA += infoLine;
        }
        sr.Close();
        sr.Dispose();

        return DATA;
    }

    /// <summary>
    /// Writes the first length bytes of info as a binary file, using the same path rules as
    /// CreateFile.
    /// </summary>
    public static void CreateModelFile(string path, string name, byte[] info, int length)
    {
        string filePath;
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            filePath = path + name + ".assetbundle";
        else
            filePath = path + "//" + name + ".assetbundle";
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
        File.Delete(filePath);

        Stream sw;
        FileInfo t = new FileInfo(filePath);
        if (!t.Exists)
        {
            sw = t.Create();
        }
        else
        {
            return;
        }
        // length must not exceed info.Length; e.g. a 1024-byte buffer with length 600 writes only
        // the first 600 bytes.
        sw.Write(info, 0, length);
        sw.Close();
        sw.Dispose();
        sw = null;
        t = null;
        Debugger.Log(string.Format("{0}写入成功", name), "#00FF00");
    }

    /// <summary>
    /// Shared result of GetUrl; each call overwrites it, and a pathType other than 0, 1 or 2
    /// returns whatever the previous call left here.
    /// </summary>
    private static string url = "";

    public static string GetUrl(string name, int pathType, string suffix)
    {
        // pathType picks the source: 0 the remote download server, 1 the read-only StreamingAssets
        // location, 2 the writable persistent data folder.
        switch (pathType)
        {
            case 0://外包
                url = "http://www.downloads.example/" + name+ suffix;
                break;
            case 1://readOlny Path
                if (Application.platform == RuntimePlatform.Android)
                    url = Application.streamingAssetsPath + "/" + name + suffix;
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                    url = "file://" + Application.dataPath + "/Raw/" + name + suffix;
                else
                    url = "file://" + Application.streamingAssetsPath + "/" + name + suffix;
                break;
            case 2://ReadWirte Path
                url = Application.persistentDataPath;
                if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor)
                    url = "file://" + url + "/" + name + suffix;
                else
                    url = "file://" + url + "\\" + name + suffix;
                break;
        }
        Debugger.Log(url, "#ff00ff");

        return url;
    }

    /// <summary>
    /// Separates values within one group; the GetXmlChild methods split on this.
    /// </summary>
    private static char m_splitSymbol = '#';// 文档分割符 
    /// <summary>
    /// Separates groups; the Secondary methods split on this first and then split each group on
    /// '#'.
    /// </summary>
    private static char m_splitSecond = ',';// 二级分割

    /// <summary>
    /// 获取XML 二级分割符
    /// </summary>
    /// <param name="cont"></param>
    /// <returns></returns>
    public static List<int> GetXmlChild(string cont)
    {
        // Each '#'-separated piece is parsed as an int, e.g. "3#15#7" gives [3, 15, 7]. A string
        // with no '#' yields a one-element list. An empty string, or an empty piece as in "3##7",
        // makes int.Parse throw.
        string[] infoData = cont.Split(m_splitSymbol);
        if (infoData.Length == 0)
            infoData[0] = cont;
        List<int> m_resultValue = new List<int>();
        for (int i = 0; i < infoData.Length; i++)
        {
            m_resultValue.Add(int.Parse(infoData[i]));
        }
        infoData = null;
        return m_resultValue;
    }
    /// <summary>
    /// 获取XML 二级分割符
    /// </summary>
    /// <param name="cont"></param>
    /// <returns></returns>
    public static List<float> GetXmlChildToFloat(string cont)
    {
        // Works like GetXmlChild but uses float.Parse, which follows the current culture's decimal
        // separator.
        string[] infoData = cont.Split(m_splitSymbol);
        if (infoData.Length == 0)
            infoData[0] = cont;
        List<float> m_resultValue = new List<float>();
        for (int i = 0; i < infoData.Length; i++)
        {
            m_resultValue.Add(float.Parse(infoData[i]));
        }
        infoData = null;
        return m_resultValue;
    }
    /// <summary>
    /// 获取XML 二级分割符
    /// </summary>
    /// <param name="cont"></param>
    /// <returns></returns>
    public static List<string> GetXmlChildToString(string cont)
    {
        // Empty pieces are kept rather than rejected, e.g. "a##b" gives ["a", "", "b"].
        string[] infoData = cont.Split(m_splitSymbol);
        if (infoData.Length == 0)
            infoData[0] = cont;
        List<string> m_resultValue = new List<string>();
        for (int i = 0; i < infoData.Length; i++)
        {
            m_resultValue.Add(infoData[i]);
        }
        infoData = null;
        return m_resultValue;
    }
    /// <summary>
    /// 获取XML 三级分割符
    /// </summary>
    /// <param name="cont"></param>
    /// <returns></returns>
    public static List<List<int>> GetXmlSecondaryChild(string cont)
    {
        List<List<int>> m_resultValue = new List<List<int>>();
        // "1#2,3#4#5" gives [[1, 2], [3, 4, 5]]; a trailing comma yields an empty group, which
        // int.Parse rejects.
        string[] infoData = cont.Split(m_splitSecond);
        for (int j = 0; j < infoData.Length; j++)
        {
            m_resultValue.Add(GetXmlChild(infoData[j]));
        }
        infoData = null;
        return m_resultValue;
    }
    /// <summary>
    /// 获取XML 三级分割符
    /// </summary>
    /// <param name="cont"></param>
    /// <returns></returns>
    public static List<List<float>> GetXmlSecondaryChildToFloat(string cont)
    {
        List<List<float>> m_resultValue = new List<List<float>>();
        string[] infoData = cont.Split(m_splitSecond);
        for (int j = 0; j < infoData.Length; j++)
        {
            m_resultValue.Add(GetXmlChildToFloat(infoData[j]));
        }
        infoData = null;
        return m_resultValue;
    }
    /// <summary>
    /// 获取XML 三级分割符
    /// </summary>
    /// <param name="cont"></param>
    /// <returns></returns>
    public static List<List<string>> GetXmlSecondaryChildToString(string cont)
    {
        List<List<string>> m_resultValue = new List<List<string>>();
        string[] infoData = cont.Split(m_splitSecond);
        for (int j = 0; j < infoData.Length; j++)
        {
            m_resultValue.Add(GetXmlChildToString(infoData[j]));
        }
        infoData = null;
        return m_resultValue;
    }        

    /// <summary>
    /// 时间显示格式转换
    /// </summary>
    /// <param name="second"></param>
    /// <returns></returns>
    public static string TimeFormat(int second, int wei)
    {
        // TimeSpan splits second into days, hours, minutes and seconds. Days are folded back into
        // hours, so the hour field can exceed 23: 90061 seconds is 1 day 1 h 1 min 1 s and prints
        // 25:01:01 when wei is 3.
        TimeSpan s = new TimeSpan(0, 0, second);
        string outtime;
        string mss = s.Seconds < 10 ? "0" + s.Seconds : s.Seconds.ToString();
        string mmm = s.Minutes < 10 ? "0" + s.Minutes : s.Minutes.ToString();

        string hhh;
        if (s.Days > 0)
        {
            hhh = (s.Days * 24 + s.Hours).ToString();
        }
        else
            hhh = s.Hours < 10 ? "0" + s.Hours : s.Hours.ToString();

        // Any wei other than 3 drops the hours, so 3661 seconds prints 01:01.
        if (wei == 3)
            outtime = string.Format("{0}:{1}:{2}", hhh, mmm, mss);
        else
            outtime = string.Format("{0}:{1}", mmm, mss);
        return outtime;
    }

    /// <summary>
    ///  获取系统时间
    /// </summary>
    /// <param name="second"></param>
    /// <param name="wei">是否显示 秒</param>
    /// <returns></returns>
    public static string GetSystemTime(double second, int wei)
    {
        string outtime;
        // second is counted from the Unix epoch on an unspecified-kind DateTime, so no time-zone
        // conversion is applied; e.g. 3600 prints [01:00] when wei is 2.
        DateTime tempDate = new DateTime(1970, 1, 1);//开始时间
        tempDate = tempDate.AddSeconds(second);

        // wei 3 gives [HH:mm:ss] and wei 2 gives [HH:mm]; any other value gives the full
        // yyyyMMdd-HH:mm:ss stamp without brackets.
        if (wei == 3)
            outtime = string.Format("[{0}:{1}:{2}]", tempDate.Hour.ToString("00"), tempDate.Minute.ToString("00"), tempDate.Second.ToString("00"));
        else if(wei == 2)
        {
            outtime = string.Format("[{0}:{1}]", tempDate.Hour.ToString("00"), tempDate.Minute.ToString("00"));
        }
        else
            outtime = tempDate.ToString("yyyyMMdd-HH:mm:ss");
        return outtime;
    }
    /// <summary>
    /// 好久以前上线
    /// </summary>
    /// <param name="second"></param>
    /// <returns></returns>
    public static string GetLoginTime(int second)
    {
        string out_str = null;
        int count;
        // Buckets use 30-day months and 360-day years, and integer division truncates each count,
        // e.g. 7199 seconds gives 1 hour and 5000000 seconds gives 1 month.
        if (second >= 0 && second < 60)
            out_str = "刚刚上线";
        else if (second >= 60 && second < 3600)
        {
            count = second / 60;
            out_str = string.Format("{0}分钟之前", count);
        }
        else if (second >= 3600 && second < 86400)
        {
            count = second / 3600;
            out_str = string.Format("{0}小时之前", count);
        }
        else if (second >= 86400 && second < 2592000)
        {
            count = second / 86400;
            out_str = string.Format("{0}天之前", count);
        }
        else if (second >= 2592000 && second < 31104000)
        {
            count = second / 2592000;
            out_str = string.Format("{0}月之前", count);

        }
        else
        {
            // Negative input also lands here, where the division yields 0 or a negative count.
            count = second / 31104000;
            out_str = string.Format("{0}年之前", count);
        }



        return out_str;

    }

    /// <summary>
    /// Turns the screen point's x and y back into world space at the same camera depth as pos;
    /// point.z is ignored.
    /// </summary>
    public static Vector3 SetSceneToWorld(Vector3 point, Vector3 pos)
    {
        // Without a main camera both conversions log a warning and return Vector3.zero instead of
        // throwing.
        if (null == Camera.main)
        {
            Debug.LogWarning("Camera or UICamera.currentCamera  is null");
            return Vector3.zero;
        }
        Vector3 v = Camera.main.WorldToScreenPoint(pos);
        Vector3 m_world = Camera.main.ScreenToWorldPoint(new Vector3(point.x, point.y, v.z));

        return m_world;
    }

    public static Vector3 SetWorldToScene(Vector3 pos3d)
    {
        if (null == Camera.main)
        {
            Debug.LogWarning("Camera or UICamera.currentCamera  is null");
            return Vector3.zero;
        }
        // x and y are in pixels, and z is the distance in world units in front of the camera.
        Vector3 pos2d = Camera.main.WorldToScreenPoint(pos3d);
        return pos2d;
    }
    /// <summary>
    /// 获取枚举名字
    /// </summary>
    /// <param name="type">枚举变量类型</param>
    /// <param name="enumName">变量名</param>
    /// <returns></returns>
    public static string getEnumName(Type type, Enum enumName)
    {
        // Enum.GetName returns null when enumName matches no named member of type.
        return Enum.GetName(type, enumName);
    }
    
}
