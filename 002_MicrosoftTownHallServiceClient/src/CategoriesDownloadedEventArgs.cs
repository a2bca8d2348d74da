/*
 * Event data for CategoriesDownloaded handlers. It carries the downloaded category list, which is
 * null when the download or parsing failed, and the UTC time the result was reported.
 */
using System;

namespace Microsoft.TownHall.ServiceClient
{
    public class CategoriesDownloadedEventArgs : EventArgs
    {
        public CategoryList Categories { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        
        /// <summary>
        /// Initializes a new instance of the CategoriesDownloadedEventArgs class.
        /// </summary>
        public CategoriesDownloadedEventArgs(CategoryList categories, DateTime updatedDateTime)
        {
            Categories = categories;
            UpdatedDateTime = updatedDateTime;
        }
    }
}
