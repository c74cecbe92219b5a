using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// The question of an adventure event kept for later, saved with the event.
    /// </summary>
    [Serializable]
    public class AdvQuestionInfo
    {
    }
}
