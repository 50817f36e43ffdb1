/*
 * Declares untyped and typed iteration contracts: a sequence hands out both an object iterator and
 * a typed one, and the typed iterator adds a cleanup step to MoveNext, Current and Reset.
 */
using System;
using System.Xml.Serialization;
using Collections.Enumeration;

namespace Collections.Enumeration
{
    internal interface IIterable
    {
        IIterator GetIterator();
    }

    internal interface ISequence<T> : IIterable
    {
        ITypedIterator<T> GetEnumerator();
    }

    internal interface IIterator
    {
        Boolean MoveNext();
        Object Current { get; }
        void Reset();
    }

    internal interface ICleanable
    {
        void Cleanup();
    }

    internal interface ITypedIterator<T> : IIterator, ICleanable
    {
        T TypedCurrent { get; }
    }
}
