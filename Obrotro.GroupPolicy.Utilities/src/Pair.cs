/*
 * An immutable two-value struct with value equality: both components are compared with their
 * types' default equality comparers, and both operators delegate to the same check.
 */
using System;
using System.Collections.Generic;

namespace Obrotro.GroupPolicy.Utilities
{
    public struct Pair<TFirst, TSecond>
    {
        private readonly TFirst _first;
        private readonly TSecond _second;

        public Pair(TFirst first, TSecond second)
        {
            _first = first;
            _second = second;
        }

        public TFirst First
        {
            get
            {
                return _first;
            }
        }

        public TSecond Second
        {
            get
            {
                return _second;
            }
        }

        public override bool Equals(object obj)
        {
            // Returns false for null or for any object that is not a boxed Pair with the same type
            // arguments.
            return (obj is Pair<TFirst,TSecond>) && Equals((Pair<TFirst, TSecond>)obj);
        }

        public bool Equals(Pair<TFirst, TSecond> pair)
        {
            return EqualityComparer<TFirst>.Default.Equals(_first, pair._first)
                && EqualityComparer<TSecond>.Default.Equals(_second, pair._second);            
        }

        public override int GetHashCode()
        {            
            // XOR of the component hashes, so equal components cancel: with ints, Pair(1, 1)
            // hashes to 1 ^ 1 = 0, and Pair(1, 2) and Pair(2, 1) share a hash.
            return EqualityComparer<TFirst>.Default.GetHashCode(_first) ^ EqualityComparer<TSecond>.Default.GetHashCode(_second);
        }

        public static bool operator ==(Pair<TFirst, TSecond> left, Pair<TFirst, TSecond> right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(Pair<TFirst, TSecond> left, Pair<TFirst, TSecond> right)
        {
            return !left.Equals(right);
        }
    }
}
