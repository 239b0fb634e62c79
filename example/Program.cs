/*
 * Writes a two-record item table to the persistent data folder and reads it back. It then loads
 * the table so that each record raises an "item" event, which a handler prints. After that it runs
 * one prefab through the object pool and prints sample time strings. The handler has to be added
 * before Load, because raising a name that has no handler does nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

/// <summary>
/// 游戏启动时调用各工具的例子
/// </summary>
public class Program
{
    /// <summary>
    /// 物品表：每条记录触发一次 "item" 事件
    /// </summary>
    class ItemTable : XMLReader
    {
        /// <summary>
        /// Load calls this once for each RECORD element, so every record needs id, cost and drop
        /// children.
        /// </summary>
        public override void ParseNode(XmlNode node)
        {
            // The raised values arrive as id text, cost as a List<int> and drop as a
            // List<List<int>>, and the handler casts args[1] and args[2] in that order.
            NotifyManager.RaiseEventHandle("item", node["id"].InnerText,
                MyTool.GetXmlChild(node["cost"].InnerText), MyTool.GetXmlSecondaryChild(node["drop"].InnerText));
        }
    }

    static void Main()
    {
        Debugger.enableLog = true;

        // Record 1 prints cost 3+5+8 and drop 1#2 3#4, and record 2 prints cost 10+20 and drop
        // 7#1.
        string table = "<RECORDS><RECORD><id>1</id><cost>3#5#8</cost><drop>1#2,3#4</drop></RECORD>"
            + "<RECORD><id>2</id><cost>10#20</cost><drop>7#1</drop></RECORD></RECORDS>";
        MyTool.CreateFile(Application.persistentDataPath, "items", table);
        // CreateFile adds the .assetbundle extension, so this path is the file just written. The
        // table has no line breaks, so the text read back equals it.
        string xml = MyTool.LoadFile(Path.Combine(Application.persistentDataPath, "items.assetbundle"));
        Console.WriteLine("read back: " + xml);

        NotifyManager.AddEventHandle("item", delegate (object[] args)
        {
            List<List<int>> drop = (List<List<int>>)args[2];
            Console.WriteLine("item {0}: cost {1}, drop {2}", args[0], string.Join("+", (List<int>)args[1]),
                string.Join(" ", drop.ConvertAll(d => string.Join("#", d))));
        });
        new ItemTable().Load(xml);

        GameObject prefab = new GameObject("Bullet");
        new GameObject("Trail").transform.parent = prefab.transform;
        GameObject poolRoot = new GameObject("PoolRoot");
        // Push keeps an inactive copy under poolRoot with the prefab's name and its Trail child,
        // which GetChild(0) reads below.
        GameObject pushed = Pool.Push(prefab, poolRoot.transform);
        Console.WriteLine("pushed {0}: active {1}, children {2}, idle {3}", pushed.name, pushed.activeSelf,
            pushed.transform.childCount, Pool.GetDic()["Bullet"].Count);
        // Takes the idle copy back out, active, with layer 5 on it and its child, which leaves the
        // idle count at zero.
        GameObject bullet = Pool.Get("Bullet", null, 5);
        Console.WriteLine("got {0}: active {1}, layer {2}, idle {3}", bullet.name, bullet.activeSelf,
            bullet.transform.GetChild(0).gameObject.layer, Pool.GetDic()["Bullet"].Count);
        Pool.Recycle(bullet, poolRoot.transform);
        Console.WriteLine("recycled {0}: active {1}, idle {2}", bullet.name, bullet.activeSelf, Pool.GetDic()["Bullet"].Count);

        foreach (int second in new int[] { 45, 3725, 90000 })
            Console.WriteLine("TimeFormat({0}): {1} / {2}", second, MyTool.TimeFormat(second, 3), MyTool.TimeFormat(second, 2));
        foreach (int second in new int[] { 30, 300, 7200, 172800, 5184000, 40000000 })
            Console.WriteLine("GetLoginTime({0}): {1}", second, MyTool.GetLoginTime(second));
    }
}
