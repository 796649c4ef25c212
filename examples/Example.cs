/*
 * Builds a season timer at the first argument's time, then runs it on every argument, the first
 * included, and prints the season after each.
 */
#:project ../src/SeasonCal.csproj
using SeasonCal;

var timer = new SeasonTimer(DateTime.Parse(args[0]));
Console.WriteLine($"season {timer.CrtRunSeason}: {timer.CrtSeasonStartTime:s} to {timer.CrtSeasonEndTime:s}");
timer.OnSeasonFinish += idx => Console.WriteLine($"season {idx} finished");
foreach (var time in args)
{
	timer.Run(DateTime.Parse(time));
	Console.WriteLine($"season {timer.CrtRunSeason}");
}
