/*
 * Pairs an Id with the DateTime at which it was cached, with no logic.
 */
using System;


namespace Zaldazo.Backend.Service.ServiceModel.Types
{
   public class RecentlyViewedCacheItem

   {
       public int Id { get; set; }
       public DateTime CachedDate { get; set; }
   }
}
