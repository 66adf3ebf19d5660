/*
 * Tests pin down how CSVHelper splits text into rows and how CStringUtil formats debug output and
 * separator lines.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class TextTests {
	[Fact]
	public void CsvDropsTheHeaderAndBlankLinesAndKeepsAQuotedCellWhole() {
		// The header and the empty line yield no row, and the commas inside the quoted goal stay
		// in one cell.
		CSVHelper rows = new CSVHelper("id,name,goal\n1,Red,\"3, 4,5\"\n\n2,Blue,6\n");
		Assert.Equal(2, rows.Count);
		Assert.Equal(new[] { "1", "Red", "3, 4,5" }, rows[0]);
		Assert.Equal(new[] { "2", "Blue", "6" }, rows[1]);

		// Quotes around a whole cell are dropped, and the unclosed quote before 9 still yields the
		// cell "9".
		rows = new CSVHelper("id,name,goal\n3,\"Green\",7\n4,Cyan,\"8\"\n5,Pink,\"9\n");
		Assert.Equal(new[] { "3", "Green", "7" }, rows[0]);
		Assert.Equal(new[] { "4", "Cyan", "8" }, rows[1]);
		Assert.Equal(new[] { "5", "Pink", "9" }, rows[2]);
	}

	[Fact]
	public void DebugLogPrintsValuesListsAndDictionaries() {
		string bar = " *********************************";
		string end = "End ***********************************";
		using (ConsoleLog log = new ConsoleLog()) {
			CStringUtil.DebugLog("a", "b", "c");
			CStringUtil.DebugLog("score", ": ", 1, 2);
			CStringUtil.DebugLog("-", 1, 2);
			CStringUtil.DebugLog(new List<int> { 4, 5 });
			CStringUtil.DebugLog(new List<List<int>> { new List<int> { 6 } });
			CStringUtil.DebugLog(new Dictionary<string, int> { { "k", 8 } });
			CStringUtil.DebugLogSpiteLine("=", 3);
			// A nested list prints its index before its line markers, and the trailing empty entry
			// expects the output to end with a newline.
			string[] expected = {
				"a b c", "score: 1: 2", "-1-2",
				"Begin " + bar, "4", "5", end,
				"Begin " + bar, "0Line begin*******************************", "6", "Line End *******************************", end,
				"Begin " + bar, "Key: k Value : 8", end,
				"===", ""
			};
			Assert.Equal(string.Join(Environment.NewLine, expected), log.Text);
		}
		// With no arguments the separator is forty asterisks, while the overload repeats "-="
		// twice.
		Assert.Equal(new string('*', 40), CStringUtil.GetSpiteLine());
		Assert.Equal("-=-=", CStringUtil.GetSpiteLine("-=", 2));
	}
}
