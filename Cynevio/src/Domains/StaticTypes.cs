/*
 * Enums that choose which static content item or static image a request fetches.
 */
using System;
using CoreData.Domains;
using Cirrious.CrossCore.Converters;

namespace Cynevio.Domains
{
    public enum StaticContent_Type
    {
        Handicap,
        History
    }

    public enum StaticImage_Type
    {
        Random,
        Table
    }
}
