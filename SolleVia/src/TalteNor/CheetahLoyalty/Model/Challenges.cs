using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace TalteNor.CheetahLoyalty.Model
{
    /// <summary>
    ///  Sample Usage.
    ///  ChallengesData challengedata = JsonConvert.DeserializeObject&lt;ChallengesData&gt;(content);
    ///  console.WriteLine("\nChallenges Total pages = " + challengedata.TotalPages + " Total entries = " + challengedata.TotalEntries);
    ///  challengedata.Challenges.ForEach(Challenge =>
    ///  {
    ///  Console.Write("{0}\t{1}\t{2}\t{3}\n", Challenge.Heading, Challenge.Color, Challenge.Image1Bg, Challenge.ImageUrl );
    ///  console.WriteLine("InternalName   = " + Challenge.InternalName);
    ///  console.WriteLine("ResponseType   = " + Challenge.ResponseType);
    ///  console.WriteLine("Metric         = " + Challenge.Metric);
    ///  console.WriteLine("MetricName     = " + Challenge.MetricName);
    ///  console.WriteLine("MetricDisplay  = " + Challenge.MetricDisplayName);
    ///  console.WriteLine("MetricAmount   = " + Challenge.MetricAmount);
    ///  console.WriteLine("AwardAmount    = " + Challenge.AwardAmount);
    ///  console.WriteLine("StartPeriod    = " + Challenge.StartPeriod);
    ///  console.WriteLine("EndPeriod      = " + Challenge.EndPeriod);
    ///  console.WriteLine("ResponseStart  = " + Challenge.ResponseStartDate);
    ///  console.WriteLine("ResponseEnd    = " + Challenge.ResponseEndDate);
    ///  console.WriteLine("ResponseSchedule = " + Challenge.ResponseSchedule);
    ///  console.WriteLine("Heading        = " + Challenge.Heading);
    ///  console.WriteLine("SubHeading     = " + Challenge.Subheading);
    ///  console.WriteLine("Body           = " + Challenge.Body);
    ///  console.WriteLine("Subject        = " + Challenge.Subject);
    ///  console.WriteLine("Details        = " + Challenge.Details);
    ///  console.WriteLine("Action         = " + Challenge.Action);
    ///  console.WriteLine("HeadingColor   = " + Challenge.HeadingColor);
    ///  console.WriteLine("Color          = " + Challenge.Color);
    ///  console.WriteLine("BGColor        = " + Challenge.Bgcolor);
    ///  console.WriteLine("Heading_BGColor = " + Challenge.HeadingBgcolor);
    ///  console.WriteLine("Image_1_BG     = " + Challenge.Image1Bg);
    ///  console.WriteLine("LayoutId       = " + Challenge.LayoutId);
    ///  console.WriteLine("Image_URL      = " + Challenge.ImageUrl);
    ///  console.WriteLine("Thumb_Image_URL = " + Challenge.ThumbImageUrl);
    ///  console.WriteLine("Original_Image_URL = " + Challenge.OriginalImageUrl);
    ///  console.WriteLine("TriggerActivityType = " + Challenge.TriggerActivityType);
    ///  console.WriteLine("BusinessValue  = " + Challenge.BusinessValue);
    ///  console.WriteLine("Rank           = " + Challenge.Rank);
    ///
    ///  });
    /// </summary>
    public class ChallengesData
    {
        /// <summary>
        /// Paging totals describe the whole result set. Challenges holds only the current page.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("total_pages")]
        public int TotalPages { get; set; }

        [Newtonsoft.Json.JsonProperty("total_entries")]
        public int TotalEntries { get; set; }

        /// <summary>
        /// Null if the key is missing, in which case the ForEach call in the sample above throws.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("challenges")]
        public List<Challenge> Challenges { get; set; }
    }
    public class Challenge
    {
        /// <summary>
        /// Challenge Id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public int Id { get; set; }

        /// <summary>
        /// Internal Name given by merchant
        /// </summary>
        [Newtonsoft.Json.JsonProperty("internal_name")]
        public string InternalName { get; set; }

        /// <summary>
        /// Instant ( 0 ) or Non Instant ( 2 ) or Verification ( 1 )
        /// 
        /// Meaning of response type 
        /// 0 - Instant, No approval needed
        /// 1 - Verification, Needs Approval
        /// 2 - Non Instant, No Approval
        /// </summary>
        [Newtonsoft.Json.JsonProperty("response_type")]
        public string ResponseType { get; set; }

        /// <summary>
        ///  Metric it is related to. Could be Points, Visits or Amount
        /// </summary>
        [Newtonsoft.Json.JsonProperty("metric")]
        public string Metric { get; set; }

        /// <summary>
        /// Metric Name like Redeem Points. Visits etc
        /// </summary>
        [Newtonsoft.Json.JsonProperty("metric_name")]
        public string MetricName { get; set; }

        /// <summary>
        /// Metric Display Name
        /// </summary>
        [Newtonsoft.Json.JsonProperty("metric_display_name")]
        public string MetricDisplayName { get; set; }

        /// <summary>
        /// Metric Amount ( Decimal )
        /// </summary>
        [Newtonsoft.Json.JsonProperty("metric_amount")]
        public double MetricAmount { get; set; }

        /// <summary>
        /// Award Amount
        /// </summary>
        [Newtonsoft.Json.JsonProperty("award_amount")]
        public int AwardAmount { get; set; }

        /// <summary>
        /// Start date of the challenge
        /// </summary>
        [Newtonsoft.Json.JsonProperty("start_period")]
        public DateTime? StartPeriod { get; set; }

        /// <summary>
        /// End date of the challenge
        /// </summary>
        [Newtonsoft.Json.JsonProperty("end_period")]
        public DateTime? EndPeriod { get; set; }

        /// <summary>
        /// Start date of response
        /// </summary>
        [Newtonsoft.Json.JsonProperty("response_start_date")]
        public DateTime? ResponseStartDate { get; set; }

        /// <summary>
        /// End date of response
        /// </summary>
        [Newtonsoft.Json.JsonProperty("response_end_date")]
        public DateTime? ResponseEndDate { get; set; }

        /// <summary>
        /// Response schedule
        /// </summary>
        [Newtonsoft.Json.JsonProperty("response_schedule")]
        public object ResponseSchedule { get; set; }

        /// <summary>
        /// Heading
        /// </summary>
        [Newtonsoft.Json.JsonProperty("heading")]
        public string Heading { get; set; }

        /// <summary>
        /// Subheading
        /// </summary>
        [Newtonsoft.Json.JsonProperty("subheading")]
        public string Subheading { get; set; }

        /// <summary>
        /// Body
        /// </summary>
        [Newtonsoft.Json.JsonProperty("body")]
        public string Body { get; set; }

        /// <summary>
        /// Subject for the email to be sent for acceptance
        /// </summary>
        [Newtonsoft.Json.JsonProperty("subject")]
        public string Subject { get; set; }

        /// <summary>
        /// More details
        /// </summary>
        [Newtonsoft.Json.JsonProperty("details")]
        public string Details { get; set; }

        /// <summary>
        ///  Action
        /// </summary>
        [Newtonsoft.Json.JsonProperty("action")]
        public string Action { get; set; }

        /// <summary>
        ///  Heading color
        /// </summary>
        [Newtonsoft.Json.JsonProperty("heading_color")]
        public string HeadingColor { get; set; }

        /// <summary>
        /// Color
        /// </summary>
        [Newtonsoft.Json.JsonProperty("color")]
        public string Color { get; set; }

        /// <summary>
        /// Background color
        /// </summary>
        [Newtonsoft.Json.JsonProperty("bgcolor")]
        public string Bgcolor { get; set; }

        /// <summary>
        ///  Heading Background color
        /// </summary>
        [Newtonsoft.Json.JsonProperty("heading_bgcolor")]
        public string HeadingBgcolor { get; set; }

        /// <summary>
        ///  Image Background color
        /// </summary>
        [Newtonsoft.Json.JsonProperty("image1_bg")]
        public string Image1Bg { get; set; }

        /// <summary>
        /// Card layout used
        /// </summary>
        [Newtonsoft.Json.JsonProperty("layout_id")]
        public string LayoutId { get; set; }

        /// <summary>
        /// Image URL
        /// </summary>
        [Newtonsoft.Json.JsonProperty("image_url")]
        public string ImageUrl { get; set; }

        /// <summary>
        /// Thumbnail Image URL
        /// </summary>
        [Newtonsoft.Json.JsonProperty("thumb_image_url")]
        public string ThumbImageUrl { get; set; }

        /// <summary>
        /// Original image Url
        /// </summary>
        [Newtonsoft.Json.JsonProperty("original_image_url")]
        public string OriginalImageUrl { get; set; }

        /// <summary>
        /// Trigger Activity Type
        /// </summary>
        [Newtonsoft.Json.JsonProperty("trigger_activity_type")]
        public object TriggerActivityType { get; set; }

        /// <summary>
        /// Business value
        /// </summary>
        [Newtonsoft.Json.JsonProperty("business_value")]
        public string BusinessValue { get; set; }

        /// <summary>
        /// Rank
        /// </summary>
        [Newtonsoft.Json.JsonProperty("rank")]
        public string Rank { get; set; }

        /// <summary>
        /// Categories
        /// </summary> 
        [Newtonsoft.Json.JsonProperty("categories")]
        public List<string> Categories { get; set; }

        /// <summary>
        /// This will be true if the challenge requires the manual acceptance by the user
        /// </summary>
        [Newtonsoft.Json.JsonProperty("acceptance_required")]
        public bool AcceptanceRequired { get; set; }

        /// <summary>
        /// Text to show when asking for the user to accept the challenge
        /// </summary>
        [Newtonsoft.Json.JsonProperty("acceptance_text")]
        public string AcceptanceText { get; set; }

        /// <summary>
        /// Url to trigger the display in the applicatoin
        /// </summary>
        [Newtonsoft.Json.JsonProperty("acceptance_url")]
        public string AcceptanceUrl { get; set; }

        /// <summary>
        /// Color associated with member tier
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tier_color")]
        public string TierColor { get; set; }

        /// <summary>
        /// Related tier id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tier_Id")]
        public int TierId { get; set; }

        /// <summary>
        /// IsCompleted injected from response records
        /// </summary>
        [Newtonsoft.Json.JsonProperty("is_completed")]
        public bool IsCompleted { get; set; }

        /// <summary>
        /// Completed Date Time
        /// </summary>
        [Newtonsoft.Json.JsonProperty("completed_datetime")]
        public DateTime? CompletedDateTime { get; set; }

        /// <summary>
        /// Sorting number from 1 to 4
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sort_order")]
        public int SortOrder { get; set; }
    }
    /// <summary>
    /// The top-level list of challenge categories.
    /// </summary>
    public class ChallengeCategoryData
    {
        [Newtonsoft.Json.JsonProperty("categories")]
        public List<ChallengeCategory> Categories { get; set; }
    }
    /// <summary>
    /// Key and Label come from the reply. Tier, SortOrder and Challenges carry no JsonProperty
    /// attribute and are normally filled by app code.
    /// </summary>
    public class ChallengeCategory
    {
        /// <summary>
        /// Unique challenge ID allocated by Cheetah
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public int Id { get; set; }

        /// <summary>
        /// Internal name of the brand used in URLs and API calls e.g. platinum_members
        /// </summary>
        [Newtonsoft.Json.JsonProperty("key")]
        public string Key { get; set; }

        /// <summary>
        ///  Text to be shown in the mobile app when displaying the challenge
        /// </summary>
        [Newtonsoft.Json.JsonProperty("label")]
        public string Label { get; set; }

        /// <summary>
        /// Assigned Member Tier
        /// </summary>
        public TierInfo Tier { get; set; }

        /// <summary>
        /// Sorting number from 1 to 4
        /// </summary>
        public int SortOrder { get; set; }

        /// <summary>
        /// A datasource for the associated challenges in formation display
        /// </summary>
        public ObservableCollection<Challenge> Challenges { get; set; } = new ObservableCollection<Challenge>();


    }

    /// <summary>
    /// A page of the member's challenge responses, with paging totals for the whole set.
    /// </summary>
    public class ChallengeResponseData
    {
        [Newtonsoft.Json.JsonProperty("total_pages")]
        public int TotalPages { get; set; }

        [Newtonsoft.Json.JsonProperty("total_entries")]
        public int TotalEntries { get; set; }

        [Newtonsoft.Json.JsonProperty("responses")]
        public List<ChallengeResponse> Responses { get; set; }
    }

    /// <summary>
    /// One response to a challenge. The nested Challenge object arrives with it.
    /// </summary>
    public class ChallengeResponse
    {
        /// <summary>
        /// Response Id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public int Id { get; set; }

        /// <summary>
        /// Actual response given by the service
        /// </summary>
        [Newtonsoft.Json.JsonProperty("response")]
        public string Response { get; set; }

        /// <summary>
        /// Status of the response i.e Completed
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// Approval status of the response i.e Approved/Rejected
        /// </summary>
        [Newtonsoft.Json.JsonProperty("approval_status")]
        public string ApprovalStatus { get; set; }

        /// <summary>
        /// Metric related to the challenge response
        /// </summary>
        [Newtonsoft.Json.JsonProperty("metric_name")]
        public string MetricName { get; set; }

        /// <summary>
        /// Metric amount related to the challenge response
        /// </summary>
        [Newtonsoft.Json.JsonProperty("metric_amount")]
        public double MetricAmount { get; set; }

        /// <summary>
        /// Current Usage start date
        /// </summary>
        [Newtonsoft.Json.JsonProperty("usage_start_date")]
        public DateTime? UsageStartDate { get; set; }

        /// <summary>
        /// Current Usage end date
        /// </summary>
        [Newtonsoft.Json.JsonProperty("usage_end_date")]
        public DateTime? UsageEndDate { get; set; }

        /// <summary>
        /// Current Usage schedule
        /// </summary>
        [Newtonsoft.Json.JsonProperty("usage_schedule")]
        public object UsageSchedule { get; set; }


        /// <summary>
        /// Challenge response comments
        /// </summary>
        [Newtonsoft.Json.JsonProperty("comments")]
        public List<object> Comments { get; set; }


        /// <summary>
        /// Challenge response Creation date time
        /// </summary>
        [Newtonsoft.Json.JsonProperty("created_at")]
        public DateTime? CreatedAt { get; set; }

        /// <summary>
        /// Challenge response update date time
        /// </summary>
        [Newtonsoft.Json.JsonProperty("updated_at")]
        public DateTime? UpdatedAt { get; set; }


        /// <summary>
        /// Challenge object
        /// </summary>
        [Newtonsoft.Json.JsonProperty("challenge")]
        public Challenge Challenge { get; set; }

    }
   
}
