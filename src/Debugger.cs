/*
 * Wraps Unity's console logging behind one static switch. Log can wrap the message in rich-text
 * color and bold tags, and each public call forwards to a private overload that writes to
 * UnityEngine.Debug only while enableLog is true.
 */
using System;
using UnityEngine;

/// <summary>
/// 业务级别的Debug.cs
/// </summary>
public class Debugger
{
    /// <summary>
    /// Defaults to false, so nothing reaches the console until a caller sets it.
    /// </summary>
    public static bool enableLog = false;               //是否开启堆栈跟踪模式
    static string m_content = "";                     //当前日志内容
    /// <summary>
    /// Debug.Log重写提取日志信息，加上log信息的颜色等
    /// </summary>
    /// <param name="message"></param>
    public static void Log(object message,string color)
    {
        //特殊情况
        if (null == color)
            m_content = message.ToString();
        else
            m_content = "<color=" + color + "><b>" + message + "</b></color>";

        // The formatted text is built even when logging is off; only the forward to the console is
        // skipped.
        LogDebug(m_content, null);
    }

    public static void LogError(object message)
    {
        LogError(message, null);
    }

    public static void LogWarning(object message)
    {
        LogWarning(message, null);
    }

    private static void LogDebug(object message, UnityEngine.Object context)
    {
        if (enableLog)
        {
            UnityEngine.Debug.Log(message, context);
        }
    }

    private static void LogError(object message, UnityEngine.Object context)
    {
        if (enableLog)
        {
            UnityEngine.Debug.LogError(message, context);
        }
    }

    private static void LogWarning(object message, UnityEngine.Object context)
    {
        if (enableLog)
        {
            UnityEngine.Debug.LogWarning(message, context);
        }
    }
   



}
