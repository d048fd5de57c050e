// Stand-in for the Pascal runtime's system unit (PABCSystem.PABCSystem): only the members that
// src/snake calls, written over System.Console.
using System;
using System.Collections.Generic;

namespace PABCSystem
{
	public static class PABCSystem
	{
		public static bool IsConsoleApplication = false;
		public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();
		private static System.Random generator = new System.Random();
		/// <summary>
		/// A random number from 0 to n-1.
		/// </summary>
		public static int Random(int n)
		{
			return generator.Next(n);
		}
		/// <summary>
		/// Writes each value in turn.
		/// </summary>
		public static void Write(params object[] values)
		{
			foreach (object value in values)
				Console.Write(value);
		}
		/// <summary>
		/// Writes each value in turn, then ends the line.
		/// </summary>
		public static void writeln(params object[] values)
		{
			Write(values);
			Console.WriteLine();
		}
	}
}
