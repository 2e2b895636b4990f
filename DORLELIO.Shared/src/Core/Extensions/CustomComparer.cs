/*
 * Wraps a Comparison<T> delegate as an IComparer<T>, so APIs that need the interface can take a
 * lambda; Compare just forwards both arguments.
 */
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.Extensions
{
    public class CustomComparer<T> : IComparer<T>
    {
        private Comparison<T> comparison;

        public CustomComparer(Comparison<T> comparison)
        {
            this.comparison = comparison;
        }

        public int Compare(T x, T y)
        {
            return comparison(x, y);
        }
    }
}
