using System.Collections.Generic;

/// <summary>
/// 消息管理器
/// </summary>
public class NotifyManager
{
    /// <summary>
    /// Maps an event name to one multicast delegate, so every handler added under a name runs in
    /// the order it was added.
    /// </summary>
    private static Dictionary<string, standardDelegate> m_strEventMap = new Dictionary<string, standardDelegate>();
    private static standardDelegate m_fun;
    public delegate void standardDelegate(params object[] args);

    /// <summary>
    /// 添加 方法处理
    /// </summary>
    /// <param name="name"></param>
    /// <param name="d"></param>
    public static void AddEventHandle(string name, standardDelegate d)
    {
        if (IsContain(name))
        {
            // Combine returns a new delegate, so it must be stored back; a handler added twice
            // runs twice.
            m_strEventMap[name] = (standardDelegate)standardDelegate.Combine(m_strEventMap[name], d);
        }
        else
        {
            m_strEventMap[name] = d;
        }
    }

    /// <summary>
    /// 移除 方法处理
    /// </summary>
    /// <param name="name"></param>
    /// <param name="d"></param>
    public static void RemoveEventHandle(string name, standardDelegate d)
    {
        if (IsContain(name))
        {
            // When Remove takes out the last handler it leaves a null entry, and only a later call
            // finds it null and drops the key.
            if (m_strEventMap[name] != null)
                m_strEventMap[name] = (standardDelegate)standardDelegate.Remove(m_strEventMap[name], d);
            else
                m_strEventMap.Remove(name);
        }
    }

    /// <summary>
    /// 移除  所有该  方法处理
    /// </summary>
    /// <param name="name"></param>
    public static void RemoveAllEventHandle(string name)
    {
        if (IsContain(name))
        {
            m_strEventMap.Remove(name);
        }
    }

    /// <summary>
    /// 触发方法
    /// </summary>
    /// <param name="name"></param>
    /// <param name="e"></param>
    public static void RaiseEventHandle(string name, params object[] e)
    {
        // Reset first so a name with no entry leaves no earlier handler to be invoked.
        m_fun = null;
        m_strEventMap.TryGetValue(name, out m_fun);
        // A null entry left by removing the last handler is skipped here, so raising it does
        // nothing.
        if (m_fun != null)
            m_fun(e);
    }

    /// <summary>
    /// 清空 方法处理
    /// </summary>
    public static void ClearEventHandle()
    {
        if (m_strEventMap != null && m_strEventMap.Count > 0)
        {
            m_strEventMap.Clear();
        }
    }

    /// <summary>
    /// 判断是否已包含
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static bool IsContain(string name)
    {
        if (m_strEventMap.ContainsKey(name))
            return true;
        else
            return false;
    }

}
