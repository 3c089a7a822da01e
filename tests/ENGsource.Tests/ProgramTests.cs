/*
 * Runs the console program on typed numbers: Run swaps the console's input and output for
 * in-memory streams, calls Program.Main, restores the console and returns the printed text for the
 * facts to check.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ENGsource.Tests
{
	public class ProgramTests
	{
		const string Rejected = "Some data looks incorrect :/ Try again (or write a bug report)";
		
		// Runs the program as it starts, with one number a line on standard input.
		static string Run(params int[] numbers)
		{
			var output = new StringWriter();
			var oldIn = Console.In;
			var oldOut = Console.Out;
			Console.SetIn(new StringReader(string.Join("\n", numbers) + "\n"));
			Console.SetOut(output);
			try
			{
				// The flag is static, so clearing it keeps one run's state out of the next.
				Program.datesValid = false;
				Program.Main();
			}
			finally
			{
				Console.SetIn(oldIn);
				Console.SetOut(oldOut);
			}
			return output.ToString();
		}
		
		static int Count(string text, string part)
		{
			// Pieces minus one: "a:b:" split on ":" gives three pieces, so two.
			return text.Split(new[] { part }, StringSplitOptions.None).Length - 1;
		}
		
		[Fact]
		public void ValidRangePrintsAndCopiesTheLink()
		{
			string output = Run(5, 3, 2022, 20, 10, 2022);
			Assert.Contains("COPIED SUCSESSFULLY!", output);
			// Months appear one lower than typed: 3 becomes 2, 10 becomes 9.
			Assert.Contains("%22end%22%3A%7B%22day%22%3A20%2C%22month%22%3A9%2C%22year%22%3A2022%7D", output);
			Assert.Contains("%22start%22%3A%7B%22day%22%3A5%2C%22month%22%3A2%2C%22year%22%3A2022%7D", output);
			Assert.Contains(Program.output + Environment.NewLine, output);
			Assert.Equal(Program.output, Clipboard.GetText());
		}
		
		[Fact]
		public void RejectedEntryAsksAgain()
		{
			string output = Run(13, 1, 2022, 0, 2, 2022, 5, 3, 2022, 20, 10, 2022);
			// One bad pair (month 13, day 0) gives one rejection and a second prompt.
			Assert.Equal(1, Count(output, Rejected));
			Assert.Equal(2, Count(output, "Start date:"));
			Assert.True(output.IndexOf(Rejected) < output.IndexOf(Program.output));
		}
		
		[Fact]
		public void DayLimitsFollowTheMonth()
		{
			// 29 February only in a leap year: 2023 and 2100 are not, 2024 and 2000 are.
			Assert.Equal(2, Count(Run(29, 2, 2023, 1, 3, 2023, 1, 2, 2100, 29, 2, 2100, 29, 2, 2024, 29, 2, 2000), Rejected));
			// 31 April is rejected; 1 April to 1 May then passes.
			Assert.Equal(1, Count(Run(31, 4, 2022, 1, 5, 2022, 1, 4, 2022, 1, 5, 2022), Rejected));
		}
	}
}
