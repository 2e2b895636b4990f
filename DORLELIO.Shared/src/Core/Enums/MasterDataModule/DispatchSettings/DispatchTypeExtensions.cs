/*
 * Reads DispatchType metadata from two attributes and adds a small comparer for QueryComparer. One
 * attribute names the DispatchSource a type is attached to, the other the
 * DispatchEvaluationContext it evaluates. Both checks look up the enum field named by the value
 * and compare the attribute's property to the argument. A null dispatch type is never attached and
 * never evaluates.
 */
using DORLELIO.Shared.Core.Enums.MasterDataModule.CorrespondenceTemplates;
using System;
using System.Reflection;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings
{
    public static class DispatchTypeExtensions
    {
        public static bool IsAttachedTo(this DispatchType? dispatchType, DispatchSource source)
        {
            if (dispatchType == null)
            {
                return false;
            }

            // GetType on the boxed nullable returns DispatchType itself, so the field lookup finds
            // the member. A member without the attribute gives false.
            var attribute = dispatchType.GetType().GetField(dispatchType.ToString()).GetCustomAttribute<DispatchTypeSourceAttribute>();

            return attribute?.Source == source;
        }

        public static bool IsAttachedTo(this DispatchType dispatchType, DispatchSource source)
        {
            // Wraps the value in a nullable so both overloads share one lookup.
            return new DispatchType?(dispatchType).IsAttachedTo(source);
        }

        public static bool Evaluates(this DispatchType? dispatchType, DispatchEvaluationContext dispatchEvaluationContext)
        {
            if (dispatchType == null)
            {
                return false;
            }

            var attribute = dispatchType.GetType().GetField(dispatchType.ToString()).GetCustomAttribute<EvaluatesAttribute>();

            return attribute?.EvaluationContext == dispatchEvaluationContext;
        }
    }

    public class DispatchTypeSourceAttribute : Attribute
    {
        public DispatchSource Source { get; }
        public DispatchTypeSourceAttribute(DispatchSource source)
        {
            Source = source;
        }
    }

    public class EvaluatesAttribute : Attribute
    {
        public DispatchEvaluationContext EvaluationContext { get; }
        public EvaluatesAttribute(DispatchEvaluationContext evaluationContext)
        {
            EvaluationContext = evaluationContext;
        }
    }


    public static class QueryComparerExtensions
    {
        /// <summary>
        /// Compares val1 to val2 in that order, so gt with 5 and 3 gives true and lt with the same
        /// gives false. Any other comparer gives false.
        /// </summary>
        public static bool Evaluate(this QueryComparer queryComparer, decimal val1, decimal val2)
        {
            switch (queryComparer)
            {
                case QueryComparer.eq: return val1 == val2;
                case QueryComparer.gt: return val1 > val2;
                case QueryComparer.lt: return val1 < val2;
                default: return false;
            }
        }
    }

}
