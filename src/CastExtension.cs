/*
 * Adds extension methods that turn a double into an int or a float by a plain cast, so the int
 * version truncates toward zero.
 */
using UnityEngine;

/// <summary>
/// 类型转换扩展类
/// </summary>
public static class CastExtension
{
    public static int ToInt (this double value)
    {
        return (int)value;
    }

    public static float ToFloat(this double value){
		return (float)value;
		}
}
