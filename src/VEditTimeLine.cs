using System.Collections.Generic;

namespace VideoConVerterApp
{
    public struct VideoTimespan
    {
        public string OutName;

        public long StartTime;

        public long EndTime;

        public bool IsSave;

        /// <summary>
        /// Every new span starts with IsSave true.
        /// </summary>
        public VideoTimespan(long startTime, long endTime,string outName = "")
        {
            StartTime = startTime;
            EndTime = endTime;
            OutName = outName;
            IsSave = true;
        }

        /// <summary>
        /// Being a struct, calling this on a copy, such as a list element read out, leaves the
        /// original unchanged.
        /// </summary>
        public void SetNoSave()
        {
            IsSave = false;
        }
    }

  public  class TrimInfo
    {
       public List<VideoTimespan> ItemTimespans;

       public bool IsMerge;
    }


}
