/*
 * Holds twelve categories and a small list of scope ranges in memory, and fills the ranges in for
 * whichever category is asked for. GetCategoriesAsync hands back the category list as it stands.
 * GetRangesAsync first adds or removes the range with Id "3" depending on whether the category is
 * "6", then rewrites each range's CategoryId, Description and image names for the requested
 * category. Both lists live in fields, and the same Range objects are edited in place and returned
 * on every call. A list a caller got earlier therefore changes when GetRangesAsync runs again for
 * another category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RangeFinder.Models;

namespace RangeFinder
{
    public class MockDataStore : IDataStore
    {
        /// <summary>
        /// Ids run "1" to "12" as strings. GetRangesAsync's three switches match on these same
        /// strings, so a new category also needs a case in each switch or its ranges keep the
        /// previous category's text and images.
        /// </summary>
        List<Category> categories;
        /// <summary>
        /// Shared and mutable: GetRangesAsync adds to and removes from this list in place, so its
        /// contents depend on the last category asked for.
        /// </summary>
        List<Range> ranges;

        public MockDataStore()
        {
            categories = new List<Category>
            {
                new Category { Id = "1", Name = "AKM", Description="" },
                new Category { Id = "2", Name="AUG A3", Description=""},
                new Category { Id = "3", Name="AWM", Description="" },
                new Category { Id = "4", Name="Groza", Description=""},
                new Category { Id = "5", Name = "Kar98k", Description="" },
                new Category { Id = "6", Name = "M16A4", Description="" },
                new Category { Id = "7", Name = "M24", Description=""},
                new Category { Id = "8", Name = "M416", Description="" },
                new Category { Id = "9", Name = "Mini 14", Description="" },
                new Category { Id = "10", Name = "Mk14 EBR", Description="" },
                new Category { Id = "11", Name = "SCAR-L", Description="" },
                new Category { Id = "12", Name = "SKS", Description="" },

            };

            // Starts with Ids "1", "2" and "3". The loop in GetRangesAsync sends Id "1" to the 2x
            // switch, "2" to the 4x switch and every other Id to the 8x switch.
            ranges = new List<Range>()
            {
                new Range {Id = "1", Name = "2x", Description=""},
                new Range {Id = "2", Name = "4x", Description=""},
                new Range {Id = "3", Name = "8x", Description=""}

            };
        }
 
        /// <summary>
        /// Task.FromResult wraps the field in an already completed task, so the await finishes at
        /// once. forceRefresh is not read, and the caller receives the live list rather than a
        /// copy.
        /// </summary>
        public async Task<IEnumerable<Category>> GetCategoriesAsync(bool forceRefresh = false)
        {
            return await Task.FromResult(categories);
        }


        /// <summary>
        /// Returns the shared range list after matching its membership and fields to categoryID.
        /// For example, a call with "8" ends with three ranges whose CategoryId is "8", whose
        /// Descriptions carry that category's text, and whose 4x entry has the image set shared by
        /// categories 2, 6, 8 and 11.
        /// </summary>
        public async Task<IEnumerable<Range>> GetRangesAsync(string categoryID)
        {
            // returnRanges is the ranges field itself, since Task.FromResult keeps the same
            // reference. The Remove and Add below therefore change the list every later call
            // starts from.
            var returnRanges = await Task.FromResult(ranges);
            // Keeps the 8x entry present for every category except "6". Trace: a call with "6"
            // finds Id "3" and removes it, leaving two ranges. A later call with "1" finds no Id
            // "3" and appends a fresh one at the end, which restores the 2x, 4x, 8x order.
            // Repeated calls with "6", or with ids other than "6", change nothing here.
            if(returnRanges.Where(x=>x.Id == "3").Count() > 0)
            {
                if(categoryID == "6")
                {
                    // Only the first match is removed. The enclosing check guarantees a match
                    // exists, so FirstOrDefault never yields null here.
                    returnRanges.Remove(returnRanges.Where(x=>x.Id == "3").FirstOrDefault());
                }
            }
            else
            {
                // The new range starts with empty image fields; the 8x branch of the loop below
                // fills them when categoryID is one of "1" to "12".
                if(categoryID != "6")
                    returnRanges.Add(new Range {Id = "3", Name = "8x", Description=""});
            }

            // Each branch sets CategoryId unconditionally, then a switch on categoryID sets
            // Description and images. An id outside "1" to "12" matches no case, so only
            // CategoryId changes and the other fields keep what an earlier call set.
            foreach(var range in returnRanges)
            {
                // In the 2x branch, every category gets the same three images and only Description
                // differs; ImageUrl4 is not assigned in this branch.
                if(range.Id == "1")
                {
                    range.CategoryId = categoryID;
                    // Each case needs its own break; adding a category means adding a case here
                    // with all three images.
                    switch(categoryID)
                    {
                        case "1":
                        range.Description = "AKM with 2x scope";
                        range.ImageUrl1 = "txhundmgeneric.png";
                        range.ImageUrl2 = "txtwomgeneric.png";
                        range.ImageUrl3 = "txthrmgeneric.png";
                        break;
                        case "2":
                        range.Description = "AUG A3 with 2x scope";
                        range.ImageUrl1 = "txhundmgeneric.png";
                        range.ImageUrl2 = "txtwomgeneric.png";
                        range.ImageUrl3 = "txthrmgeneric.png";
                        break;
                        case "3":
                        range.Description = "AWM with 2x scope";
                        range.ImageUrl1 = "txhundmgeneric.png";
                        range.ImageUrl2 = "txtwomgeneric.png";
                        range.ImageUrl3 = "txthrmgeneric.png";
                        break;
                        case "4":
                        range.Description = "Groza with 2x scope";
                        range.ImageUrl1 = "txhundmgeneric.png";
                        range.ImageUrl2 = "txtwomgeneric.png";
                        range.ImageUrl3 = "txthrmgeneric.png";
                        break;
                        case "5":
                        range.Description = "Kar98k with 2x scope";
                        range.ImageUrl1 = "txhundmgeneric.png";
                        range.ImageUrl2 = "txtwomgeneric.png";
                        range.ImageUrl3 = "txthrmgeneric.png";
                        break;
                        case "6":
                        range.Description = "M16A4 with 2x scope";
                        range.ImageUrl1 = "txhundmgeneric.png";
                        range.ImageUrl2 = "txtwomgeneric.png";
                        range.ImageUrl3 = "txthrmgeneric.png";
                        break;
                        case "7":
                        range.Description = "M24 with 2x scope";
                        range.ImageUrl1 = "txhundmgeneric.png";
                        range.ImageUrl2 = "txtwomgeneric.png";
                        range.ImageUrl3 = "txthrmgeneric.png";
                        break;
                        case "8":
                        range.Description = "M416 with 2x scope";
                        range.ImageUrl1 = "txhundmgeneric.png";
                        range.ImageUrl2 = "txtwomgeneric.png";
                        range.ImageUrl3 = "txthrmgeneric.png";
                        break;
                        case "9":
                        range.Description = "Mini14 with 2x scope";
                        range.ImageUrl1 = "txhundmgeneric.png";
                        range.ImageUrl2 = "txtwomgeneric.png";
                        range.ImageUrl3 = "txthrmgeneric.png";
                        break;
                        case "10":
                        range.Description = "Mk14 EBR with 2x scope";
                        range.ImageUrl1 = "txhundmgeneric.png";
                        range.ImageUrl2 = "txtwomgeneric.png";
                        range.ImageUrl3 = "txthrmgeneric.png";
                        break;
                        case "11":
                        range.Description = "SCAR-L with 2x scope";
                        range.ImageUrl1 = "txhundmgeneric.png";
                        range.ImageUrl2 = "txtwomgeneric.png";
                        range.ImageUrl3 = "txthrmgeneric.png";
                        break;
                        case "12":
                        range.Description = "SKS 98 with 2x scope";
                        range.ImageUrl1 = "txhundmgeneric.png";
                        range.ImageUrl2 = "txtwomgeneric.png";
                        range.ImageUrl3 = "txthrmgeneric.png";
                        break;
                    }
                }
                else if(range.Id == "2")
                {
                    // CategoryId is recorded even when the switch below matches no case.
                    range.CategoryId = categoryID;
                    // Several 4x cases set only ImageUrl1, ImageUrl2 and ImageUrl4; their ImageUrl3
                    // stays empty rather than keep an earlier weapon's.
                    range.ImageUrl3 = null;
                    // The 4x image sets fall into three groups. Categories 1 and 4 get four images
                    // including ImageUrl3, differing only in ImageUrl2. Categories 2, 6, 8 and 11
                    // share one three-image set. Categories 3, 5, 7, 9, 10 and 12 share another.
                    switch(categoryID)
                    {
                        // One of the only two 4x cases that assign ImageUrl3, replacing the null
                        // set above.
                        case "1":
                        range.Description = "AKM with 4x scope";
                        range.ImageUrl1 = "fxarsvnhundmgeneric.png";
                        range.ImageUrl2 = "fxarsvntwomgeneric.png";
                        range.ImageUrl3 = "fxarsvnthrmgeneric.png";
                        range.ImageUrl4 = "fxarsvnfourmgeneric.png";
                        break;
                        case "2":
                        range.Description = "AUG A3 with 4x scope";
                        range.ImageUrl1 = "fxarfvhundmgeneric.png";
                        range.ImageUrl2 = "fxarfvtwomgeneric.png";
                        range.ImageUrl4 = "fxarfvfourmgeneric.png";
                        break;
                        case "3":
                        range.Description = "AWM with 4x scope";
                        range.ImageUrl1 = "fxsniperhundmgeneric.png";
                        range.ImageUrl2 = "fxsnipertwomgeneric.png";
                        range.ImageUrl4 = "fxsniperfourmgeneric.png";
                        break;
                        case "4":
                        range.Description = "Groza with 4x scope";
                        range.ImageUrl1 = "fxarsvnhundmgeneric.png";
                        // Only this image differs from category "1"'s 4x set.
                        range.ImageUrl2 = "fxarsvntwomgroza.png";
                        range.ImageUrl3 = "fxarsvnthrmgeneric.png";
                        range.ImageUrl4 = "fxarsvnfourmgeneric.png";
                        break;
                        case "5":
                        range.Description = "Kar98k with 4x scope";
                        range.ImageUrl1 = "fxsniperhundmgeneric.png";
                        range.ImageUrl2 = "fxsnipertwomgeneric.png";
                        range.ImageUrl4 = "fxsniperfourmgeneric.png";
                        break;
                        case "6":
                        range.Description = "M16A4 with 4x scope";
                        range.ImageUrl1 = "fxarfvhundmgeneric.png";
                        range.ImageUrl2 = "fxarfvtwomgeneric.png";
                        range.ImageUrl4 = "fxarfvfourmgeneric.png";
                        break;
                        case "7":
                        range.Description = "M24 with 4x scope";
                        range.ImageUrl1 = "fxsniperhundmgeneric.png";
                        range.ImageUrl2 = "fxsnipertwomgeneric.png";
                        range.ImageUrl4 = "fxsniperfourmgeneric.png";
                        break;
                        case "8":
                        range.Description = "M416 with 4x scope";
                        range.ImageUrl1 = "fxarfvhundmgeneric.png";
                        range.ImageUrl2 = "fxarfvtwomgeneric.png";
                        range.ImageUrl4 = "fxarfvfourmgeneric.png";
                        break;
                        case "9":
                        range.Description = "Mini14 with 4x scope";
                        range.ImageUrl1 = "fxsniperhundmgeneric.png";
                        range.ImageUrl2 = "fxsnipertwomgeneric.png";
                        range.ImageUrl4 = "fxsniperfourmgeneric.png";
                        break;
                        case "10":
                        range.Description = "Mk14 EBR with 4x scope";
                        range.ImageUrl1 = "fxsniperhundmgeneric.png";
                        range.ImageUrl2 = "fxsnipertwomgeneric.png";
                        range.ImageUrl4 = "fxsniperfourmgeneric.png";
                        break;
                        case "11":
                        range.Description = "SCAR-L with 4x scope";
                        range.ImageUrl1 = "fxarfvhundmgeneric.png";
                        range.ImageUrl2 = "fxarfvtwomgeneric.png";
                        range.ImageUrl4 = "fxarfvfourmgeneric.png";
                        break;
                        case "12":
                        range.Description = "SKS 98 with 4x scope";
                        range.ImageUrl1 = "fxsniperhundmgeneric.png";
                        range.ImageUrl2 = "fxsnipertwomgeneric.png";
                        range.ImageUrl4 = "fxsniperfourmgeneric.png";
                        break;
                    }
                }
                else
                {
                    // Reached for Id "3" and for any Id other than "1" or "2", so a range with an
                    // unexpected Id would be filled as an 8x entry.
                    range.CategoryId = categoryID;
                    // Every category gets the same four 8x images except "12", whose ImageUrl3
                    // differs.
                    switch(categoryID)
                    {
                        case "1":
                        range.Description = "AKM with 8x scope";
                        range.ImageUrl1 = "exhundmgeneric.png";
                        range.ImageUrl2 = "extwomgeneric.png";
                        range.ImageUrl3 = "exfourmkar.png";
                        range.ImageUrl4 = "exsvnmgeneric.png";
                        break;
                        case "2":
                        range.Description = "AUG A3 with 8x scope";
                        range.ImageUrl1 = "exhundmgeneric.png";
                        range.ImageUrl2 = "extwomgeneric.png";
                        range.ImageUrl3 = "exfourmkar.png";
                        range.ImageUrl4 = "exsvnmgeneric.png";
                        break;
                        case "3":
                        range.Description = "AWM with 8x scope";
                        range.ImageUrl1 = "exhundmgeneric.png";
                        range.ImageUrl2 = "extwomgeneric.png";
                        range.ImageUrl3 = "exfourmkar.png";
                        range.ImageUrl4 = "exsvnmgeneric.png";
                        break;
                        case "4":
                        range.Description = "Groza with 8x scope";
                        range.ImageUrl1 = "exhundmgeneric.png";
                        range.ImageUrl2 = "extwomgeneric.png";
                        range.ImageUrl3 = "exfourmkar.png";
                        range.ImageUrl4 = "exsvnmgeneric.png";
                        break;
                        case "5":
                        range.Description = "Kar98k with 8x scope";
                        range.ImageUrl1 = "exhundmgeneric.png";
                        range.ImageUrl2 = "extwomgeneric.png";
                        range.ImageUrl3 = "exfourmkar.png";
                        range.ImageUrl4 = "exsvnmgeneric.png";
                        break;
                        case "6":
                        range.Description = "M16A4 with 8x scope";
                        range.ImageUrl1 = "exhundmgeneric.png";
                        range.ImageUrl2 = "extwomgeneric.png";
                        range.ImageUrl3 = "exfourmkar.png";
                        range.ImageUrl4 = "exsvnmgeneric.png";
                        break;
                        case "7":
                        range.Description = "M24 with 8x scope";
                        range.ImageUrl1 = "exhundmgeneric.png";
                        range.ImageUrl2 = "extwomgeneric.png";
                        range.ImageUrl3 = "exfourmkar.png";
                        range.ImageUrl4 = "exsvnmgeneric.png";
                        break;
                        case "8":
                        range.Description = "M416 with 8x scope";
                        range.ImageUrl1 = "exhundmgeneric.png";
                        range.ImageUrl2 = "extwomgeneric.png";
                        range.ImageUrl3 = "exfourmkar.png";
                        range.ImageUrl4 = "exsvnmgeneric.png";
                        break;
                        case "9":
                        range.Description = "Mini14 with 8x scope";
                        range.ImageUrl1 = "exhundmgeneric.png";
                        range.ImageUrl2 = "extwomgeneric.png";
                        range.ImageUrl3 = "exfourmkar.png";
                        range.ImageUrl4 = "exsvnmgeneric.png";
                        break;
                        case "10":
                        range.Description = "Mk14 EBR with 8x scope";
                        range.ImageUrl1 = "exhundmgeneric.png";
                        range.ImageUrl2 = "extwomgeneric.png";
                        range.ImageUrl3 = "exfourmkar.png";
                        range.ImageUrl4 = "exsvnmgeneric.png";
                        break;
                        case "11":
                        range.Description = "SCAR-L with 8x scope";
                        range.ImageUrl1 = "exhundmgeneric.png";
                        range.ImageUrl2 = "extwomgeneric.png";
                        range.ImageUrl3 = "exfourmkar.png";
                        range.ImageUrl4 = "exsvnmgeneric.png";
                        break;
                        case "12":
                        range.Description = "SKS 98 with 8x scope";
                        range.ImageUrl1 = "exhundmgeneric.png";
                        range.ImageUrl2 = "extwomgeneric.png";
                        // The one 8x image that is not shared with the other categories.
                        range.ImageUrl3 = "exfourmsks.png";
                        range.ImageUrl4 = "exsvnmgeneric.png";
                        break;
                    }
                }
            }
            // For categoryID "6" the list holds the 2x and 4x entries; for any other value it also
            // holds the 8x entry, all stamped with that categoryID.
            return returnRanges;
        }
    }
}
