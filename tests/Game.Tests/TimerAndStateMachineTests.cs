/*
 * Exercises the FenvaTix countdown component, the enum-keyed StateMachine from BoBShell.Utils, and
 * the attribute-driven StateMachine that a runner ticks on a MonoBehaviour. Tests that need the
 * engine loop run inside GamePlayer.InFreshGame after BootInProcess. They move time forward either
 * in seconds with Player.Program.Wait or one frame at a time with UnityEngine.Engine.Frame. The
 * plain state machine test needs neither and calls Update by hand.
 */
using System;
using System.Collections.Generic;
using com.alriro.lib.core;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class TimerAndStateMachineTests
    {
        [Fact]
        public void FenvaTixCallsBackAfterSecondsOrFramesAndDestroysItself()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                int calls = 0;
                FenvaTix seconds = new GameObject("tix").AddComponent<FenvaTix>();
                seconds.StartCount(() => calls++, 1f);
                // At 0.9 s the 1 s count has not run out, so the callback must not have fired; the
                // next 0.2 s wait crosses it.
                Player.Program.Wait(0.9f);
                Assert.Equal(0, calls);
                Player.Program.Wait(0.2f);
                Assert.Equal(1, calls);
                // Unity's overloaded == treats a destroyed component as null, so this checks that
                // the timer removed itself after firing.
                Assert.True(seconds == null);

                FenvaTix frames = new GameObject("tix2").AddComponent<FenvaTix>();
                // The int overload counts frames: after three frames calls is still 1, and the
                // fourth frame fires it, taking calls to 2.
                frames.StartCount(() => calls++, 3);
                for (int i = 0; i < 3; i++)
                    UnityEngine.Engine.Frame(Player.Program.FrameTime);
                Assert.Equal(1, calls);
                UnityEngine.Engine.Frame(Player.Program.FrameTime);
                Assert.Equal(2, calls);
                Assert.True(frames == null);
            });
        }

        enum Door
        {
            Closed,
            Open,
            Locked
        }

        [Fact]
        public void StateMachineMovesOnlyAlongItsTransitions()
        {
            var fsm = new BoBShell.Utils.StateMachine<Door>();
            List<string> log = new List<string>();
            fsm.OpenTransition(Door.Closed, Door.Open, () => log.Add("trans"));
            fsm.SetEnterEvent(Door.Open, () => log.Add("enter open"));
            fsm.SetLeaveEvent(Door.Closed, () => log.Add("leave closed"));
            fsm.SetUpdateEvent(Door.Open, () => log.Add("update open"));
            fsm.State = Door.Closed;
            // Closed has no opened transition to Locked, so the setter throws and the state stays
            // Closed.
            Assert.Throws<ArgumentException>(() => fsm.State = Door.Locked);
            Assert.Equal(Door.Closed, fsm.State);

            fsm.SetCheckEvent(Door.Open, () => true, 1f);
            // The expected log below fixes the order across these two Updates: leave Closed, enter
            // Open, the transition's action, then one update of Open.
            fsm.Update();
            fsm.Update();
            Assert.Equal(Door.Open, fsm.State);
            Assert.Equal(new[] { "leave closed", "enter open", "trans", "update open" }, log);
        }

        class Lamp : MonoBehaviour
        {
            public enum Mode
            {
                Off,
                On
            }

            public int updates;

            /// <summary>
            /// The runner finds this method through its FSM attribute and calls it each update
            /// while the machine is On.
            /// </summary>
            [FSM("On", FSMActionName.Update)]
            void OnUpdate()
            {
                updates++;
            }
        }

        [Fact]
        public void RunnerUpdatesMachinesWhileTheirComponentIsEnabled()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Lamp lamp = new GameObject("lamp").AddComponent<Lamp>();
                StateMachine<Lamp.Mode> fsm = StateMachine<Lamp.Mode>.Initialize(lamp, Lamp.Mode.On);
                Player.Program.Wait(0.1f);
                int seen = lamp.updates;
                // The 0.1 s wait spans several frames, so at least two updates are expected.
                Assert.True(seen >= 2);
                // Disabling the component stops the runner's calls but leaves the state at On;
                // enabling it again resumes them.
                lamp.enabled = false;
                Player.Program.Wait(0.1f);
                Assert.Equal(seen, lamp.updates);
                Assert.Equal(Lamp.Mode.On, fsm.State);
                lamp.enabled = true;
                Player.Program.Wait(0.1f);
                Assert.True(lamp.updates > seen);
            });
        }
    }
}
