using System;

namespace scoreboard_2019
{
    public partial class TotalVariables : Notifier
    {
        public string CreateStatistics(int ReportType)
        {
            throw new NotImplementedException();
        }
    }
}
