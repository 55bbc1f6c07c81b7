// Stands in for Android's main thread and its looper: the one UI thread of the app, on which the
// host runs its commands and every piece of work that the app dispatches to it (MAUI's
// IDispatcher, installed through DispatcherProvider.SetCurrent; MainThread; and the thread's
// SynchronizationContext, so that awaits in UI code come back to it).
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using Microsoft.Maui.Dispatching;

namespace TalteNor.Host;

public sealed class HostDispatcher : IDispatcher
{
	readonly ConcurrentQueue<Action> work = new();
	readonly SemaphoreSlim wake = new(0);
	readonly Thread uiThread;

	/// <summary>Makes the calling thread the UI thread: the host's loop runs on it.</summary>
	public HostDispatcher()
	{
		uiThread = Thread.CurrentThread;
		SynchronizationContext.SetSynchronizationContext(new HostSynchronizationContext(this));
	}

	public bool IsUiThread => Thread.CurrentThread == uiThread;

	/// <summary>Something outside the dispatcher's queue (a typed command) may want the loop.</summary>
	public void Wake() => wake.Release();

	public bool IsDispatchRequired => !IsUiThread;

	public bool Dispatch(Action action)
	{
		ArgumentNullException.ThrowIfNull(action);
		work.Enqueue(action);
		wake.Release();
		return true;
	}

	public bool DispatchDelayed(TimeSpan delay, Action action)
	{
		ArgumentNullException.ThrowIfNull(action);
		Timer? timer = null;
		timer = new Timer(_ => {
			timer?.Dispose();
			Dispatch(action);
		});
		timer.Change(delay < TimeSpan.Zero ? TimeSpan.Zero : delay, Timeout.InfiniteTimeSpan);
		return true;
	}

	public IDispatcherTimer CreateTimer() => new HostDispatcherTimer(this);

	/// <summary>What the UI thread does after a batch of work, before the next (the window's layout).</summary>
	public Action? AfterWork { get; set; }

	/// <summary>
	/// Runs the work queued so far, on the UI thread, then AfterWork. Returns whether any ran. An
	/// exception that escapes a piece of work is printed, and the loop goes on.
	/// </summary>
	public bool RunPending()
	{
		var ran = false;
		while (work.TryDequeue(out var action)) {
			ran = true;
			Run(action);
		}
		if (ran && AfterWork != null)
			Run(AfterWork);
		return ran;
	}

	static void Run(Action action)
	{
		try {
			action();
		} catch (Exception e) {
			Console.Error.WriteLine($"[host] unhandled exception on the UI thread: {e}");
		}
	}

	/// <summary>Waits until work is queued or Wake is called, at most the given time.</summary>
	public void WaitForWork(TimeSpan timeout)
	{
		if (work.IsEmpty)
			wake.Wait(timeout);
		// Several wakes may have piled up; one wait is enough for all the work queued now.
		while (wake.CurrentCount > 0 && wake.Wait(0)) { }
	}

	/// <summary>
	/// Runs queued work (async continuations, dispatched calls, timers) until none has come for
	/// <paramref name="quiet"/>, or <paramref name="max"/> has passed.
	/// </summary>
	public void RunUntilIdle(TimeSpan quiet, TimeSpan max)
	{
		var total = Stopwatch.StartNew();
		var sinceWork = Stopwatch.StartNew();
		while (total.Elapsed < max) {
			if (RunPending()) {
				sinceWork.Restart();
				continue;
			}
			var left = quiet - sinceWork.Elapsed;
			if (left <= TimeSpan.Zero)
				return;
			WaitForWork(left);
		}
	}
}

/// <summary>Tells MAUI which thread has a dispatcher: only the UI thread, as on Android.</summary>
public sealed class HostDispatcherProvider : IDispatcherProvider
{
	readonly HostDispatcher dispatcher;

	public HostDispatcherProvider(HostDispatcher dispatcher)
	{
		this.dispatcher = dispatcher;
	}

	public IDispatcher? GetForCurrentThread() => dispatcher.IsUiThread ? dispatcher : null;
}

/// <summary>The UI thread's synchronization context: posts go to the dispatcher's queue.</summary>
public sealed class HostSynchronizationContext : SynchronizationContext
{
	readonly HostDispatcher dispatcher;

	public HostSynchronizationContext(HostDispatcher dispatcher)
	{
		this.dispatcher = dispatcher;
	}

	public override void Post(SendOrPostCallback d, object? state) => dispatcher.Dispatch(() => d(state));

	public override void Send(SendOrPostCallback d, object? state)
	{
		if (dispatcher.IsUiThread) {
			d(state);
			return;
		}
		using var done = new ManualResetEventSlim();
		Exception? error = null;
		dispatcher.Dispatch(() => {
			try {
				d(state);
			} catch (Exception e) {
				error = e;
			} finally {
				done.Set();
			}
		});
		done.Wait();
		if (error != null)
			throw error;
	}

	public override SynchronizationContext CreateCopy() => this;
}

/// <summary>A timer whose ticks run on the UI thread.</summary>
public sealed class HostDispatcherTimer : IDispatcherTimer
{
	readonly HostDispatcher dispatcher;
	Timer? timer;

	public HostDispatcherTimer(HostDispatcher dispatcher)
	{
		this.dispatcher = dispatcher;
	}

	public TimeSpan Interval { get; set; }
	public bool IsRepeating { get; set; } = true;
	public bool IsRunning => timer != null;

	public event EventHandler? Tick;

	public void Start()
	{
		if (IsRunning)
			return;
		var period = Interval <= TimeSpan.Zero ? TimeSpan.FromMilliseconds(1) : Interval;
		timer = new Timer(_ => dispatcher.Dispatch(OnTick), null, period, IsRepeating ? period : Timeout.InfiniteTimeSpan);
	}

	public void Stop()
	{
		timer?.Dispose();
		timer = null;
	}

	void OnTick()
	{
		if (!IsRunning)
			return;
		if (!IsRepeating)
			Stop();
		Tick?.Invoke(this, EventArgs.Empty);
	}
}
