// Stand-in for the DXVision engine: a range of two values (first and last); with only a first value, a transition
// goes from the current value to it.
namespace DXVision
{
    public class DXRange<T>
    {
        public DXRange() { }

        public DXRange(T first) { First = first; }

        public DXRange(T first, T last)
        {
            First = first;
            Last = last;
        }

        public T First { get; set; }
        public T Last { get; set; }

        public override string ToString() { return First + " - " + Last; }
    }
}
