/*
 * Exposes one static, untyped Hashtable shared by all code in the assembly.
 */
using System.Collections;

internal class Registry
{
	/// <summary>
	/// Starts null, so it must be assigned before any lookup.
	/// </summary>
	internal static Hashtable Entries;
}
