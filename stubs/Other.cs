// Replacement for the Dbasic runtime's helpers that b4p calls: Other, DDouble and CCompareNumbers.
// Only the members that b4p uses are here, written from their callers.
using System;
using System.Diagnostics;

namespace Dbasic
{
	public class Other
	{
		public Other(b4p program)
		{
		}

		/// <summary>
		/// The name under which a sub of a module is known: "_" + module + "_" + name.
		/// </summary>
		public static string FixRuntimeControlName(string name, string module)
		{
			return "_" + module + "_" + name;
		}

		/// <summary>
		/// Starts the program file with args handed on whole, as one argument, backslashes kept.
		/// </summary>
		public void Shell(string file, string args)
		{
			Process.Start(file, "\"" + args + "\"");
		}
	}

	/// <summary>
	/// An exponent: x * new DDouble(y) is x to the power y.
	/// </summary>
	public struct DDouble
	{
		double exponent;

		public DDouble(double exponent)
		{
			this.exponent = exponent;
		}

		public static double operator *(double x, DDouble power)
		{
			return Math.Pow(x, power.exponent);
		}
	}

	public class CCompareNumbers
	{
	}
}
