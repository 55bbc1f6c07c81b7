/*
 * Declares an internal SupportedOSPlatformAttribute in System.Runtime.Versioning that takes a
 * platform name and stores nothing; Conditional("NEVER") keeps its uses in metadata only where a
 * NEVER symbol is defined.
 */
using System;

#nullable enable

namespace System.Runtime.Versioning;

[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface, AllowMultiple = true, Inherited = false)]
[System.Diagnostics.Conditional("NEVER")]
sealed class SupportedOSPlatformAttribute : Attribute
{
	public SupportedOSPlatformAttribute (string platformName)
	{
	}
}
