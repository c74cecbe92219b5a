namespace Moba.Framework.FiniteStateMachine
{
    /// <summary>
    /// A state held by an owner, changed as a whole.
    /// </summary>
    public class FiniteStateMachine<TState>
    {
        public TState CurrentState { get; private set; }

        public void ChangeState(TState state)
        {
            CurrentState = state;
        }
    }
}
