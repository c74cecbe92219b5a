using System.Collections.Generic;
using IxdeZo.Data;
using MMCommon;

namespace FensaVel.Guider
{
    /// <summary>
    /// A guide: its steps run one after another, each ending when the player clicks its button;
    /// after the last step the guider is finished and OnEnd is raised.
    /// </summary>
    public class BaseGuider
    {
        public int GuiderId;
        public int Priority;
        public GuiderTag Tag;
        public GuiderType GType;

        public bool IsFinished { get; set; }

        public List<StepInfo> StepList { get; private set; }

        /// <summary>The step running now; null when the guider is not running.</summary>
        public StepInfo CurrentStep { get; private set; }

        public GuiderEndDelegate OnEnd;

        public BaseGuider()
        {
            StepList = new List<StepInfo>();
        }

        /// <summary>Builds the steps, in their order within the guider.</summary>
        protected void ResolveStepData(List<StepData> stepDatas)
        {
            StepList.Clear();
            foreach (StepData data in stepDatas)
            {
                StepInfo step = new StepInfo(data);
                step.BelongedGuider = this;
                StepList.Add(step);
            }
            StepList.Sort((a, b) => a.StepIdInGuider.CompareTo(b.StepIdInGuider));
        }

        public void Start()
        {
            if (StepList.Count == 0)
            {
                Finish();
                return;
            }
            RunStep(StepList[0]);
        }

        void RunStep(StepInfo step)
        {
            CurrentStep = step;
            step.Start(OnStepEnd);
        }

        void OnStepEnd(StepInfo step)
        {
            int index = StepList.IndexOf(step);
            if (index + 1 < StepList.Count)
            {
                RunStep(StepList[index + 1]);
            }
            else
            {
                Finish();
            }
        }

        void Finish()
        {
            CurrentStep = null;
            IsFinished = true;
            if (OnEnd != null)
            {
                OnEnd(this);
            }
        }
    }
}
