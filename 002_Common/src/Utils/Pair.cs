/*
 * Holds two values set once in the constructor and compares by value: two pairs are equal when
 * both components match under the default equality comparers. GetHashCode combines the same two
 * components, so equal pairs hash alike and can serve as dictionary or set keys, and null
 * components are allowed.
 */
using System;
using System.Collections.Generic;

namespace Common.Utils
{
    public class Pair<T1, T2>
    {
        public T1 First { get; private set; }
        public T2 Second { get; private set; }

        public Pair(T1 first, T2 second)
        {
            this.First = first;
            this.Second = second;
        }

        public override bool Equals(object obj)
        {
            var pair = obj as Pair<T1, T2>;
            return pair != null &&
                   EqualityComparer<T1>.Default.Equals(First, pair.First) &&
                   EqualityComparer<T2>.Default.Equals(Second, pair.Second);
        }

        public override int GetHashCode()
        {
            var hashCode = 43270662;
            hashCode = hashCode * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(First);
            return hashCode * -1521134295 + EqualityComparer<T2>.Default.GetHashCode(Second);
        }
    }
}
