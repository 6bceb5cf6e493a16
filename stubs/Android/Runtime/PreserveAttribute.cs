// Part of the stand-in for Xamarin.Android's Mono.Android (see stubs/Android/Device.cs).
using System;

namespace Android.Runtime
{
	/// <summary>Keeps the linker from stripping a member; the stand-in has no linker.</summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class PreserveAttribute : Attribute
	{
	}
}
