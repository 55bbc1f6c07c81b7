/*
 * Plain Newtonsoft.Json data classes that map a loyalty service's snake_case JSON onto C#
 * properties: an access token, a generic success/data envelope, members, offers with their extras
 * and responses, full offer details and push-notification payloads. Each JsonProperty string must
 * match the wire field, so renaming a C# property is harmless but changing the string breaks
 * binding. The types nest: Offers holds a list of Offer, each Offer carries an OfferExtra, an
 * OfferRespondableInfo and OfferResponse items, and CheetahNotificationResponse wraps
 * CheetahNotificationData and its extra object.
 */
namespace TalteNor.CheetahLoyalty.Model {
	using System;
	using Newtonsoft.Json;
	
	
	/// <summary>
	/// Access token plus its lifetime as sent; ExpiresIn is stored raw with no unit conversion, so
	/// any expiry check must pair it with TimeObtained.
	/// </summary>
	public class Token {
		
		[JsonProperty("access_token")]
		public string AccessToken { get; set; }
		
		[JsonProperty("expires_in")]
		public long ExpiresIn { get; set; }
		
		/// <summary>
		/// Never written or read by Newtonsoft, so a freshly deserialized Token holds
		/// default(DateTime), the year 1, here until its receiver sets the time.
		/// </summary>
		[JsonIgnore]
		public System.DateTime TimeObtained { get; set; }
	}
	
	/// <summary>
	/// Generic wrapper around Cheetah API response format
	/// </summary>
	public class CheetahResponse<T> {
		
		/// <summary>
		/// Read independently of Data: a false here does not stop data from binding, so Data alone
		/// cannot tell success from failure.
		/// </summary>
		[JsonProperty("success")]
		public bool Success { get; set; }
		
		/// <summary>
		/// Bound to the caller's T, e.g. CheetahResponse&lt;Member&gt; reads data as a Member; a
		/// missing or null data field leaves default(T), which is null for class types.
		/// </summary>
		[JsonProperty("data")]
		public T Data { get; set; }
	}
	
	/// <summary>
	/// The member object when you're creating one.
	/// </summary>
	public class CreatedMember {
		
		[JsonProperty("member_id")]
		public string MemberId { get; set; }
		
		[JsonProperty("integration_id")]
		public string IntegrationId { get; set; }
		
		/// <summary>
		/// False when new_member is absent, so a missing field reads the same as an existing
		/// member.
		/// </summary>
		[JsonProperty("new_member")]
		public bool NewMember { get; set; }
		
		[JsonProperty("access_token")]
		public string AccessToken { get; set; }
	}
	
	/// <summary>
	/// The member object as returned by a member call.
	/// </summary>
	public class Member {
		
		/// <summary>
		/// Numeric record id, a separate JSON field from the string MemberId below.
		/// </summary>
		[JsonProperty("id")]
		public int Id { get; set; }
		
		[JsonProperty("email")]
		public string Email { get; set; }
		
		/// <summary>
		/// Non-nullable DateTime: a JSON null here makes Newtonsoft throw during deserialization,
		/// and an absent field leaves DateTime.MinValue; the same holds for UpdatedAt.
		/// </summary>
		[JsonProperty("created_at")]
		public System.DateTime CreatedAt { get; set; }
		
		[JsonProperty("updated_at")]
		public System.DateTime UpdatedAt { get; set; }
		
		[JsonProperty("member_id")]
		public string MemberId { get; set; }
		
		[JsonProperty("test_member")]
		public bool TestMember { get; set; }
		
		[JsonProperty("first_name")]
		public string FirstName { get; set; }
		
		[JsonProperty("last_name")]
		public string LastName { get; set; }
		
		[JsonProperty("integration_id")]
		public string IntegrationId { get; set; }
		
		[JsonProperty("card_id")]
		public string CardId { get; set; }
		
		/// <summary>
		/// Typed object, so whatever token arrives is kept as it is, a primitive or a Newtonsoft
		/// JToken, for callers to inspect.
		/// </summary>
		[JsonProperty("email_alias")]
		public object EmailAlias { get; set; }
		
		/// <summary>
		/// Kept as the raw string; no date parsing happens here, so format checks fall to the
		/// consumer.
		/// </summary>
		[JsonProperty("birthdate")]
		public string Birthdate { get; set; }
	}
	
	/// <summary>
	/// Envelope for an offer list with result counts; OffersList binds from the offers array and
	/// stays null when that field is absent.
	/// </summary>
	public class Offers {
		[JsonProperty("total_pages")]
		public int TotalPages { get; set; }
		
