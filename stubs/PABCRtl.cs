// Stand-in for the Pascal compiler's runtime library (PABCRtl.dll), which no registry serves.
// It holds only the members that src/ calls, written from those callers.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;

namespace PABCSystem
{
	public static class PABCSystem
	{
		public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();
		
		public static void __InitModule__()
		{
		}
		
		public static void __FinalizeModule__()
		{
			Console.Out.Flush();
		}
		
		public static void Writeln()
		{
			Console.WriteLine();
		}
		
		public static void Writeln(string s)
		{
			Console.WriteLine(s);
		}
		
		// Pascal's read of an integer: skips spaces and line breaks, then reads one token.
		public static void Read(ref int x)
		{
			while (Console.In.Peek() >= 0 && char.IsWhiteSpace((char)Console.In.Peek()))
				Console.In.Read();
			if (Console.In.Peek() < 0)
				throw new System.IO.EndOfStreamException("End of input while reading an integer");
			var token = new StringBuilder();
			while (Console.In.Peek() >= 0 && !char.IsWhiteSpace((char)Console.In.Peek()))
				token.Append((char)Console.In.Read());
			x = int.Parse(token.ToString(), System.Globalization.CultureInfo.InvariantCulture);
		}
		
		// Discards the rest of the current input line.
		public static void Readln()
		{
			Console.In.ReadLine();
		}
		
		public static string IntToStr(int i)
		{
			return i.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		// Hands the link to the desktop's opener; Mono cannot open a link through Process.Start(link).
		public static void Exec(string filename)
		{
			Process.Start(new ProcessStartInfo("xdg-open", filename) { UseShellExecute = false });
		}
		
		public static void Sleep(int ms)
		{
			Thread.Sleep(ms);
		}
	}
}

namespace __RedirectIOMode
{
	public static class __RedirectIOMode
	{
		// The stand-in has nothing to redirect.
		public static void __InitModule__()
		{
		}
	}
}

namespace PABCExtensions
{
	public static class PABCExtensions
	{
		// The stand-in has no extensions to set up.
		public static void __InitModule__()
		{
		}
	}
}
