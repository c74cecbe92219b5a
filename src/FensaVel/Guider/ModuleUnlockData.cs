using IxdeZo.Data;

namespace FensaVel.Guider
{
    /// <summary>
    /// One row of Data/ModuleUnlockData: the stage whose clearing unlocks a module.
    /// </summary>
    public class ModuleUnlockData
    {
        public ModuleEnum Module;
        public int UnlockStage;
    }
}
