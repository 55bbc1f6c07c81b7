/*
 * Holds the shapes that Newtonsoft.Json fills from the loyalty service's JSON: an error body, a
 * member's tier and metric summary, and a coupon. MetricsData is the root of the summary. Its Tier
 * carries the current tier, the tier in progress and a list of TierInfo entries with their
 * MetricThresholds. Its Metrics groups four counter objects that share one set of fields. The
 * classes hold no logic, only setters. A nested object whose key is absent stays null, so a chain
 * such as results.Tier.CurrentTier.Name works only when every level arrived.
 */
using System;
using System.Collections.Generic;

namespace TalteNor.CheetahLoyalty.Model
{
    /// <summary>
    /// Sample Usage
    /// 
    ///   var err = JsonConvert.DeserializeObject&lt;CheetahError&gt;(content);
    ///  console.WriteLine("Error code: " + err.Code + "\nError name: " + err.Name + "\nError message: " + err.Message);
    /// </summary>


    public class CheetahError
    {
        /// <summary>
        /// These three properties carry no JsonProperty attribute, so they bind only through
        /// Newtonsoft's default name matching, which ignores case: "code", "name" and "message"
        /// fill them. A key spelled any other way leaves Code at 0 and the strings null.
        /// </summary>
        public int Code { get; set; }
        public String Name { get; set; }
        public String Message { get; set; }
    }



    /// <summary>
    /// Sample Usage
    /// 
    ///  var results = JsonConvert.DeserializeObject&lt;MetricsData&gt; (content);
    ///  console.WriteLine("Current tier  : " + results.Tier.CurrentTier.Name + " : " + results.Tier.CurrentTier.Label + "\nExpires on: " + results.MetricExpiration);
    ///  if (results.Tier.TierInProgression != null) console.WriteLine("Tier in progress  : " + results.Tier.TierInProgression + "\nExpires on: " + results.Tier.CurrentTier.ExpirationDate);
    ///  console.WriteLine("\nMetrics:\nVisits\nLabel           : " + results.Metrics.Visits.Label);
    ///  console.WriteLine("Lifetime redeem : " + results.Metrics.Visits.RedeemTotal);
    ///  console.WriteLine("Balance         : " + results.Metrics.Visits.Balance);
    ///  console.WriteLine("Points\nLabel           : " + results.Metrics.Points.Label);
    ///  console.WriteLine("LifetimeRedeem  : " + results.Metrics.Points.RedeemTotal);
    ///  console.WriteLine("Balance         : " + results.Metrics.Points.Balance);
    ///  console.WriteLine("Point\nLabel           : " + results.Metrics.Point.Label);
    ///  console.WriteLine("LifetimeRedeem  : " + results.Metrics.Point.RedeemTotal);
    ///  console.WriteLine("Balance         : " + results.Metrics.Point.Balance);
    ///  console.WriteLine("LifeTime        : " + results.Metrics.Point.LifeTime);
    ///  console.WriteLine("Last12Mo        : " + results.Metrics.Point.Last12mo);
    ///  console.WriteLine("YTD             : " + results.Metrics.Point.Ytd);
    ///  console.WriteLine("Last30D         : " + results.Metrics.Point.Last30d);
    ///  console.WriteLine("MTD             : " + results.Metrics.Point.Mtd);
    ///  console.WriteLine("Today           : " + results.Metrics.Point.Today);
    ///
    ///  console.WriteLine("Transactions\nLabel           : " + results.Metrics.Transactions.Label);
    ///  console.WriteLine("Lifetime redeem : " + results.Metrics.Transactions.RedeemTotal);
    ///  console.WriteLine("Balance         : " + results.Metrics.Transactions.Balance);
    ///
    ///  console.WriteLine("\nTiers:");
    ///  foreach (TierInfo tierinfo in results.Tier.Tiers)
    ///  {
    ///      console.Write(tierinfo.Name + "     " + tierinfo.Label + ", " + tierinfo.MetricThresholds.Point + ", " + tierinfo.MetricThresholds.Points + ", ");
    ///      tierinfo.Reward.ToString();
    ///  }
    /// </summary>  

    public class MetricsData
    {

        [Newtonsoft.Json.JsonProperty("tier")]
        public Tier Tier { get; set; }

        /// <summary>
        /// Being nullable, this becomes null for a missing key or JSON null rather than
        /// DateTime.MinValue.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("metric_expiration")]
        public DateTime? MetricExpiration { get; set; }