		[JsonProperty("total_entries")]
		public int TotalEntries { get; set; }
		
		[JsonProperty("offers")]
		public System.Collections.Generic.List<Offer> OffersList { get; set; }
	}
	
	/// <summary>
	/// Used to simulate ExtraJson
	/// </summary>
	public class OfferExtra {
		
		/// <summary>
		/// Unlike the snake_case fields elsewhere, the keys here are PascalCase, and every value
		/// except ChallengeID is read as text.
		/// </summary>
		[JsonProperty("LcodeImage")]
		public string LcodeImage { get; set; }
		
		[JsonProperty("MenuID")]
		public string MenuID { get; set; }
		
		[JsonProperty("Promo")]
		public string Promo { get; set; }
		
		/// <summary>
		/// A string, not a bool, so any truth test has to compare text rather than read a flag.
		/// </summary>
		[JsonProperty("RepeatingOffer")]
		public string RepeatingOffer { get; set; }
		
		[JsonProperty("BannerLink")]
		public string BannerLink { get; set; }
		
		/// <summary>
		/// Web colour of the offer's header, e.g. "#FAA31B".
		/// </summary>
		[JsonProperty("Background")]
		public string Background { get; set; }
		
		/// <summary>
		/// Where a notification about the offer leads: "quests", "rewards" or "home".
		/// </summary>
		[JsonProperty("Cta")]
		public string Cta { get; set; }
		
		/// <summary>
		/// The challenge whose completion unlocks the offer, if any.
		/// </summary>
		[JsonProperty("ChallengeID")]
		public int? ChallengeID { get; set; }
	}
	
	
	/// <summary>
	/// Array of offers.
	/// </summary>
	public class Offer {
		
		/// <summary>
		/// Several fields typed object (IntegrationId, Type, Rank and others) accept any JSON token
		/// and are not converted.
		/// </summary>
		[JsonProperty("id")]
		public int Id { get; set; }
		
		[JsonProperty("internal_name")]
		public string InternalName { get; set; }
		
		[JsonProperty("integration_id")]
		public object IntegrationId { get; set; }
		
		[JsonProperty("type")]
		public object Type { get; set; }
		
		[JsonProperty("description")]
		public string Description { get; set; }
		
		[JsonProperty("rank")]
		public object Rank { get; set; }
		
		/// <summary>
		/// Non-nullable int: an absent campaign_id reads as 0 and a JSON null throws; the same
		/// holds for CampaignRank.
		/// </summary>
		[JsonProperty("campaign_id")]
		public int CampaignId { get; set; }
		
		[JsonProperty("campaign_rank")]
		public int CampaignRank { get; set; }
		
		[JsonProperty("business_value")]
		public string BusinessValue { get; set; }
		
		[JsonProperty("aggregated_business_value")]
		public string AggregatedBusinessValue { get; set; }
		
		/// <summary>
		/// Nullable, so a missing or null start_date leaves no value instead of failing; the same
		/// holds for the other three date fields below.
		/// </summary>
		[JsonProperty("start_date")]
		public Nullable<System.DateTime> StartDate { get; set; }
		
		[JsonProperty("end_date")]
		public Nullable<System.DateTime> EndDate { get; set; }
		
		[JsonProperty("response_start_date")]
		public Nullable<System.DateTime> ResponseStartDate { get; set; }
		
		[JsonProperty("response_end_date")]
		public Nullable<System.DateTime> ResponseEndDate { get; set; }
		
		[JsonProperty("response_schedule")]
		public object ResponseSchedule { get; set; }
		
		[JsonProperty("trigger_activity_type")]
		public object TriggerActivityType { get; set; }
		
		[JsonProperty("heading")]
		public string Heading { get; set; }
		
		[JsonProperty("subheading")]
		public string Subheading { get; set; }
		
		[JsonProperty("body")]
		public string Body { get; set; }
		
		[JsonProperty("subject")]
		public string Subject { get; set; }
		
		[JsonProperty("details")]
		public string Details { get; set; }
		
		[JsonProperty("html")]
		public string Html { get; set; }
		
		[JsonProperty("action")]
		public string Action { get; set; }
		
		[JsonProperty("heading_color")]
		public string HeadingColor { get; set; }
		
		[JsonProperty("color")]
		public string Color { get; set; }
		
		[JsonProperty("bgcolor")]
		public string Bgcolor { get; set; }
		
