// Stand-in for the DXVision engine: two values of one type.
using System.Collections.Generic;

namespace DXVision
{
    public class DXPair<T>
    {
        public DXPair() { }

        public DXPair(T a, T b)
        {
            A = a;
            B = b;
        }

        public T A { get; set; }
        public T B { get; set; }

        /// <summary>True when both values are the default (no range was given).</summary>
        public bool IsEmpty
        {
            get { return EqualityComparer<T>.Default.Equals(A, default(T)) && EqualityComparer<T>.Default.Equals(B, default(T)); }
        }

        public override string ToString() { return A + ", " + B; }
    }
}
