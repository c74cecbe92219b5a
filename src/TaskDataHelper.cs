/// <summary>
/// Short text of a task's count: 12000 shows as 1.2万, 300000000 as 3亿.
/// </summary>
public static class TaskDataHelper
{
    public static string TaskValueStringHelper(int value)
    {
        if (value >= 100000000)
        {
            return ((value / 10000000) / 10f).ToString("0.#") + "亿";
        }
        if (value >= 10000)
        {
            return ((value / 1000) / 10f).ToString("0.#") + "万";
        }
        return value.ToString();
    }
}
