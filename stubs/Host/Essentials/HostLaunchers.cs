// Stands in for the Android apps that MAUI Essentials hands links, calls and mail to (the browser,
// the dialer, the mail app), which the plain net10.0 build of MAUI lacks: nothing is opened here;
// the host prints what would be.
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;

namespace TalteNor.Host.Essentials;

public sealed class HostLauncher : ILauncher
{
	public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);

	public Task<bool> OpenAsync(Uri uri)
	{
		HostLog.Device($"would open {uri}");
		return Task.FromResult(true);
	}

	public Task<bool> OpenAsync(OpenFileRequest request)
	{
		HostLog.Device($"would open the file {request.File?.FullPath}");
		return Task.FromResult(true);
	}

	public Task<bool> TryOpenAsync(Uri uri) => OpenAsync(uri);
}

public sealed class HostPhoneDialer : IPhoneDialer
{
	public bool IsSupported => true;

	public void Open(string number)
	{
		ArgumentException.ThrowIfNullOrWhiteSpace(number);
		HostLog.Device($"would dial {number}");
	}
}

public sealed class HostEmail : IEmail
{
	public bool IsComposeSupported => true;

	public Task ComposeAsync(EmailMessage? message)
	{
		var to = message?.To is { Count: > 0 } list ? string.Join(", ", list) : "(nobody)";
		var files = message?.Attachments is { Count: > 0 } a ? $", attaching {string.Join(", ", a.Select(f => f.FileName))}" : "";
		HostLog.Device($"would compose mail to {to}: \"{message?.Subject}\"{files}");
		return Task.CompletedTask;
	}
}
