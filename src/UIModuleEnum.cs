/// <summary>
/// Holds a single UI module, CommonUI, with value zero.
/// </summary>
public enum UIModuleEnum
{
CommonUI = 0
}
