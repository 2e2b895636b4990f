/*
 * Decides whether an entity may move from its current status to a requested one and, if it may,
 * runs the matching transition action and sets the new status. Transitions come as a list of
 * StateTransition entries keyed by source and destination state. PerformStatusTransition first
 * calls StatusTransitionIsAllowed and only then looks the same entry up again to run its action.
 */
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.Services
{
    public class StateMachine<U, V>
    where U : System.Enum
    where V : IStatefull<U>
    {
        private readonly List<StateTransition<U, V>> stateTransitions;

        public StateMachine(List<StateTransition<U, V>> stateTransitions)
        {
            this.stateTransitions = stateTransitions;
        }

        public (bool, string) StatusTransitionIsAllowed(V entityDTO, U destinationState)
        {
            var source = entityDTO.GetCurrentStatus();

            // This query is lazy and is enumerated again by each Any and SingleOrDefault call
            // below.
            var matchingTransitions = stateTransitions.Where(x => x.SourceState.Equals(source));

            // Staying in the current state is accepted with an empty message before any transition
            // is looked at, so no predicates run in that case.
            if (source.Equals(destinationState)) return (true, "");

            if (!matchingTransitions.Any())
            {
                // No transition leaves the current state at all; this is the only rejection that
                // carries message text.
                return (false, "Statuswechsel ist nicht erlaubt.");
            }

            else if (!matchingTransitions.Any(x => x.DestinationState.Equals(destinationState)))
            {
                // Transitions leave the source state, but none reaches the requested destination,
                // so the result is false with an empty message.
                return (false, "");
            }

            // SingleOrDefault throws if the list holds two entries with the same source and
            // destination.
            var stateTransition = matchingTransitions.SingleOrDefault(x => x.DestinationState.Equals(destinationState));

            bool isAllowed = true;
            string message = "";

            // Every predicate runs even after one has failed, so the messages of all failing
            // predicates are collected in order.
            foreach (var predicate in stateTransition!.IsAllowedPredicates)
            {
                (bool functionResult, string functionMessage) = predicate(entityDTO);
                isAllowed = functionResult && isAllowed;

                if (!functionResult)
                {
                    message = StringExtensions.Join(" ", message, functionMessage);
                }
            }

            return (isAllowed, message);
        }

        public bool PerformStatusTransition(V entityDTO, U destinationState)
        {
            (bool isAllowed, string _) = StatusTransitionIsAllowed(entityDTO, destinationState);

            if (!isAllowed)
            {
                return false;
            }

            // The transition is looked up again for the current status; with no configured entry
            // (possible when source equals destination) it is null and no action runs.
            var stateMatch = stateTransitions.Where(x => x.SourceState.Equals(entityDTO.GetCurrentStatus())).SingleOrDefault(x => x.DestinationState.Equals(destinationState));

            // The action runs before SetStatus, so it still sees the old status.
            stateMatch?.TransitionAction(entityDTO);

            entityDTO.SetStatus(destinationState);

            return true;
        }
    }
}
