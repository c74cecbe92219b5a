namespace IxdeZo.Data
{
    /// <summary>
    /// A guild task: a task counted like the others, whose reward goes to the guild.
    /// </summary>
    public class GuildTaskInfo : BaseTaskInfo
    {
        public int Level;

        public override string TaskSource
        {
            get { return "军团任务"; }
        }

        public GuildTaskInfo GetCopy()
        {
            return (GuildTaskInfo)this.MemberwiseClone();
        }
    }
}