        [Newtonsoft.Json.JsonProperty("metrics")]
        public Metrics Metrics { get; set; }

    }



    /// <summary>
    /// Describes the member's tier state; CurrentTier and Tiers are separate objects, and nothing
    /// here links the current tier to its entry in Tiers.
    /// </summary>
    public class Tier
    {
        [Newtonsoft.Json.JsonProperty("current_tier")]
        public CurrentTier CurrentTier { get; set; }

        /// <summary>
        /// A plain string rather than a TierInfo; it is null when absent, which is what the sample
        /// usage tests before printing it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tier_in_progression")]
        public string TierInProgression { get; set; }

        [Newtonsoft.Json.JsonProperty("primary_metric_name")]
        public string PrimaryMetricName { get; set; }

        /// <summary>
        /// A list of metric names only, unlike MetricsData.Metrics, which carries the counter
        /// values.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("metrics")]
        public List<string> Metrics { get; set; }

        [Newtonsoft.Json.JsonProperty("expressions_exist")]
        public bool ExpressionsExist { get; set; }

        /// <summary>
        /// Null when the key is missing, so a foreach over it, as in the sample usage, needs the
        /// key present.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tiers")]
        public List<TierInfo> Tiers { get; set; }
    }
    public class CurrentTier
    {
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("label")]
        public string Label { get; set; }