		[JsonProperty("heading_bgcolor")]
		public string HeadingBgcolor { get; set; }
		
		[JsonProperty("image1_bg")]
		public string Image1Bg { get; set; }
		
		[JsonProperty("layout_id")]
		public string LayoutId { get; set; }
		
		[JsonProperty("image_url")]
		public string ImageUrl { get; set; }
		
		[JsonProperty("thumb_image_url")]
		public string ThumbImageUrl { get; set; }
		
		[JsonProperty("original_image_url")]
		public string OriginalImageUrl { get; set; }
		
		/// <summary>
		/// Plain bools default to false when their field is absent, for Favorited, Respondable,
		/// IsClipped and AcceptanceRequired alike.
		/// </summary>
		[JsonProperty("favorited")]
		public bool Favorited { get; set; }
		
		[JsonProperty("respondable")]
		public bool Respondable { get; set; }
		
		/// <summary>
		/// Nested object form of respondable_info; null when the field is absent or null.
		/// </summary>
		[JsonProperty("respondable_info")]
		public OfferRespondableInfo RespondableInfo { get; set; }
		
		[JsonProperty("is_clipped")]
		public bool IsClipped { get; set; }
		
		/// <summary>
		/// extra_json must arrive as a JSON object to bind into OfferExtra; a string holding
		/// encoded JSON makes Newtonsoft fail the conversion instead of parsing it.
		/// </summary>
		[JsonProperty("extra_json")]
		public OfferExtra ExtraJson { get; set; }
		
		[JsonProperty("target_url")]
		public string TargetUrl { get; set; }
		
		[JsonProperty("internal_url")]
		public string InternalUrl { get; set; }
		
		[JsonProperty("tracking_code")]
		public object TrackingCode { get; set; }
		
		[JsonProperty("metric_amount")]
		public string MetricAmount { get; set; }
		
		[JsonProperty("metric_name")]
		public string MetricName { get; set; }
		
		[JsonProperty("acceptance_required")]
		public bool AcceptanceRequired { get; set; }
		
		[JsonProperty("acceptance_text")]
		public string AcceptanceText { get; set; }
		
		[JsonProperty("acceptance_url")]
		public object AcceptanceUrl { get; set; }
		
		/// <summary>
		/// Clip endpoint and method are stored per offer, and each OfferResponse carries its own
		/// pair, so the two levels are read separately.
		/// </summary>
		[JsonProperty("clip_endpoint")]
		public string ClipEndpoint { get; set; }
		
		[JsonProperty("clip_method")]
		public string ClipMethod { get; set; }
		
		/// <summary>
		/// Null, not an empty list, when responses is absent.
		/// </summary>
		[JsonProperty("responses")]
		public System.Collections.Generic.List<OfferResponse> Responses { get; set; }
		
		/// <summary>
		/// Set by the app, not the service: true for an offer loaded as a reward.
		/// </summary>
		[JsonProperty("is_reward")]
		public bool IsReward { get; set; }
		
		/// <summary>
		/// Set by the app from a completed challenge's usage window; when set they replace the
		/// response dates.
		/// </summary>
		[JsonProperty("dorveren_expiry_start_date")]
		public Nullable<System.DateTime> DorverenExpiryStateDate { get; set; }
		
		/// <summary>
		/// Like DorverenExpiryStateDate above, this has a JsonProperty, so unlike
		/// Token.TimeObtained it is written and read whenever an Offer passes through Newtonsoft;
		/// null when unset.
		/// </summary>
		[JsonProperty("dorveren_expiry_end_date")]
		public Nullable<System.DateTime> DorverenExpiryEndDate { get; set; }
	}
	
	/// <summary>
	/// Holds the respondable_info object: a bool and two strings, each defaulting to false or null
	/// when its field is missing.
	/// </summary>
	public class OfferRespondableInfo {
		[JsonProperty("value")]
		public bool Value { get; set; }

		[JsonProperty("code")]
		public string Code { get; set; }

		[JsonProperty("message")]
		public string Message { get; set; }
	}
	
	/// <summary>
	/// One entry under Offer.Responses; its usage dates are nullable, so an entry without a usage
	/// window still binds.
	/// </summary>
	public class OfferResponse {
		[JsonProperty("id")]
		public int Id { get; set; }

		[JsonProperty("processing_status")]
		public string ProcessingStatus { get; set; }

		[JsonProperty("usage_start_date")]
		public Nullable<System.DateTime> UsageStartDate { get; set; }

