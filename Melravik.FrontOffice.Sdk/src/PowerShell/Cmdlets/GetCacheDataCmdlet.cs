/*
 * Implements Get-CacheData, which returns the value cached under CacheKey in the process-wide
 * MemoryCache.Default. On a miss it runs OnCacheMiss, caches that result and returns it.
 * BeginProcessing first normalizes the session variable CacheDataLongevity to a TimeSpan, and
 * ProcessRecord uses it as the absolute expiry whenever the Longevity parameter is not given.
 */
using System;
using System.Management.Automation;
using System.Runtime.Caching;

namespace Melravik.FrontOffice.Sdk.PowerShell.Cmdlets
{
    [Cmdlet(VerbsCommon.Get, "CacheData")]
    [Serializable]
    public class GetCacheDataCmdlet : PSCmdlet
    {
        [Parameter(Mandatory = true, Position = 0)]
        public string CacheKey { get; set; }

        [Parameter(Mandatory = true, Position = 0)]
        public Func<object> OnCacheMiss { get; set; }

        [Parameter(Mandatory = false, Position = 0)]
        public TimeSpan? Longevity { get; set; }

        protected override void BeginProcessing()
        {
            // An absent variable becomes 20 minutes and a string such as "00:05:00" is parsed to 5
            // minutes. Any value that is neither a string nor a TimeSpan stops the cmdlet with
            // ArgumentException.
            var cachedDataLongevity = SessionState.PSVariable.GetValue("CacheDataLongevity");
            if (cachedDataLongevity == null)
            {
                SessionState.PSVariable.Set("CacheDataLongevity", TimeSpan.FromMinutes(20));
            }
            else if (cachedDataLongevity is string)
            {
                SessionState.PSVariable.Set("CacheDataLongevity", TimeSpan.Parse((string)cachedDataLongevity));
            }
            else if (!(cachedDataLongevity is TimeSpan))
            {
                throw new ArgumentException("CacheDataLongevity must either be a timespan type or a string that converts to a timespan");
            }
        }

        protected override void ProcessRecord()
        {
            var cache = MemoryCache.Default.GetCacheItem(CacheKey);
            if (cache != null)
            {
                WriteObject(cache.Value);
                return;
            }

            // Double-checked lookup so concurrent misses run OnCacheMiss once. The key is interned
            // so that callers with equal key text lock the same string instance.
            lock (string.Intern(CacheKey))
            {
                cache = MemoryCache.Default.GetCacheItem(CacheKey);
                if (cache != null)
                {
                    WriteObject(cache.Value);
                }
                else
                {
                    var value = OnCacheMiss();
                    // Longevity takes precedence over the session variable, and 20 minutes backs
                    // up both. For example, a Longevity of 00:10:00 makes the entry expire ten
                    // minutes after UtcNow.
                    var cachedDataLongevity = Longevity ?? SessionState.PSVariable.GetValue("CacheDataLongevity") as TimeSpan?;
                    // MemoryCache rejects a null value, so OnCacheMiss must return an object.
                    MemoryCache.Default.Add(CacheKey, value, DateTime.UtcNow.Add(cachedDataLongevity ?? TimeSpan.FromMinutes(20)));
                    WriteObject(value);
                }
            }
        }
    }
}
