/*
 * Keeps inactive GameObjects in lists keyed by name so they can be reused instead of instantiated
 * again. Push clones and stores an object; Get takes the first stored object for a name, resets
 * and activates it; Recycle hides an object and puts it back. The dictionary is static and shared
 * by all callers.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 对象池
/// </summary>
public class Pool
{
    /// <summary>
    /// Holds only idle objects; one handed out by Get sits in no list until Recycle adds it back.
    /// </summary>
    private static Dictionary<string, List<GameObject>> m_unUsedResourcePool = new Dictionary<string, List<GameObject>>();
    private static GameObject m_obj;
    /// <summary>
    /// 推入游戏物体
    /// </summary>
    /// <param name="obj">物体</param>
    /// <param name="parent">父容器</param>
    /// <returns></returns>
    public static GameObject Push(Object obj, Transform parent)
    {
        m_obj = null;
        m_obj = Object.Instantiate(obj, Vector3.zero, Quaternion.identity) as GameObject;
        // Instantiate appends "(Clone)" to the name, so restoring the source's name lets Get find
        // the object under that name.
        m_obj.name = obj.name;
        m_obj.SetActive(false);
        m_obj.transform.parent = parent;
        m_obj.transform.localScale = Vector3.one;
        AddInPool(m_obj);
        return m_obj;
    }
    /// <summary>
    /// 取游戏物体
    /// </summary>
    /// <param name="obj">物体</param>
    /// <param name="parent">父容器</param>
    /// <returns></returns>
    public static GameObject Get(string obj, Transform parent, int layer)
    {
        GameObject target = null;
        if (m_unUsedResourcePool.ContainsKey(obj))
        {
            // Objects come from the front of the list, so the earliest stored is reused first.
            List<GameObject> objs = m_unUsedResourcePool[obj];
            if (objs != null && objs.Count > 0)
            {
                //寻找多余的对像 优先复用
                target = objs[0];
                target.transform.parent = parent;
                target.transform.localScale = Vector3.one;
                target.transform.localEulerAngles = Vector3.zero;
                target.transform.localPosition = Vector3.zero;
                target.SetActive(true);
                if (layer != -1)
                    SetLayer(target, layer);
                objs.RemoveAt(0);

                return target;
            }
        }
        return null;
    }
    /// <summary>
    /// 清除列表
    /// </summary>
    /// <param name="obj">列表索引</param>
    public static void Remove(string obj)
    {
        if (m_unUsedResourcePool.ContainsKey(obj))
        {
            List<GameObject> objs = m_unUsedResourcePool[obj];
            if (objs != null && objs.Count > 0)
            {
                // Clear only drops the references; the objects are not destroyed and stay in the
                // scene.
                objs.Clear();
            }
        }
    }
    /// <summary>
    /// 回收
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="parent"></param>
    public static void Recycle(GameObject obj, Transform parent)
    {
        if (null != obj)
        {
            obj.SetActive(false);
            obj.transform.parent = parent;
            // No duplicate check is made, so recycling the same object twice stores it twice.
            AddInPool(obj);
        }
    }
    /// <summary>
    /// 获取缓存池
    /// </summary>
    /// <returns></returns>
    public static Dictionary<string, List<GameObject>> GetDic()
    {
        return m_unUsedResourcePool;
    }
    /// <summary>
    /// 存包
    /// </summary>
    /// <param name="obj"></param>
    public static void AddInPool(GameObject obj)
    {
        if (m_unUsedResourcePool.ContainsKey(obj.name))
        {
            m_unUsedResourcePool[obj.name].Add(obj);
        }
        else
        {
            List<GameObject> pools = new List<GameObject>();
            pools.Add(obj);
            m_unUsedResourcePool.Add(obj.name, pools);
        }
    }
    /// <summary>
    /// 设置layer
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="layer"></param>
    public static void SetLayer(GameObject obj, int layer)
    {
        Transform t = obj.transform;
        // Sets every descendant before the object itself, so the whole hierarchy ends on one
        // layer.
        for (int i = 0, imax = t.childCount; i < imax; i++)
        {
            Transform child = t.GetChild(i);

            SetLayer(child.gameObject, layer);
        }

        t.gameObject.layer = layer;
    }

}
