using IxdeZo.Data;

/// <summary>
/// The names of the attributes as the UI shows them (from the localization table).
/// </summary>
public class AttributeUIUtil
{
    public static string GetFLAttriString(FLAttri attri)
    {
        return Localization.Get(attri.ToString());
    }

    public static string GetSLAttriString(SLAttri attri)
    {
        return Localization.Get(attri.ToString());
    }
}
