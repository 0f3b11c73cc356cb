using System;
using System.Collections.Generic;
using System.Linq;

using welviZo.Effects;


namespace welviZo
{
	/// <summary>
	/// Hands out pooled objects, or new ones from the creator when the pool is empty, and resets
	/// them on release. Every access to _pool inside this class locks on it.
	/// </summary>
	public class ObjectPool<T> where T : class, IReusable
	{
		// Member variables.
		private readonly ICreation<T> _creator;
		
		public readonly IList<T> _pool;	
	
		public ObjectPool(ICreation<T> creator)
		{
			_creator = creator;
			InstanceCount = 0;
			_pool = new List<T>();
		}
		
		/// <summary>
		/// The total number of objects that exist (are
		/// checked out of the pool or are waiting in the pool)
		/// </summary>
		/// <value>The count.</value>
		public int InstanceCount { get; set; }
		
		/// <summary>
		/// Gets the size of the pool.
		/// </summary>
		/// <value>The size.</value>
		public int Size 
		{ 
			get 
			{ 
				lock (_pool) 
				{ 
					return _pool.Count;
				} 
			}
		}
		
		/// <summary>
		/// Creates the object.
		/// </summary>
		/// <returns></returns>
		private T CreateObject()
		{
			// Called only from GetObject, so the creator runs while the lock is held.
			T obj =  _creator.Create();
			InstanceCount++;
			return obj;
		}

		/// <summary>
		/// Gets an object from the pool.
		/// </summary>
		/// <returns></returns>
		public T GetObject()
		{
			// Get an object from the pool or Create a new one if required.
			lock (_pool)
			{
				T obj = RemoveObject();
				if (obj != null)
				{
					return obj;
				}
				return CreateObject();
			}
		}


		/// <summary>
		/// Releases a used object back to the pool.
		/// </summary>
		/// <param name="obj"></param>
		public void Release(T obj)
		{
			// Null is rejected with an exception instead of being pooled.
			if(obj == null)
				throw new NullReferenceException();

			lock (_pool)
			{
				// Releasing an object already in the pool is ignored, so it is not reset twice or
				// handed out twice.
				if(_pool.Contains(obj) == false)
				{
					obj.ResetState();
					_pool.Add(obj);
				}
			}
		}
		
		/// <summary>
		/// Removes the object.
		/// </summary>
		/// <returns></returns>
		private T RemoveObject()
		{
			T result;
			if (_pool.Count > 0)
			{
				// Takes from the end of the list, so the most recently released object is reused
				// first and RemoveAt shifts nothing.
				result = _pool[_pool.Count -1];
				_pool.RemoveAt(_pool.Count -1);
                return result;
				
			}
			return null;
		}
	}
			
}
