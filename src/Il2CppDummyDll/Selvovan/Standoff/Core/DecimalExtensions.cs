/*
 * A static class whose only members are three static read-only Regex fields, which all callers
 * share.
 */
using System.Text.RegularExpressions;

namespace Selvovan.Standoff.Core
{
	public static class DecimalExtensions
	{
		private static readonly Regex regexLocalizedDecimalN2;

		private static readonly Regex regexAllDigits;

		private static readonly Regex regexAllNotDigits;
	}
}
