// Stand-in for the Spine runtime: AnimationState, tracks that play named animations over time and raise Complete and Event.
using System.Collections.Generic;
using Spine.Unity;

namespace Spine
{
    public class AnimationState
    {
        public delegate void CompleteDelegate(AnimationState state, int trackIndex, int loopCount);

        public delegate void EventDelegate(AnimationState state, int trackIndex, Event e);

        public event CompleteDelegate Complete;
        public event EventDelegate Event;

        readonly SkeletonDataAsset data;
        readonly List<TrackEntry> tracks = new List<TrackEntry>();

        internal AnimationState(SkeletonDataAsset data)
        {
            this.data = data;
        }

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            while (tracks.Count <= trackIndex)
                tracks.Add(null);
            // A name the data does not list plays here as a blank animation of DefaultDuration
            // with no events. The Spine runtime instead throws an ArgumentException for an
            // animation missing from the skeleton data.
            TrackEntry entry = new TrackEntry(data.FindAnimation(animationName), loop);
            tracks[trackIndex] = entry;
            return entry;
        }

        public TrackEntry GetCurrent(int trackIndex)
        {
            return trackIndex < tracks.Count ? tracks[trackIndex] : null;
        }

        internal void ClearTracks()
        {
            tracks.Clear();
        }

        /// <summary>Advances every track; an event whose time is passed is raised, and Complete each
        /// time an animation reaches its end (once for a non-looping one, every loop for a looping one).</summary>
        internal void Update(float delta)
        {
            for (int i = 0; i < tracks.Count; i++)
            {
                TrackEntry entry = tracks[i];
                if (entry == null || entry.completedOnce && !entry.Loop)
                    continue;
                float last = entry.Time;
                entry.Time += delta;
                float duration = entry.Animation.Duration;
                if (duration <= 0f)
                {
                    entry.completedOnce = true;
                    RaiseComplete(i, entry, 1);
                    continue;
                }
                // Walk the loops passed in this step, raising events and completions in order.
                while (last < entry.Time && tracks.Count > i && tracks[i] == entry)
                {
                    int loop = (int)(last / duration);
                    float loopStart = loop * duration;
                    float loopEnd = loopStart + duration;
                    float to = System.Math.Min(entry.Time, loopEnd);
                    foreach (EventTimeline e in entry.Animation.Events)
                        if (e.Time + loopStart >= last && e.Time + loopStart < to)
                            RaiseEvent(i, new Event(e.Name, e.Time));
                    if (to < loopEnd)
                        break;
                    entry.completedOnce = true;
                    RaiseComplete(i, entry, loop + 1);
                    if (!entry.Loop)
                    {
                        entry.Time = duration;
                        break;
                    }
                    last = loopEnd;
                }
            }
        }

        void RaiseComplete(int trackIndex, TrackEntry entry, int loopCount)
        {
            if (Complete != null)
                Complete(this, trackIndex, loopCount);
        }

        void RaiseEvent(int trackIndex, Event e)
        {
            if (Event != null)
                Event(this, trackIndex, e);
        }
    }

    public class TrackEntry
    {
        internal readonly Animation Animation;
        internal readonly bool Loop;
        internal float Time;
        internal bool completedOnce;

        internal TrackEntry(Animation animation, bool loop)
        {
            Animation = animation;
            Loop = loop;
        }

        public override string ToString()
        {
            return Animation.Name;
        }
    }

    public class Event
    {
        internal readonly string Name;
        internal readonly float Time;

        internal Event(string name, float time)
        {
            Name = name;
            Time = time;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    internal class Animation
    {
        internal string Name;
        internal float Duration;
        internal readonly List<EventTimeline> Events = new List<EventTimeline>();
    }

    internal struct EventTimeline
    {
        internal string Name;
        internal float Time;
    }

    /// <summary>The skeleton's pose; drawing is blank here, so it holds nothing the files read.</summary>
    public class Skeleton
    {
    }
}
