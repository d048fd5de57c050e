// Stand-in for the Pascal runtime's console unit (CRT.CRT): only the members that src/snake
// calls, written over System.Console.
using System;

namespace CRT
{
	public static class CRT
	{
		/// <summary>
		/// Keys come from the keyboard at once only in a terminal; where standard input or output is
		/// not one (keys piped in, a test), they are read from Console.In.
		/// </summary>
		private static bool FromTerminal()
		{
			return !Console.IsInputRedirected && !Console.IsOutputRedirected;
		}
		/// <summary>
		/// Column x and row y are one-based.
		/// </summary>
		public static void GotoXY(int x, int y)
		{
			Console.SetCursorPosition(x - 1, y - 1);
		}
		/// <summary>
		/// The 16 classic colour numbers, 0 black, 4 red, 15 white, are in ConsoleColor's order.
		/// </summary>
		public static void TextColor(int color)
		{
			Console.ForegroundColor = (ConsoleColor)color;
		}
		public static void TextBackground(int color)
		{
			Console.BackgroundColor = (ConsoleColor)color;
		}
		public static void Delay(int ms)
		{
			System.Threading.Thread.Sleep(ms);
		}
		public static bool KeyPressed()
		{
			if (FromTerminal())
				return Console.KeyAvailable;
			return Console.In.Peek() >= 0;
		}
		/// <summary>
		/// The character typed, not echoed; Enter gives '\r'.
		/// </summary>
		public static char ReadKey()
		{
			if (FromTerminal())
			{
				ConsoleKeyInfo key = Console.ReadKey(true);
				return key.KeyChar;
			}
			return (char)Console.In.Read();
		}
		public static void ClrScr()
		{
			Console.Clear();
		}
	}
}
