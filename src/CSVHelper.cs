using System.Text.RegularExpressions;
using System.Collections.Generic;
/// <summary>
/// CSV Helper.

/// Revision 3: Added support for , inside cell text

/// </summary>
public class CSVHelper : List<string[]> {

	/// <summary>
	/// initialize this class with the specified CSV.
	/// </summary>
	/// <param name='csv'>
	/// CSV text to be formatted from.
	/// </param>
	public CSVHelper(string csv) {
		this.csv = csv; int a;
		string[] lines = Regex.Split(csv, "\n");
		foreach(string line in lines) {
			// Empty lines, including the one after a trailing newline, are skipped.
			if(string.IsNullOrEmpty(line)) continue;
			var params1 = new List<string>(line.Split(','));
			for (int i = 0; i < params1.Count; i++)
			{
				string p = params1[i].Trim();
				// A cell starting with a quote absorbs the following cells until one ends with a
				// quote. They are rejoined with commas and all quotes removed, e.g. a,"b,c",d
				// gives a | b,c | d.
				if (p.Trim().StartsWith("\""))
				{
					a = i;
					bool complate = p.Length > 1 && p.EndsWith("\"");
					while (!complate && a + 1 < params1.Count)
					{
						p = p + "," + params1[a + 1];
						a++;
						complate = params1[a].Trim().EndsWith("\"");
					}
					p = p.Replace("\"", string.Empty);
					params1.RemoveRange(i, (a - i) + 1);
					params1.Insert(i, p);
				}
			}
			Add(params1.ToArray());
		}
        // The first row is dropped as the header. Input with no non-empty line throws here.
        this.RemoveAt(0);
	}
	
	protected string csv = string.Empty;
}
