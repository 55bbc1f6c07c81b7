// Stands in for what an Android phone shows outside the app's window (another app opening, a
// toast of the system): the host prints it as a line of its own.
using System;

namespace TalteNor.Host;

public static class HostLog
{
	/// <summary>Something the device did for the app, outside its window.</summary>
	public static void Device(string text) => Console.Out.WriteLine($"[device] {text}");
}
