/*
 * Extends the pathfinding mover with two modes driven by a state machine: following a Transform
 * until within a given distance, and walking to a fixed point marked by a hidden flag object.
 * Callers start moves with Move2Target or Move2Position. Each frame, the active state's update
 * compares squared distances, clears canMove on arrival and runs the caller's callback. Position
 * moves start after a 0.15 second delay, which Move2Target cancels and PauseMove suppresses.
 * Target moves resume pursuit when the target drifts out of range, unless autoStop was set.
 */
using com.alriro.lib.core;
using IxdeZo.Map;
using UnityEngine;
using System;
using Pathfinding;

namespace IxdeZo.Map
{
    public class MoveCpt : AIPath
    {
        public enum MoveState
        {
            Null,
            Position,
            Target,
            Stop,
        }

        private Action _arrivalTargetAction;
        private bool _autoStop;
        private float _distance;
        bool _ignoreY = true;
        private Transform _flag;
        private StateMachine<MoveState> _fsm;
        private Action _targetReachedAction;
        public Action LeaveTargetEvent;
        bool pauseMove = false;
        /// <summary>
        /// Creates the hidden flag once per component; it serves as the target for position moves.
        /// Movement stays off until a move call enables it.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            _fsm = StateMachine<MoveState>.Initialize(this, MoveState.Null);

            if (_flag == null)
            {
                GameObject flagGoBj = new GameObject("flag");
                flagGoBj.hideFlags = HideFlags.HideInHierarchy;
                _flag = flagGoBj.transform;
            }
            canMove = false;
        }


        public void Move2Target(Transform trans, float distance, Action arrivalTarget = null, bool ignoreY = true,
            bool autoStop = false)
        {
            // Cancels a pending delayed position move so it cannot override this target move.
            CancelInvoke("LateMove");
            target = trans;
            canMove = true;
            pauseMove = false;
            _ignoreY = ignoreY;
            _distance = distance;
            _arrivalTargetAction = arrivalTarget;
            _autoStop = autoStop;
            _fsm.ChangeState(MoveState.Target);
        }

        public void StopMove()
        {
            canMove = false;
            _targetReachedAction = null;
            _arrivalTargetAction = null;
            _targetReachedAction = null;
            target = null;
            _fsm.ChangeState(MoveState.Stop);
        }

        public void PauseMove()
        {
            pauseMove = true;
            canMove = false;
            _fsm.ChangeState(MoveState.Stop);
        }

        /// <summary>
        /// Resumes in Position state, so arrival is then judged against the 0.5 radius rather than
        /// the target distance.
        /// </summary>
        public void ResumeMove()
        {
            pauseMove = false;
            canMove = true;
            _fsm.ChangeState(MoveState.Position);
        }

        /// <summary>
        /// The callback runs once the mover is within 0.5 units of the point on the XZ plane.
        /// </summary>
        public void Move2Position(Vector3 position, Action arrivalTarget = null)
        {
            _flag.position = position;
            target = _flag;
            _targetReachedAction = arrivalTarget;
            pauseMove = false;
            Invoke("LateMove",0.15f);//延迟0.15秒，给其他脚本修改的机会
        }

        void LateMove()
        {
            // A PauseMove call during the delay blocks the pending start.
            if (pauseMove)
            {
                return;
            }
            canMove = true;
            _fsm.ChangeState(MoveState.Position);
        }

        #region TargetState

        [FSM("Target", FSMActionName.Update)]
        private void TargetUpdate()
        {
            if (canMove)
            {
                if(target == null)
                    return;
                var distance = _ignoreY ? XZSqrMagnitude(this.transform.position, target.position) : Vector3.SqrMagnitude(transform.position-target.position);
                // Squared values avoid a square root. With _distance 2, arrival means a squared
                // distance of 4 or less.
                if (distance <= _distance*_distance)
                {
                    RotateTowards(targetDirection);
                    canMove = false;
                    if (_arrivalTargetAction != null)
                        _arrivalTargetAction();
                }
            }
            else
            {
                // When stopped near the target without autoStop, a target that moves beyond range
                // fires LeaveTargetEvent and restarts the chase. Reaching it again fires the
                // arrival callback again.
                if (_autoStop == false)
                {
                    if (target == null)
                        return;
                    var distance = _ignoreY ? XZSqrMagnitude(this.transform.position, target.position) : Vector3.SqrMagnitude(transform.position-target.position);
                    if (distance > _distance*_distance)
                    {
                        if (LeaveTargetEvent!=null)
                        {
                            LeaveTargetEvent();
                        }
                        canMove = true;
                    }
                }
            }
        }

        #endregion

        #region PositionState

        [FSM("Position", FSMActionName.Update)]
        private void PositionUpdate()
        {
            // A destroyed or cleared target ends the move through StopMove.
            if (target == null)
            {
                StopMove();
                return;
            }
            if (canMove)
            {
                var distance = XZSqrMagnitude(this.transform.position, target.position);
                if (distance <= 0.5f * 0.5f)
                {
                    canMove = false;
                    if (_targetReachedAction != null)
                        _targetReachedAction();
                }
            }
        }

        #endregion
    }
}