		[JsonProperty("usage_end_date")]
		public Nullable<System.DateTime> UsageEndDate { get; set; }

		[JsonProperty("clip_endpoint")]
		public string ClipEndpoint { get; set; }

		[JsonProperty("clip_method")]
		public string ClipMethod { get; set; }
	}
	
	/// <summary>
	/// Response to clip an offer.
	/// </summary>
	public class CreateOfferResponse {
		
		/// <summary>
		/// Id is an int and MemberId a string, the same types Member uses for its two identifiers.
		/// </summary>
		[JsonProperty("id")]
		public int Id { get; set; }
		
		[JsonProperty("member_id")]
		public string MemberId { get; set; }
		
		[JsonProperty("offer_name")]
		public string OfferName { get; set; }
		
		[JsonProperty("respondable")]
		public bool Respondable { get; set; }
	}
	
	/// <summary>
	/// The offer object and all of its details.
	/// </summary>
	public class OfferDetail {
		
		/// <summary>
		/// Unlike Offer.Id this id is nullable, and every value-type field in OfferDetail is
		/// nullable, so sparse JSON binds without errors and readers must check HasValue.
		/// </summary>
		[JsonProperty("id")]
		public Nullable<int> Id { get; set; }
		
		[JsonProperty("name")]
		public string Name { get; set; }
		
		[JsonProperty("integration_id")]
		public object IntegrationId { get; set; }
		
		[JsonProperty("label")]
		public string Label { get; set; }
		
		[JsonProperty("description")]
		public string Description { get; set; }
		
		/// <summary>
		/// Offer, expiry and effectivity times are typed object, not DateTime? as created_at is, so
		/// they stay raw: text, or a DateTime where Newtonsoft recognises a date string.
		/// </summary>
		[JsonProperty("offered_at")]
		public object OfferedAt { get; set; }
		
		[JsonProperty("expires_at")]
		public object ExpiresAt { get; set; }
		
		[JsonProperty("value")]
		public object Value { get; set; }
		
		[JsonProperty("created_at")]
		public Nullable<System.DateTime> CreatedAt { get; set; }
		
		[JsonProperty("updated_at")]
		public Nullable<System.DateTime> UpdatedAt { get; set; }
		
		[JsonProperty("offer_type")]
		public object OfferType { get; set; }
		
		[JsonProperty("offer_action")]
		public object OfferAction { get; set; }
		
		[JsonProperty("barcode")]
		public object Barcode { get; set; }
		
		[JsonProperty("offer_goal")]
		public object OfferGoal { get; set; }
		
		[JsonProperty("target_url")]
		public object TargetUrl { get; set; }
		
		[JsonProperty("effectivity_start")]
		public object EffectivityStart { get; set; }
		
		[JsonProperty("effectivity_end")]
		public object EffectivityEnd { get; set; }
		
		[JsonProperty("effectivity_timezone")]
		public object EffectivityTimezone { get; set; }
		
		/// <summary>
		/// Three-state flags, each either unset, true or false.
		/// </summary>
		[JsonProperty("preferred_effectivity_period_tz")]
		public Nullable<bool> PreferredEffectivityPeriodTz { get; set; }
		
		[JsonProperty("preferred_response_period_tz")]
		public Nullable<bool> PreferredResponsePeriodTz { get; set; }
		
		[JsonProperty("preferred_usage_period_tz")]
		public Nullable<bool> PreferredUsagePeriodTz { get; set; }
		
		/// <summary>
		/// Limit and interval fields are untyped object, so their numbers and units are neither
		/// validated nor converted here.
		/// </summary>
		[JsonProperty("response_max_per_member")]
		public object ResponseMaxPerMember { get; set; }
		
		[JsonProperty("response_max_per_member_unit")]
		public object ResponseMaxPerMemberUnit { get; set; }
		
		[JsonProperty("response_max_overall")]
		public object ResponseMaxOverall { get; set; }
		
		[JsonProperty("response_max_overall_unit")]
		public object ResponseMaxOverallUnit { get; set; }
		
		[JsonProperty("response_tier")]
		public object ResponseTier { get; set; }
		
		[JsonProperty("response_interval")]
		public object ResponseInterval { get; set; }
		
		[JsonProperty("response_interval_unit")]
		public object ResponseIntervalUnit { get; set; }
		
		[JsonProperty("barcode_std")]
		public string BarcodeStd { get; set; }
		
		[JsonProperty("show_in_offers")]
		public Nullable<bool> ShowInOffers { get; set; }
		
