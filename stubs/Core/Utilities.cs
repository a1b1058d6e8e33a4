// Stand-in for the suite's framework: date helpers and the system configuration.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Welririx.Core
{
    public enum DateTimeType { Server }

    public static class DateTimeUtil
    {
        /// <summary>The current date and time of the server.</summary>
        public static DateTime GetCurrentDateTime(DateTimeType p_enType)
        {
            return ServerApplication.GetDateNow();
        }
    }

    public static class DateUtils
    {
        /// <summary>
        /// Business days (Saturday and Sunday are not) from a date: the first business day on or
        /// after it (before it, when not forward), moved on by the offset in business days, then
        /// the count of business days that follow in that direction.
        /// </summary>
        public static Result GetBusinessDays(out DateTime[] p_arBusinessDays, DateTime p_dtFrom, int p_iOffset, int p_iCount, bool p_bForward, UserInfo p_oUser)
        {
            List<DateTime> l_lDays = new List<DateTime>();
            int l_iStep = p_bForward ? 1 : -1;
            DateTime l_dtDay = p_dtFrom.Date;
            int l_iSkip = p_iOffset;
            while (l_lDays.Count < p_iCount)
            {
                if (l_dtDay.DayOfWeek != DayOfWeek.Saturday && l_dtDay.DayOfWeek != DayOfWeek.Sunday)
                {
                    if (l_iSkip > 0) l_iSkip--;
                    else l_lDays.Add(l_dtDay);
                }
                l_dtDay = l_dtDay.AddDays(l_iStep);
            }
            p_arBusinessDays = l_lDays.ToArray();
            return Result.Success;
        }
    }

    public static class SysConfig
    {
        /// <summary>The culture the suite formats for.</summary>
        public static CultureInfo Culture { get { return CultureInfo.CurrentCulture; } }
    }
}
