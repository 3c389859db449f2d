/*
 * Guards a plain Dictionary with a ReaderWriterLockSlim, so lookups can run together while
 * additions are exclusive. The lock field is static, so it is shared by every instance with the
 * same TKey and TValue rather than held per dictionary. An ApplicationException raised while
 * locking or accessing the dictionary becomes a false result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace System.Collections.Concurrent
{
	/// <summary>
	/// implements a wrapper around a Dictionary<TKey,TValue> using ReaderWriterLockSlim
	/// </summary>
	internal class ConcurrentDictionary<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
	{
		private static System.Threading.ReaderWriterLockSlim rwl = new System.Threading.ReaderWriterLockSlim();

		private Dictionary<TKey, TValue> internalDict = new Dictionary<TKey, TValue>();

		public bool TryGetValue(TKey key, out TValue value)
		{
			try
			{
				rwl.EnterReadLock();
				try
				{
					return internalDict.TryGetValue(key, out value);
				}
				finally
				{
					rwl.ExitReadLock();
				}
			}
			catch (System.ApplicationException)
			{
				value = default(TValue);
				return false;
			}
		}

		/// <summary>
		/// A duplicate key returns false, so the first value added for a key is the one kept.
		/// </summary>
		public bool TryAdd(TKey key, TValue value)
		{
			try
			{
				rwl.EnterWriteLock();
				try
				{
					// A key that is already present is left as it is.
					if (internalDict.ContainsKey(key))
						return false;
					internalDict.Add(key, value);
					return true;
				}
				finally
				{
					rwl.ExitWriteLock();
				}
			}
			catch (System.ApplicationException)
			{
				return false;
			}
		}

		/// <summary>
		/// The write lock is held from the first MoveNext until enumeration ends or the enumerator
		/// is disposed, so all other access waits meanwhile. A foreach that stops early still
		/// releases the lock through Dispose.
		/// </summary>
		public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
		{
			try
			{
				rwl.EnterWriteLock();
				foreach (var key in internalDict.Keys)
				{
					yield return new KeyValuePair<TKey, TValue>(key, internalDict[key]);
				}
			}
			finally
			{
				rwl.ExitWriteLock();
			}
		}

		IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
