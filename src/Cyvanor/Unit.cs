using System;
using System.Collections.Generic;

namespace Cyvanor
{
	/// <summary>
	/// ストーリー要素の基底. Every story element holds the units under it, in order.
	/// </summary>
	public abstract class Unit
	{
		protected Unit()
		{
			Units = new List<Unit>();
		}

		/// <summary>
		/// 子要素.
		/// </summary>
		public List<Unit> Units { get; private set; }

		public void UnitsAdd(Unit unit)
		{
			Units.Add(unit);
		}

		/// <summary>
		/// The first of Units that is a T, else null.
		/// </summary>
		public T Search<T>() where T : Unit
		{
			foreach(Unit unit in Units) {
				if(unit is T) {
					return (T)unit;
				}
			}
			return null;
		}

		/// <summary>
		/// default(T) when the key is missing or its value names no member.
		/// </summary>
		public static T EnumParse<T>(Dictionary<string, object> d, string key) where T : struct
		{
			T value;
			if(Enum.TryParse(StringParse(d, key), out value) && Enum.IsDefined(typeof(T), value)) {
				return value;
			}
			return default(T);
		}

		/// <summary>
		/// 0 when the key is missing or its value is no number.
		/// </summary>
		public static int IntParse(Dictionary<string, object> d, string key)
		{
			int value;
			int.TryParse(StringParse(d, key), out value);
			return value;
		}

		/// <summary>
		/// 0 when the key is missing or its value is no number in the current culture, as ToHash
		/// writes it.
		/// </summary>
		public static float FloatParse(Dictionary<string, object> d, string key)
		{
			float value;
			float.TryParse(StringParse(d, key), out value);
			return value;
		}

		/// <summary>
		/// null when the key is missing or its value is null.
		/// </summary>
		public static string StringParse(Dictionary<string, object> d, string key)
		{
			if(!d.ContainsKey(key) || d[key] == null) {
				return null;
			}
			return d[key].ToString();
		}
	}
}
