/*
 * Splits time since a fixed start date into back-to-back seasons of seasonSplit seconds and tracks
 * which season the server time falls in. Run, called with fresh server times, fires OnSeasonFinish
 * when the index advances.
 */
using System;

namespace SeasonCal
{
	public class SeasonTimer
	{
		private DateTime startTime;
		private int seasonSplit;
		private int lastRunSeasonIdx;
		private int crtRunSeasonIdx;
		public event SeasonFinish OnSeasonFinish;

		//get crt sesons idx
		public int CrtRunSeason{
			get{ 
				return crtRunSeasonIdx;
			}
		}
		public DateTime CrtSeasonEndTime{
			get{
				// The end is the next season's start: index 2 ends at startTime plus 3 ×
				// seasonSplit seconds.
				return startTime.AddSeconds(seasonSplit * (crtRunSeasonIdx + 1));
			}
		}
		public DateTime CrtSeasonStartTime{
			get{
				return startTime.AddSeconds(seasonSplit * crtRunSeasonIdx);
			}
		}
		public SeasonTimer(DateTime serverTime)
		{
			startTime=new DateTime(2017,5,10);
			seasonSplit = 604800;
            // Both indexes start equal, so no event fires until a later Run sees a higher index.
            lastRunSeasonIdx = GetSeasonIdx(serverTime); 
            crtRunSeasonIdx = GetSeasonIdx(serverTime); 
		}

		public void Run (DateTime serverTime)
        {            
            // The cast truncates TotalSeconds before integer division: 1,300,000 / 604800 gives 2.
            crtRunSeasonIdx = (int)(serverTime - startTime).TotalSeconds / seasonSplit;
			// A jump over several seasons fires once, passing only the previous index.
			if (crtRunSeasonIdx > lastRunSeasonIdx && OnSeasonFinish != null) {
				OnSeasonFinish (lastRunSeasonIdx);
			}
			lastRunSeasonIdx = crtRunSeasonIdx;
        }
        public int GetSeasonIdx(DateTime serverTime)
        {
            return (int)(serverTime - startTime).TotalSeconds / seasonSplit;
        }
	}
    public delegate void SeasonFinish(int finishSeasonIdx );
}