		[JsonProperty("allow_responses")]
		public Nullable<bool> AllowResponses { get; set; }
		
		[JsonProperty("metric_name")]
		public string MetricName { get; set; }
		
		[JsonProperty("metric_amount")]
		public string MetricAmount { get; set; }
		
		[JsonProperty("show_to_public")]
		public Nullable<bool> ShowToPublic { get; set; }
		
		[JsonProperty("share_on_news_feed")]
		public string ShareOnNewsFeed { get; set; }
		
		[JsonProperty("heading")]
		public string Heading { get; set; }
		
		[JsonProperty("subheading")]
		public string Subheading { get; set; }
		
		[JsonProperty("body")]
		public string Body { get; set; }
		
		[JsonProperty("details")]
		public string Details { get; set; }
		
		[JsonProperty("image_url")]
		public string ImageUrl { get; set; }
		
		[JsonProperty("thumb_image_url")]
		public string ThumbImageUrl { get; set; }
		
		[JsonProperty("original_image_url")]
		public string OriginalImageUrl { get; set; }
		
		[JsonProperty("subject")]
		public string Subject { get; set; }
		
		[JsonProperty("action")]
		public string Action { get; set; }
		
		[JsonProperty("heading_color")]
		public string HeadingColor { get; set; }
		
		[JsonProperty("color")]
		public string Color { get; set; }
		
		[JsonProperty("bgcolor")]
		public string Bgcolor { get; set; }
		
		[JsonProperty("heading_bgcolor")]
		public string HeadingBgcolor { get; set; }
		
		[JsonProperty("image1_bg")]
		public string Image1Bg { get; set; }
		
		[JsonProperty("layout_id")]
		public string LayoutId { get; set; }
		
		[JsonProperty("recurring")]
		public Nullable<bool> Recurring { get; set; }
		
		[JsonProperty("status")]
		public string Status { get; set; }
		
		[JsonProperty("published_at")]
		public Nullable<System.DateTime> PublishedAt { get; set; }
		
		[JsonProperty("acceptance_required")]
		public Nullable<bool> AcceptanceRequired { get; set; }
		
		[JsonProperty("acceptance_text")]
		public string AcceptanceText { get; set; }
		
		[JsonProperty("acceptance_url")]
		public object AcceptanceUrl { get; set; }
	}
	
	/// <summary>
	/// Push message body: send options (idle delay, collapse key, priority, dry run) around a
	/// nested CheetahNotificationData payload.
	/// </summary>
	public class CheetahNotificationResponse {
		
		[JsonProperty("delay_while_idle")]
		public bool DelayWhileIdle { get; set; }
		
		[JsonProperty("collapse_key")]
		public string CollapseKey { get; set; }
		
		/// <summary>
		/// Null when data is absent; its ExtraJson nests one level further.
		/// </summary>
		[JsonProperty("data")]
		public CheetahNotificationData Data { get; set; }
		
		[JsonProperty("priority")]
		public string Priority { get; set; }
		
		[JsonProperty("dry_run")]
		public bool DryRun { get; set; }
	}
	
	/// <summary>
	/// The data object which holds notification information.
	/// </summary>
	public class CheetahNotificationData {
		
		[JsonProperty("message")]
		public string Message { get; set; }
		
		[JsonProperty("type")]
		public string Type { get; set; }
		
		/// <summary>
		/// Id and Badge are strings, while the offer id in the extra object is an int, so matching
		/// them needs a conversion.
		/// </summary>
		[JsonProperty("id")]
		public string Id { get; set; }
		
		[JsonProperty("badge")]
		public string Badge { get; set; }
		
		[JsonProperty("message_response_id")]
		public string MessageResponseId { get; set; }
		
		/// <summary>
		/// Must arrive as a JSON object to bind into CheetahNotificationDataExtra; a string of
		/// encoded JSON fails the conversion.
		/// </summary>
		[JsonProperty("extra_json")]
		public CheetahNotificationDataExtra ExtraJson { get; set; }
		
		[JsonProperty("image_url")]
		public string ImageUrl { get; set; }
	}
	
	public class CheetahNotificationDataExtra {
		[JsonProperty("title")]
		public string Title { get; set; }

		/// <summary>
		/// Non-nullable: an absent offerid reads as 0 and a JSON null throws, so 0 is what a
		/// missing id looks like.
		/// </summary>
		[JsonProperty("offerid")]
		public int OfferId { get; set; }
	}
}
