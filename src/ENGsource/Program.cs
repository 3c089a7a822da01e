/*
 * Runs an interactive console tool that reads a start and an end date as day, month and year,
 * checks each against month lengths and leap years, and builds a YouTube Studio video-list link
 * with a date filter from them. Main initializes the runtime modules, clears the output, runs the
 * input loop, and then finalizes the modules. All state lives in static fields: the input loop
 * fills them and the link builder reads them, so they must pass validation before the link is
 * built. The finished link is copied to the clipboard, printed and handed to Exec before a short
 * pause.
 */
using System;
namespace ENGsource
{
	[ModuleInit(count = 4, NamespaceName = "\u0010__RedirectIOMode\u0014System.Windows.Forms\nPABCSystem\u000EPABCExtensions")]
	public class Program
	{
		/// <summary>
		/// Holds the finished link; it stays empty until RunDateFilter builds it after both dates
		/// validate.
		/// </summary>
		public static string output;
		
		/// <summary>
		/// Raw values typed by the user. They are range-checked only inside RunDateFilter, and the
		/// years are used only by the February tests.
		/// </summary>
		public static int StartDay;
		
		public static int StartYear;
		
		public static int EndDay;
		
		public static int EndYear;
		
		public static int StartMonth;
		
		public static int EndMonth;
		
		/// <summary>
		/// Set once both dates pass and never cleared, so a second call to RunDateFilter would skip
		/// input and reuse the last dates.
		/// </summary>
		public static bool datesValid;
		
		/// <summary>
		/// Results of the day and month checks for the current attempt, reset at the start of every
		/// loop pass.
		/// </summary>
		public static bool startDateValid;
		
		public static bool endDateValid;
		
		/// <summary>
		/// Guards InitializeModules so the config entries and module initializers run at most once.
		/// </summary>
		public static bool modulesInitialized;
		
		/// <summary>
		/// Windows Forms clipboard calls need a single-threaded apartment, and this attribute gives
		/// the main thread one.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			// Must come before any console I/O or clipboard call in RunDateFilter.
			InitializeModules();
			ResetOutput();
			RunDateFilter();
			PABCSystem.PABCSystem.__FinalizeModule__();
		}
		
		public static void DoNothing()
		{
		}
		
