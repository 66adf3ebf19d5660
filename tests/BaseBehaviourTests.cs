/*
 * Checks BaseBehaviour's delayed calls on a Counter whose private Count is found by name.
 * CallLater refuses a second pending call to the same name unless cover or together is given, and
 * CallLaterRepeat keeps calling until CancelInvoke stops it.
 */
using System.Threading;
using UnityEngine;
using Xunit;

public class BaseBehaviourTests {
	public class Counter : BaseBehaviour {
		public int calls;

		void Count() {
			calls++;
		}
	}

	/// <summary>
	/// xUnit builds a new test object for each test, so every test starts with its own Counter at 0
	/// calls.
	/// </summary>
	readonly Counter counter = new GameObject("Counter").AddComponent<Counter>();

	[Fact]
	public void CallLaterRunsOnceAndRefusesAPendingNameUnlessCoverOrTogether() {
		Assert.True(counter.CallLater("Count", 0.1f));
		Assert.False(counter.CallLater("Count", 0.1f));
		// cover drops the pending call and schedules a new one, so after the sleep Count has run
		// once, not twice.
		Assert.True(counter.CallLater("Count", 0.1f, cover: true));
		Thread.Sleep(400);
		Assert.Equal(1, counter.calls);
		Assert.False(counter.IsInvoking("Count"));

		Assert.True(counter.CallLater("Count", 0.05f));
		// together schedules a second call beside the pending one, taking calls from 1 to 3.
		Assert.True(counter.CallLater("Count", 0.05f, together: true));
		Assert.True(Wait.Until(() => counter.calls == 3));
	}

	[Fact]
	public void CallLaterRepeatRepeatsUntilCancelled() {
		Assert.True(counter.CallLaterRepeat("Count", 0, 0.02f));
		Assert.False(counter.CallLaterRepeat("Count", 0, 0.02f));
		Assert.True(Wait.Until(() => counter.calls >= 3));
		counter.CancelInvoke("Count");
		int calls = counter.calls;
		Thread.Sleep(100);
		Assert.Equal(calls, counter.calls);

		Assert.True(counter.CallLaterRepeat("Count", 0.02f));
		Assert.True(Wait.Until(() => counter.calls >= calls + 3));
		counter.CancelInvoke("Count");
	}
}
