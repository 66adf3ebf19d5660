using System.Collections.Generic;

/// <summary>
/// A dictionary whose indexer gives default(TValue) for a key it does not hold.
/// </summary>
public class SDictionary<TKey, TValue> : Dictionary<TKey, TValue> {

	public new TValue this[TKey key] {
		get {
			TValue value;
			TryGetValue(key, out value);
			return value;
		}
		set { base[key] = value; }
	}
}