        [Newtonsoft.Json.JsonProperty("expiration_date")]
        public DateTime? ExpirationDate { get; set; }
    }
    /// <summary>
    /// The keys "point" and "points" map to two distinct classes, so a payload that sends only one
    /// of them leaves the other property null.
    /// </summary>
    public class Metrics
    {
        [Newtonsoft.Json.JsonProperty("visits")]
        public Visits Visits { get; set; }

        [Newtonsoft.Json.JsonProperty("point")]
        public Point Point { get; set; }

        [Newtonsoft.Json.JsonProperty("points")]
        public Points Points { get; set; }

        [Newtonsoft.Json.JsonProperty("transactions")]
        public Transactions Transactions { get; set; }
    }
    /// <summary>
    /// Both thresholds are plain ints: a missing key gives 0, which cannot be told apart from a
    /// real zero threshold, and a JSON null makes Newtonsoft throw rather than bind.
    /// </summary>
    public class MetricThresholds
    {
        [Newtonsoft.Json.JsonProperty("point")]
        public int Point { get; set; }

        [Newtonsoft.Json.JsonProperty("points")]
        public int Points { get; set; }
    }
    /// <summary>
    /// Point, Points, Transactions and Visits declare the same nine int fields under the same keys,
    /// so a change to the counter payload has to be repeated in all four classes.
    /// </summary>
    public class Point
    {
        [Newtonsoft.Json.JsonProperty("label")]
        public string Label { get; set; }

        [Newtonsoft.Json.JsonProperty("redeem_total")]
        public int RedeemTotal { get; set; }

        [Newtonsoft.Json.JsonProperty("balance")]
        public int Balance { get; set; }

        [Newtonsoft.Json.JsonProperty("life_time")]
        public int LifeTime { get; set; }

        /// <summary>
        /// The window counters use the keys last_12mo, ytd, last_30d, mtd and today; each defaults
        /// to 0 when its key is missing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("last_12mo")]
        public int Last12mo { get; set; }

        [Newtonsoft.Json.JsonProperty("ytd")]
        public int Ytd { get; set; }

        [Newtonsoft.Json.JsonProperty("last_30d")]
        public int Last30d { get; set; }

        [Newtonsoft.Json.JsonProperty("mtd")]
        public int Mtd { get; set; }

        [Newtonsoft.Json.JsonProperty("today")]
        public int Today { get; set; }
    }

    /// <summary>
    /// Same layout as Point, bound from the "points" key of Metrics.
    /// </summary>
    public class Points
    {
        [Newtonsoft.Json.JsonProperty("label")]
        public string Label { get; set; }

        [Newtonsoft.Json.JsonProperty("redeem_total")]
        public int RedeemTotal { get; set; }

        [Newtonsoft.Json.JsonProperty("balance")]
        public int Balance { get; set; }

        [Newtonsoft.Json.JsonProperty("life_time")]
        public int LifeTime { get; set; }

        [Newtonsoft.Json.JsonProperty("last_12mo")]
        public int Last12mo { get; set; }

        [Newtonsoft.Json.JsonProperty("ytd")]
        public int Ytd { get; set; }

        [Newtonsoft.Json.JsonProperty("last_30d")]
        public int Last30d { get; set; }

        [Newtonsoft.Json.JsonProperty("mtd")]
        public int Mtd { get; set; }

        [Newtonsoft.Json.JsonProperty("today")]
        public int Today { get; set; }
    }

    /// <summary>
    /// Used both as an entry of Tier.Tiers and as ChallengeCategory.Tier, so a change to its fields
    /// affects both uses.
    /// </summary>
    public class TierInfo
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public int Id { get; set; }

        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("label")]
        public string Label { get; set; }

        /// <summary>
        /// Typed object, so Newtonsoft stores whatever JSON arrives as a JToken (JObject, JArray or
        /// JValue); the sample usage only calls ToString on it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("reward")]
        public object Reward { get; set; }

        [Newtonsoft.Json.JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Null when the entry has no "metric_thresholds" key; the sample usage reads .Point and
        /// .Points from it without a check.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("metric_thresholds")]
        public MetricThresholds MetricThresholds { get; set; }

        /// <summary>
        /// No JsonProperty attribute, unlike its siblings, so it binds only from a key matching
        /// "SortOrder" with case ignored; with snake_case payloads it otherwise stays 0.
        /// </summary>
        public int SortOrder { get; set; }
    }
    /// <summary>
    /// Same counter layout as Point, bound from the "transactions" key.
    /// </summary>
    public class Transactions
    {
        [Newtonsoft.Json.JsonProperty("label")]
        public string Label { get; set; }

        [Newtonsoft.Json.JsonProperty("redeem_total")]
        public int RedeemTotal { get; set; }

        [Newtonsoft.Json.JsonProperty("balance")]
        public int Balance { get; set; }

        [Newtonsoft.Json.JsonProperty("life_time")]
        public int LifeTime { get; set; }

        [Newtonsoft.Json.JsonProperty("last_12mo")]
        public int Last12mo { get; set; }

        [Newtonsoft.Json.JsonProperty("ytd")]
        public int Ytd { get; set; }

        [Newtonsoft.Json.JsonProperty("last_30d")]
        public int Last30d { get; set; }

        [Newtonsoft.Json.JsonProperty("mtd")]
        public int Mtd { get; set; }

        [Newtonsoft.Json.JsonProperty("today")]
        public int Today { get; set; }
    }
    /// <summary>
    /// Same counter layout as Point, bound from the "visits" key.
    /// </summary>
    public class Visits
    {
        [Newtonsoft.Json.JsonProperty("label")]
        public string Label { get; set; }

        [Newtonsoft.Json.JsonProperty("redeem_total")]
        public int RedeemTotal { get; set; }

        [Newtonsoft.Json.JsonProperty("balance")]
        public int Balance { get; set; }

        [Newtonsoft.Json.JsonProperty("life_time")]
        public int LifeTime { get; set; }

        [Newtonsoft.Json.JsonProperty("last_12mo")]
        public int Last12mo { get; set; }

        [Newtonsoft.Json.JsonProperty("ytd")]
        public int Ytd { get; set; }

        [Newtonsoft.Json.JsonProperty("last_30d")]
        public int Last30d { get; set; }

        [Newtonsoft.Json.JsonProperty("mtd")]
        public int Mtd { get; set; }

        [Newtonsoft.Json.JsonProperty("today")]
        public int Today { get; set; }
    }

    /// <summary>
    /// Three strings mapped by key; any that are missing deserialize as null, and nothing here
    /// checks that the barcode matches the code.
    /// </summary>
    public class Coupon
    {
        /// <summary>
        /// Unique code for this coupon 
        /// </summary>
        [Newtonsoft.Json.JsonProperty("code")]
        public string Code { get; set; }
        /// <summary>
        /// base-45 encoding of the unique integer coupon number. 
        /// This encoding allows most of the lettes, Digits default to Orange Square on Apple
        /// </summary>
        [Newtonsoft.Json.JsonProperty("barcode")]
        public string BarCode { get; set; }

        /// <summary>
        /// Barcode Standard type eg Code128, or Code39 (for use with Hero messaging client)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("barcode_std")]
        public string BarCodeStd { get; set; }
    }
}
