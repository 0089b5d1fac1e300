/*
 * Lists cache lifetimes as counts of seconds, held as Int32 values.
 */
using System;

namespace CoreData.Domains.Contracts
{
    public enum CacheDuration
        : Int32
    {
        NO_CACHE = 0,
        ONE_MINUTE = 60,
        /// <summary>
        /// Each unit multiplies an earlier one, so QUARTER_HOUR is 900 and ONE_DAY 86400.
        /// </summary>
        QUARTER_HOUR = ONE_MINUTE * 15,
        ONE_HOUR = ONE_MINUTE * 60,
        ONE_DAY = ONE_HOUR * 24,
        ONE_WEEK = ONE_DAY * 7,
        ONE_MONTH = 2629743,
        THREE_MONTH = ONE_MONTH * 3
    }
}
