/*
 * Expects seven-day seasons counted from Start; Run raises OnSeasonFinish once per forward jump,
 * with the index it left, and nothing within a season or backwards.
 */
using System;
using System.Collections.Generic;
using SeasonCal;
using Xunit;

public class SeasonTimerTests
{
	static readonly DateTime Start = new DateTime(2017, 5, 10);

	[Fact]
	public void IndexChangesOnTheSeasonBoundary()
	{
		var timer = new SeasonTimer(Start.AddDays(7).AddSeconds(-1));
		Assert.Equal(0, timer.CrtRunSeason);
		// One second earlier is still season 0, so the boundary instant belongs to the new season.
		Assert.Equal(1, timer.GetSeasonIdx(Start.AddDays(7)));
	}

	[Fact]
	public void BoundsOfCurrentSeason()
	{
		var timer = new SeasonTimer(Start.AddDays(10));
		Assert.Equal(Start.AddDays(7), timer.CrtSeasonStartTime);
		Assert.Equal(Start.AddDays(14), timer.CrtSeasonEndTime);
	}

	[Fact]
	public void RunRaisesOnceWithLastSeasonSeen()
	{
		var timer = new SeasonTimer(Start);
		var finished = new List<int>();
		timer.OnSeasonFinish += finished.Add;
		timer.Run(Start.AddDays(7));
		// Day 30 is season 4 (30 / 7 rounded down); skipping seasons 2 and 3 still raises only
		// once, with 1.
		timer.Run(Start.AddDays(30));
		Assert.Equal(4, timer.CrtRunSeason);
		Assert.Equal(new[] { 0, 1 }, finished);
	}

	[Fact]
	public void RunRaisesNothingInSameSeasonOrBack()
	{
		var timer = new SeasonTimer(Start);
		timer.Run(Start.AddDays(8));
		var finished = new List<int>();
		timer.OnSeasonFinish += finished.Add;
		timer.Run(Start.AddDays(13));
		timer.Run(Start);
		Assert.Equal(0, timer.CrtRunSeason);
		Assert.Empty(finished);
	}
}
