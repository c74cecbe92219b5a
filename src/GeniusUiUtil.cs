/*
 * Builds sprite names by joining a prefix with a genius id ("tf_") or with a quality level
 * ("kuang_").
 */
using UnityEngine;
using IxdeZo.UI;
using IxdeZo.Data;

public class GeniusUIUtil
{
    public static string GetGeniusIconSprite(GeniusInfo genius) { return "tf_" + genius.Id; }
    public static string GetGeniusIconSprite(int id) { return "tf_" + id; }
    public static string GetGeniusFrameSprite(GeniusInfo genius) { return "kuang_" + genius.QualityLevel; }
}
