/*
 * Describes one permitted edge from a source state to a destination state for entities of type V.
 * It carries the action to run when the edge is taken and the predicates that must all pass first.
 */
namespace DORLELIO.Shared.Core.Services
{
    public class StateTransition<U, V> where U : System.Enum
    {
        public U SourceState { get; private set; }

        public U DestinationState { get; private set; }

        public Func<V, (bool, string)>[] IsAllowedPredicates { get; private set; }

        public Action<V> TransitionAction { get; private set; }

        public string TransitionNotPossibleMessage { get; private set; }

        public StateTransition(U sourceState, U destinationState, Action<V> transitionAction, params Func<V, (bool, string)>[] isAllowedPredicates)
        {
            SourceState = sourceState;
            DestinationState = destinationState;
            TransitionAction = transitionAction;
            // ToArray copies the params array, so later changes to the caller's array do not reach
            // this transition.
            IsAllowedPredicates = isAllowedPredicates.ToArray();
        }
    }
}
