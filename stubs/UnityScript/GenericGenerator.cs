// Stands in for Boo.Lang.GenericGenerator<T> and Boo.Lang.GenericGeneratorEnumerator<T> of the Boo
// runtime: the bases of the compiled coroutine classes (a generator makes a fresh enumerator; the
// enumerator is a state machine over _state that hands out _current).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
	[Serializable]
	public abstract class GenericGenerator<T> : IEnumerable<T>
	{
		public abstract IEnumerator<T> GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	[Serializable]
	public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
	{
		// 0 is the start; a subclass sets its own states through Yield and YieldDefault.
		protected int _state;

		protected T _current;

		public T Current
		{
			get { return _current; }
		}

		object IEnumerator.Current
		{
			get { return _current; }
		}

		public abstract bool MoveNext();

		// Starts the state machine over; the subclass's own fields are set again as it runs.
		public virtual void Reset()
		{
			_state = 0;
			_current = default(T);
		}

		public virtual void Dispose()
		{
		}

		// Records the state to resume in and the value to hand out; true means "a value is ready".
		protected bool Yield(int state, T value)
		{
			_state = state;
			_current = value;
			return true;
		}

		protected bool YieldDefault(int state)
		{
			return Yield(state, default(T));
		}
	}
}
