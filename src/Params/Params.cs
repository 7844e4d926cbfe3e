/*
 * Wraps a single value of one of seven kinds (int, bool, string, Vector3, object, Action, Sprite)
 * behind the common Params base, so mixed values can travel through one type. Factory.Create picks
 * the wrapper by overload resolution on the argument's static type. Each wrapper stores the value
 * in AbsParams<T>.mVal and overrides only its matching getter. Any other getter falls through to
 * the base and throws NotImplementedException, so the reader must already know which kind was
 * stored.
 */
using System;
using UnityEngine;

namespace Params
{
	public abstract class Params
	{
		protected Params() {}

		public virtual int GetInt()
		{
			throw new NotImplementedException();
		}

		public virtual bool GetBool()
		{
			throw new NotImplementedException();
		}

		public virtual string GetString()
		{
			throw new NotImplementedException();
		}

		public virtual Vector3 GetVector3()
		{
			throw new NotImplementedException();
		}

		public virtual object Getobject()
		{
			throw new NotImplementedException();
		}

		public virtual Action GetDel()
		{
			throw new NotImplementedException();
		}

		public virtual Sprite GetSprite()
		{
			throw new NotImplementedException();
		}
	}

	public static class Factory
	{

		public static Param_int Create(int t)
		{
			return new Param_int(t);
		}

		public static Param_bool Create(bool t)
		{
			return new Param_bool(t);
		}

		public static Param_string Create(string t)
		{
			return new Param_string(t);
		}

		public static Param_Vector3 Create(Vector3 t)
		{
			return new Param_Vector3(t);
		}

		/// <summary>
		/// A value whose static type is object lands here even if it holds an int or string, so
		/// only Getobject works on the result; for example Create((object)5).GetInt() throws.
		/// </summary>
		public static Param_object Create(object t)
		{
			return new Param_object(t);
		}

		public static Param_del Create(Action t)
		{
			return new Param_del(t);
		}

		public static Param_Sprite Create(Sprite t)
		{
			return new Param_Sprite(t);
		}
	}

	public class AbsParams<T>: Params
	{
		/// <summary>
		/// mVal is public and writable, so it can change after construction, and every getter
		/// returns its current value.
		/// </summary>
		public T mVal = default(T);
		public AbsParams(T i)
		{
			mVal = i;
		}
	}

	public class Param_int: AbsParams<int>
	{
		public Param_int(int t)
			: base(t){}

		public override int GetInt()
		{
			return mVal;
		}
	}

	public class Param_bool: AbsParams<bool>
	{
		public Param_bool(bool t)
			: base(t){}

		public override bool GetBool()
		{
			return mVal;
		}
	}

	public class Param_string: AbsParams<string>
	{
		public Param_string(string t)
			: base(t){}

		public override string GetString()
		{
			return mVal;
		}
	}

	public class Param_Vector3 : AbsParams<Vector3>
	{
		public Param_Vector3(Vector3 t)
			: base(t){}

		public override Vector3 GetVector3()
		{
			return mVal;
		}
	}

	public class Param_object : AbsParams<object>
	{
		public Param_object(object t)
			: base(t){}

		public override object Getobject()
		{
			return mVal;
		}
	}

	public class Param_del : AbsParams<Action>
	{
		public Param_del(Action t)
			: base(t){}

		public override Action GetDel()
		{
			return mVal;
		}
	}

	public class Param_Sprite : AbsParams<Sprite>
	{
		public Param_Sprite(Sprite t)
			: base(t){}

		public override Sprite GetSprite()
		{
			return mVal;
		}
	}

}
