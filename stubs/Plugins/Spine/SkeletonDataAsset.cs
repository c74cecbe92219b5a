// Stand-in for the Spine runtime for Unity: the skeleton data, here only the animations' names, durations and event keys.
using System.Collections.Generic;
using System.Globalization;

namespace Spine.Unity
{
    public class SkeletonDataAsset
    {
        /// <summary>Length of an animation the data does not list.</summary>
        public const float DefaultDuration = 1f;

        readonly Dictionary<string, Animation> animations = new Dictionary<string, Animation>();

        /// <summary>Reads entries `name:duration[:event@time...]`, e.g. `open:1.5:reward@0.8`.</summary>
        internal SkeletonDataAsset(string[] entries)
        {
            if (entries == null)
                return;
            foreach (string entry in entries)
            {
                string[] parts = entry.Trim().Split(':');
                if (parts[0].Length == 0)
                    continue;
                Animation animation = new Animation { Name = parts[0], Duration = DefaultDuration };
                if (parts.Length > 1 && parts[1].Length > 0)
                    animation.Duration = float.Parse(parts[1], CultureInfo.InvariantCulture);
                for (int i = 2; i < parts.Length; i++)
                {
                    string[] ev = parts[i].Split('@');
                    animation.Events.Add(new EventTimeline { Name = ev[0], Time = ev.Length > 1 ? float.Parse(ev[1], CultureInfo.InvariantCulture) : 0f });
                }
                animations[animation.Name] = animation;
            }
        }

        internal Animation FindAnimation(string name)
        {
            Animation animation;
            if (!animations.TryGetValue(name, out animation))
                animation = new Animation { Name = name, Duration = DefaultDuration };
            return animation;
        }
    }
}