		public static void RunDateFilter()
		{
			// Repeats the full prompt and input sequence until both dates validate.
			while (true)
			{
				if (datesValid) 
				{
					break;
				}
				// Cleared on each pass so that a date that validated on an earlier attempt cannot
				// carry into a retry where it is wrong.
				startDateValid = false;
				endDateValid = false;
				PABCSystem.PABCSystem.Writeln(@"Welcome to Date Range Filter for YTStudio, this tool");
				PABCSystem.PABCSystem.Writeln(@"allows You using a range of dates generate a link");
				PABCSystem.PABCSystem.Writeln(@"that will show all your videos");
				PABCSystem.PABCSystem.Writeln(@"from YT Studio in this date range");
				PABCSystem.PABCSystem.Writeln();
				PABCSystem.PABCSystem.Writeln();
				PABCSystem.PABCSystem.Writeln(@"After input this soft will open your browser and link");
				PABCSystem.PABCSystem.Writeln(@"will be in your clipboard");
				PABCSystem.PABCSystem.Writeln();
				PABCSystem.PABCSystem.Writeln();
				PABCSystem.PABCSystem.Writeln(@"WARNING! END DATE MUST BE BEFORE START DATE. IN OTHER");
				PABCSystem.PABCSystem.Writeln(@"YOU WILL GET 0 VIDEOS");
				PABCSystem.PABCSystem.Writeln();
				PABCSystem.PABCSystem.Writeln();
				PABCSystem.PABCSystem.Writeln();
				PABCSystem.PABCSystem.Writeln();
				PABCSystem.PABCSystem.Writeln(@"Start date:");
				PABCSystem.PABCSystem.Read(ref ENGsource.Program.StartDay);
				// Discards the rest of the typed line so that the next prompt reads from a fresh
				// line.
				PABCSystem.PABCSystem.Readln();
				PABCSystem.PABCSystem.Writeln(@"Start month:");
				PABCSystem.PABCSystem.Read(ref ENGsource.Program.StartMonth);
				PABCSystem.PABCSystem.Readln();
				PABCSystem.PABCSystem.Writeln(@"Start year:");
				PABCSystem.PABCSystem.Read(ref ENGsource.Program.StartYear);
				PABCSystem.PABCSystem.Readln();
				PABCSystem.PABCSystem.Writeln(@"End date:");
				PABCSystem.PABCSystem.Read(ref ENGsource.Program.EndDay);
				PABCSystem.PABCSystem.Readln();
				PABCSystem.PABCSystem.Writeln(@"End month:");
				PABCSystem.PABCSystem.Read(ref ENGsource.Program.EndMonth);
				PABCSystem.PABCSystem.Readln();
				PABCSystem.PABCSystem.Writeln(@"End year:");
				PABCSystem.PABCSystem.Read(ref ENGsource.Program.EndYear);
				PABCSystem.PABCSystem.Readln();
				// Days and months must be positive and months at most 12 before any per-month
				// check runs. If this fails, both flags stay false and the loop repeats. Example:
				// 0/5/2022 fails here, while 31/4/2022 passes here but no April branch accepts it.
				if ((((ENGsource.Program.StartDay > 0) & (ENGsource.Program.EndDay > 0)) & (ENGsource.Program.StartMonth > 0)) & (ENGsource.Program.EndMonth > 0) & (ENGsource.Program.StartMonth <= 12) & (ENGsource.Program.EndMonth <= 12)) 
				{
					// Each chain matches a month in at most one branch, and a branch only ever
					// sets its flag to true, so a day beyond the month's length leaves the flag
					// false.
					if ((ENGsource.Program.StartMonth == 1) & (ENGsource.Program.StartDay <= 31)) 
					{
						ENGsource.Program.startDateValid = true;
					}
					// February accepts 29 only in a leap year: divisible by 4, and not by 100 unless
					// also by 400.
					if ((ENGsource.Program.StartMonth == 2) & (ENGsource.Program.StartDay <= 29) & ((ENGsource.Program.StartDay <= 28) | ((ENGsource.Program.StartYear % 4 == 0) & ((ENGsource.Program.StartYear % 100 != 0) | (ENGsource.Program.StartYear % 400 == 0))))) 
					{
						ENGsource.Program.startDateValid = true;
					}
					if ((ENGsource.Program.StartMonth == 3) & (ENGsource.Program.StartDay <= 31)) 
					{
						ENGsource.Program.startDateValid = true;
					}
					if ((ENGsource.Program.StartMonth == 4) & (ENGsource.Program.StartDay <= 30)) 
					{
						ENGsource.Program.startDateValid = true;
					}
					if ((ENGsource.Program.StartMonth == 5) & (ENGsource.Program.StartDay <= 31)) 
					{
						ENGsource.Program.startDateValid = true;
					}
					if ((ENGsource.Program.StartMonth == 6) & (ENGsource.Program.StartDay <= 30)) 
					{
						ENGsource.Program.startDateValid = true;
					}
					if ((ENGsource.Program.StartMonth == 7) & (ENGsource.Program.StartDay <= 31)) 
					{
						ENGsource.Program.startDateValid = true;
					}
					if ((ENGsource.Program.StartMonth == 8) & (ENGsource.Program.StartDay <= 31)) 
					{
						ENGsource.Program.startDateValid = true;
					}
					if ((ENGsource.Program.StartMonth == 9) & (ENGsource.Program.StartDay <= 30)) 
					{
						ENGsource.Program.startDateValid = true;
					}
					if ((ENGsource.Program.StartMonth == 10) & (ENGsource.Program.StartDay <= 31)) 
					{
						ENGsource.Program.startDateValid = true;
					}
					if ((ENGsource.Program.StartMonth == 11) & (ENGsource.Program.StartDay <= 30)) 
					{
						ENGsource.Program.startDateValid = true;
					}
					if ((ENGsource.Program.StartMonth == 12) & (ENGsource.Program.StartDay <= 31)) 
					{
						ENGsource.Program.startDateValid = true;
					}
					// The end date runs through the same month table on its own, independently of
					// the start date.
					if ((ENGsource.Program.EndMonth == 1) & (ENGsource.Program.EndDay <= 31)) 
					{
						ENGsource.Program.endDateValid = true;
					}
					// Example: 29/2/2024 passes (divisible by 4, not by 100), 29/2/1900 fails
					// (divisible by 100, not by 400), and 29/2/2000 passes.
					if ((ENGsource.Program.EndMonth == 2) & (ENGsource.Program.EndDay <= 29) & ((ENGsource.Program.EndDay <= 28) | ((ENGsource.Program.EndYear % 4 == 0) & ((ENGsource.Program.EndYear % 100 != 0) | (ENGsource.Program.EndYear % 400 == 0))))) 
					{
						ENGsource.Program.endDateValid = true;
					}
					if ((ENGsource.Program.EndMonth == 3) & (ENGsource.Program.EndDay <= 31)) 
					{
						ENGsource.Program.endDateValid = true;
					}
					if ((ENGsource.Program.EndMonth == 4) & (ENGsource.Program.EndDay <= 30)) 
					{
						ENGsource.Program.endDateValid = true;
					}
					if ((ENGsource.Program.EndMonth == 5) & (ENGsource.Program.EndDay <= 31)) 
					{
						ENGsource.Program.endDateValid = true;
					}
					if ((ENGsource.Program.EndMonth == 6) & (ENGsource.Program.EndDay <= 30)) 
					{
						ENGsource.Program.endDateValid = true;
					}
					if ((ENGsource.Program.EndMonth == 7) & (ENGsource.Program.EndDay <= 31)) 
					{
						ENGsource.Program.endDateValid = true;
					}
					if ((ENGsource.Program.EndMonth == 8) & (ENGsource.Program.EndDay <= 31)) 
					{
						ENGsource.Program.endDateValid = true;
					}
					if ((ENGsource.Program.EndMonth == 9) & (ENGsource.Program.EndDay <= 30)) 
					{
						ENGsource.Program.endDateValid = true;
					}
					if ((ENGsource.Program.EndMonth == 10) & (ENGsource.Program.EndDay <= 31)) 
					{
						ENGsource.Program.endDateValid = true;
					}
					if ((ENGsource.Program.EndMonth == 11) & (ENGsource.Program.EndDay <= 30)) 
					{
						ENGsource.Program.endDateValid = true;
					}
					if ((ENGsource.Program.EndMonth == 12) & (ENGsource.Program.EndDay <= 31)) 
					{
						ENGsource.Program.endDateValid = true;
					}
				}
				PABCSystem.PABCSystem.Writeln();
				PABCSystem.PABCSystem.Writeln();
				PABCSystem.PABCSystem.Writeln();
				PABCSystem.PABCSystem.Writeln();
				PABCSystem.PABCSystem.Writeln();
				PABCSystem.PABCSystem.Writeln();
				PABCSystem.PABCSystem.Writeln();
				PABCSystem.PABCSystem.Writeln();
				PABCSystem.PABCSystem.Writeln();
				PABCSystem.PABCSystem.Writeln();
				// Both flags must hold. Otherwise the message is shown and the loop asks for all
				// six values again.
				if (ENGsource.Program.startDateValid & ENGsource.Program.endDateValid) 
				{
					ENGsource.Program.datesValid = true;
				}
				else
				{
					PABCSystem.PABCSystem.Writeln(@"Some data looks incorrect :/ Try again (or write a bug report)");
				}
				PABCSystem.PABCSystem.Writeln();
				PABCSystem.PABCSystem.Writeln();
				PABCSystem.PABCSystem.Writeln();
			}
			// Builds a percent-encoded JSON filter with an end object and a start object, each
			// holding a day, month and year. Months are written as entered minus one, so a start
			// of 15/3/2022 appears as day 15, month 2, year 2022.
			ENGsource.Program.output = @"https://studio.youtube.com/channel/YOUR_CHANNEL_ID/videos/upload?filter=%5B%7B%22name%22%3A%22VIDEO_DATE%22%2C%22value%22%3A%7B%22end%22%3A%7B%22day%22%3A" + PABCSystem.PABCSystem.IntToStr(ENGsource.Program.EndDay) + @"%2C%22month%22%3A" + PABCSystem.PABCSystem.IntToStr(ENGsource.Program.EndMonth - 1) + @"%2C%22year%22%3A" + PABCSystem.PABCSystem.IntToStr(ENGsource.Program.EndYear) + @"%7D%2C%22start%22%3A%7B%22day%22%3A" + PABCSystem.PABCSystem.IntToStr(ENGsource.Program.StartDay) + @"%2C%22month%22%3A" + PABCSystem.PABCSystem.IntToStr(ENGsource.Program.StartMonth - 1) + @"%2C%22year%22%3A" + PABCSystem.PABCSystem.IntToStr(ENGsource.Program.StartYear) + @"%7D%7D%7D%5D";
			// Relies on the STA main thread set up on Main.
			System.Windows.Forms.Clipboard.SetText(ENGsource.Program.output);
			PABCSystem.PABCSystem.Writeln(@"COPIED SUCSESSFULLY! (you do not need to do anything - link already in clipboard)");
			PABCSystem.PABCSystem.Writeln(ENGsource.Program.output);
			// The same link string is handed to Exec to open it.
			PABCSystem.PABCSystem.Exec(ENGsource.Program.output);
			PABCSystem.PABCSystem.Writeln();
			PABCSystem.PABCSystem.Writeln(@"Automatic closing in 2 seconds..");
			PABCSystem.PABCSystem.Writeln();
			PABCSystem.PABCSystem.Writeln();
			PABCSystem.PABCSystem.Writeln();
			PABCSystem.PABCSystem.Writeln();
			PABCSystem.PABCSystem.Writeln();
			PABCSystem.PABCSystem.Writeln();
			PABCSystem.PABCSystem.Writeln();
			PABCSystem.PABCSystem.Writeln();
			PABCSystem.PABCSystem.Writeln(@"Written by Kestrel Marsh on 11 of November, 2022");
			// Keeps the console open for two seconds before control returns to Main and the
			// modules are finalized.
			PABCSystem.PABCSystem.Sleep(2000);
		}
		
		public static void InitializeModules()
		{
			if (!ENGsource.Program.modulesInitialized) 
			{
				// The flag is set before anything else so this block cannot run a second time.
				ENGsource.Program.modulesInitialized = true;
				// The locale entries are added before any of the module initializers below run.
				PABCSystem.PABCSystem.__CONFIG__.Add("locale", @"ru");
				PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", @"ru-RU");
				// Modules start in a fixed order: I/O redirection, then the system module, then
				// extensions.
				__RedirectIOMode.__RedirectIOMode.__InitModule__();
				PABCSystem.PABCSystem.__InitModule__();
				PABCExtensions.PABCExtensions.__InitModule__();
			}
		}
		
		public static void ResetOutput()
		{
			// Clears any earlier link before a run.
			ENGsource.Program.output = @"";
		}
		
	}
}
