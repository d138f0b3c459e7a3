/*
 * Groups publication years, two version values and a beta flag with its start and end dates as
 * internal static members.
 */
using System;

namespace ZenriVel;

internal static class AssemblyConstants
{
	public const string FirstPublicationYear = "2016";
	public const string CurrentPublicationYear = "2024";
	public const int InstalledVersion = 60;
	public const string Version = "6.3.0.8";
	public const bool IsBeta = false;
	/// <summary>
	/// These are static readonly rather than const because C# does not allow DateTime constants.
	/// </summary>
	public static readonly DateTime BetaStartDate = new DateTime(2022, 9, 1);
	public static readonly DateTime BetaEndDate = new DateTime(2022, 9, 30);
}
