// Stands in for MAUI's Android FontNamedSizeService, the platform service behind named font sizes
// (FontSize="Small" in XAML, Device.GetNamedSize), which the plain net10.0 build of MAUI lacks: the
// sizes an Android phone's default theme gives (its text appearances Small 14, Medium 18 and Large
// 22 sp, buttons 14 sp, edit texts 18 sp), as MAUI's Android service reads them from the theme.
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace TalteNor.Host;

public sealed class HostFontNamedSizes : IFontNamedSizeService
{
	const double Small = 14, Medium = 18, Large = 22, ButtonDefault = 14, EditTextDefault = 18;

	public static void Install() => DependencyService.RegisterSingleton<IFontNamedSizeService>(new HostFontNamedSizes());

	public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
	{
		if (useOldSizes && size is NamedSize.Small or NamedSize.Medium or NamedSize.Large or NamedSize.Micro) {
			return size switch {
				NamedSize.Micro => 10,
				NamedSize.Small => 12,
				NamedSize.Medium => 14,
				_ => 18,
			};
		}
		return size switch {
			NamedSize.Default when typeof(Button).IsAssignableFrom(targetElementType) => ButtonDefault,
			NamedSize.Default when typeof(Label).IsAssignableFrom(targetElementType) => Small,
			NamedSize.Default when typeof(Editor).IsAssignableFrom(targetElementType) || typeof(Entry).IsAssignableFrom(targetElementType) => EditTextDefault,
			NamedSize.Default => useOldSizes ? 14 : Medium,
			NamedSize.Micro => Math.Max(1, Small - (Medium - Small)),
			NamedSize.Small => Small,
			NamedSize.Medium => Medium,
			NamedSize.Large => Large,
			NamedSize.Body => 16,
			NamedSize.Caption => 12,
			NamedSize.Header => 14,
			NamedSize.Subtitle => 16,
			NamedSize.Title => 24,
			_ => throw new ArgumentOutOfRangeException(nameof(size)),
		};
	}
}
