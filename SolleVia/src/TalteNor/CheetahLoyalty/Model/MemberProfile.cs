/*
 * Maps a member record's JSON into flat properties, each tied to its snake_case key by a
 * JsonProperty attribute, so the C# names can differ from the JSON names. Newtonsoft.Json fills
 * the object on deserialization and writes the same keys when it is serialized again. A key
 * missing from the JSON leaves its property at the default: null for strings, lists and nullable
 * dates, false for bools and 0 for ints. The class has no logic, so callers do any checking or
 * converting of these values.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TalteNor.CheetahLoyalty.Model
{
    /// <summary>
    /// Under Newtonsoft.Json's default settings, JSON keys that match no property here are ignored,
    /// so a payload with extra fields still deserializes.
    /// </summary>
    public class MemberProfile
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("email_alias")]
        public string EmailAlias { get; set; }

        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        [JsonProperty("mailing_street")]
        public string MailingStreet { get; set; }

        [JsonProperty("mailing_street2")]
        public string MailingStreet2 { get; set; }

        [JsonProperty("mailing_city")]
        public string MailingCity { get; set; }

        [JsonProperty("mailing_state")]
        public string MailingState { get; set; }

        [JsonProperty("mailing_postal_code")]
        public string MailingPostalCode { get; set; }

        [JsonProperty("mailing_country")]
        public string MailingCountry { get; set; }

        /// <summary>
        /// Nullable, so a JSON null or a missing key gives null rather than DateTime.MinValue. Text
        /// the serializer cannot read as a date makes deserialization fail.
        /// </summary>
        [JsonProperty("birthdate")]
        public DateTime? Birthdate { get; set; }

        [JsonProperty("mobile_phone")]
        public string MobilePhone { get; set; }

        [JsonProperty("member_since")]
        public DateTime? MemberSince { get; set; }

        [JsonProperty("member_id")]
        public string MemberId { get; set; }

        /// <summary>
        /// A non-nullable bool: a missing key leaves false, which looks the same as an explicit
        /// false. A JSON null here makes Newtonsoft.Json throw under its default settings.
        /// </summary>
        [JsonProperty("receive_sms_offers")]
        public bool ReceiveSmsOffers { get; set; }

        [JsonProperty("receive_mobile_app_offers")]
        public bool ReceiveMobileAppOffers { get; set; }

        [JsonProperty("receive_mail_offers")]
        public bool ReceiveMailOffers { get; set; }

        [JsonProperty("receive_e_statements")]
        public bool ReceiveEStatements { get; set; }

        [JsonProperty("current_tier")]
        public string CurrentTier { get; set; }

        [JsonProperty("expiration_date")]
        public DateTime? ExpirationDate { get; set; }

        [JsonProperty("tier_in_progression")]
        public string TierInProgression { get; set; }

        [JsonProperty("suspend_email")]
        public bool SuspendEmail { get; set; }

        [JsonProperty("suspend_email_date")]
        public DateTime? SuspendEmailDate { get; set; }

        [JsonProperty("suspend_email_cause")]
        public string SuspendEmailCause { get; set; }

        [JsonProperty("suspend_email_code")]
        public string SuspendEmailCode { get; set; }

        [JsonProperty("suspend_email_transactional")]
        public bool SuspendEmailTransactional { get; set; }

        [JsonProperty("suspend_email_transactional_date")]
        public DateTime? SuspendEmailTransactionalDate { get; set; }

        [JsonProperty("suspend_email_transactional_cause")]
        public string SuspendEmailTransactionalCause { get; set; }

        [JsonProperty("suspend_email_transactional_code")]
        public string SuspendEmailTransactionalCode { get; set; }

        [JsonProperty("referrer_id")]
        public string ReferrerId { get; set; }

        /// <summary>
        /// Expects a JSON array of strings. The list is null, not empty, when the key is absent, so
        /// check for null before iterating.
        /// </summary>
        [JsonProperty("referral_code")]
        public List<string> ReferralCode { get; set; }

        /// <summary>
        /// Under default settings, a timestamp ending in Z comes back with DateTimeKind.Utc and one
        /// with another offset is converted to local time, so mind the Kind when comparing these
        /// values.
        /// </summary>
        [JsonProperty("last_active_at")]
        public DateTime? LastActiveAt { get; set; }

        [JsonProperty("deactivated")]
        public bool Deactivated { get; set; }

        /// <summary>
        /// Eleven separate integration id strings, each bound to its own key. The unnumbered
        /// integration_id comes first, and the numbered keys run from integration2_id to
        /// integration11_id.
        /// </summary>
        [JsonProperty("integration_id")]
        public string IntegrationId { get; set; }

        [JsonProperty("integration2_id")]
        public string Integration2Id { get; set; }

        [JsonProperty("integration3_id")]
        public string Integration3Id { get; set; }

        [JsonProperty("integration4_id")]
        public string Integration4Id { get; set; }

        [JsonProperty("integration5_id")]
        public string Integration5Id { get; set; }

        [JsonProperty("integration6_id")]
        public string Integration6Id { get; set; }

        [JsonProperty("integration7_id")]
        public string Integration7Id { get; set; }

        [JsonProperty("integration8_id")]
        public string Integration8Id { get; set; }

        [JsonProperty("integration9_id")]
        public string Integration9Id { get; set; }

        [JsonProperty("integration10_id")]
        public string Integration10Id { get; set; }

        [JsonProperty("integration11_id")]
        public string Integration11Id { get; set; }

        [JsonProperty("gender")]
        public string Gender { get; set; }

        [JsonProperty("marital_status")]
        public string MaritalStatus { get; set; }

        [JsonProperty("education")]
        public string Education { get; set; }

        [JsonProperty("income")]
        public string Income { get; set; }

        /// <summary>
        /// Typed as a string rather than a bool, so callers must compare against the text the
        /// payload sends.
        /// </summary>
        [JsonProperty("has_children")]
        public string HasChildren { get; set; }

        [JsonProperty("employment")]
        public string Employment { get; set; }

        [JsonProperty("employee")]
        public bool Employee { get; set; }

        [JsonProperty("ethnicity")]
        public string Ethnicity { get; set; }

        [JsonProperty("housing")]
        public string Housing { get; set; }

        [JsonProperty("test_member")]
        public bool TestMember { get; set; }

        [JsonProperty("visitor")]
        public bool Visitor { get; set; }

        [JsonProperty("suspend_redemption")]
        public bool SuspendRedemption { get; set; }

        [JsonProperty("card_id")]
        public string CardId { get; set; }

        [JsonProperty("receive_newsfeed_like_notification")]
        public bool ReceiveNewsfeedLikeNotification { get; set; }

        [JsonProperty("receive_newsfeed_comment_notification")]
        public bool ReceiveNewsfeedCommentNotification { get; set; }

        [JsonProperty("company")]
        public string Company { get; set; }

        [JsonProperty("receive_personalized_offers")]
        public bool ReceivePersonalizedOffers { get; set; }

        /// <summary>
        /// A string, while the other receive_* flags on this class are bools, so it cannot be
        /// tested as true or false directly.
        /// </summary>
        [JsonProperty("receive_statements")]
        public string ReceiveStatements { get; set; }

        [JsonProperty("confirmed_at")]
        public DateTime? ConfirmedAt { get; set; }

        [JsonProperty("created_at")]
        public DateTime? CreatedAt { get; set; }

        [JsonProperty("has_device")]
        public bool HasDevice { get; set; }

        /// <summary>
        /// Filled from its own key as a string, independent of the HasDevice bool above.
        /// </summary>
        [JsonProperty("has_device_bu")]
        public string HasDeviceBu { get; set; }

        [JsonProperty("person_type")]
        public string PersonType { get; set; }

        [JsonProperty("parent_member_id")]
        public string ParentMemberId { get; set; }

        [JsonProperty("parent_integration_id")]
        public string ParentIntegrationId { get; set; }

        /// <summary>
        /// Elements are typed object, so Newtonsoft.Json stores its own representations: a JObject
        /// for a nested object, or a boxed primitive such as long or string for a scalar. Callers
        /// must cast or convert each item.
        /// </summary>
        [JsonProperty("child_member_ids")]
        public List<object> ChildMemberIds { get; set; }

        [JsonProperty("place_integration_id")]
        public string PlaceIntegrationId { get; set; }

        [JsonProperty("region_integration_id")]
        public string RegionIntegrationId { get; set; }

        [JsonProperty("migrated")]
        public string Migrated { get; set; }

        [JsonProperty("sl_metric_transfer_destination")]
        public string SlMetricTransferDestination { get; set; }

        /// <summary>
        /// Untyped elements, handled the same way as ChildMemberIds.
        /// </summary>
        [JsonProperty("sl_metric_transfer_sources")]
        public List<object> SlMetricTransferSources { get; set; }

        [JsonProperty("avatar_updated_at")]
        public string AvatarUpdatedAt { get; set; }

        [JsonProperty("suspend_sms")]
        public bool SuspendSms { get; set; }

        /// <summary>
        /// Kept as a string, unlike the DateTime? SuspendEmailDate. AvatarUpdatedAt and
        /// EmailConfirmedAt are strings too, so date arithmetic on them needs an explicit parse.
        /// </summary>
        [JsonProperty("suspend_sms_date")]
        public string SuspendSmsDate { get; set; }

        [JsonProperty("suspend_sms_cause")]
        public string SuspendSmsCause { get; set; }

        [JsonProperty("suspend_sms_code")]
        public string SuspendSmsCode { get; set; }

        /// <summary>
        /// Untyped elements, handled the same way as ChildMemberIds.
        /// </summary>
        [JsonProperty("device_platform_types")]
        public List<object> DevicePlatformTypes { get; set; }

        [JsonProperty("address_isvalid")]
        public bool AddressIsvalid { get; set; }

        [JsonProperty("locale_code")]
        public string LocaleCode { get; set; }

        [JsonProperty("last_dinetime_sync")]
        public string LastDinetimeSync { get; set; }

        [JsonProperty("device_token")]
        public string DeviceToken { get; set; }

        [JsonProperty("user_token")]
        public string UserToken { get; set; }

        [JsonProperty("product_snapshot")]
        public string ProductSnapshot { get; set; }

        [JsonProperty("category_snapshot")]
        public string CategorySnapshot { get; set; }

        [JsonProperty("cart_snapshot")]
        public string CartSnapshot { get; set; }

        [JsonProperty("journey_attrs")]
        public string JourneyAttrs { get; set; }

        [JsonProperty("updated_at")]
        public DateTime? UpdatedAt { get; set; }

        [JsonProperty("seed_record")]
        public string SeedRecord { get; set; }

        /// <summary>
        /// Bound to its own key and independent of Birthdate. Nothing here keeps the two values in
        /// step.
        /// </summary>
        [JsonProperty("birthdatetime")]
        public DateTime? Birthdatetime { get; set; }

        [JsonProperty("favorite_castle_location")]
        public string FavoriteCastleLocation { get; set; }

        [JsonProperty("loyaltyoptin")]
        public bool Loyaltyoptin { get; set; }

        [JsonProperty("mobile_phone_2")]
        public string MobilePhone2 { get; set; }

        [JsonProperty("first_name_2")]
        public string FirstName2 { get; set; }

        [JsonProperty("last_name_2")]
        public string LastName2 { get; set; }

        [JsonProperty("craver_nation_anniversary_date")]
        public DateTime? CraverNationAnniversaryDate { get; set; }

        /// <summary>
        /// An int, so a missing key reads as 0, the same as an explicit zero, and a JSON null makes
        /// deserialization fail.
        /// </summary>
        [JsonProperty("number_of_years_in_craver_nation")]
        public int NumberOfYearsInCraverNation { get; set; }

        [JsonProperty("upcoming_craver_nation_anniversary_date")]
        public DateTime? UpcomingCraverNationAnniversaryDate { get; set; }

        [JsonProperty("email_confirmed_at")]
        public string EmailConfirmedAt { get; set; }

        [JsonProperty("redirect_hash_md5")]
        public string RedirectHashMd5 { get; set; }

        [JsonProperty("last_tier_change_date")]
        public DateTime? LastTierChangeDate { get; set; }

        [JsonProperty("last_quest_completed")]
        public string LastQuestCompleted { get; set; }

        [JsonProperty("last_quest_completed_date")]
        public DateTime? LastQuestCompletedDate { get; set; }

        [JsonProperty("confirmation_url")]
        public string ConfirmationUrl { get; set; }

        [JsonProperty("experience_user_email_confirmation")]
        public string ExperienceUserEmailConfirmation { get; set; }

        [JsonProperty("experience_user_email_unconfirmed")]
        public string ExperienceUserEmailUnconfirmed { get; set; }

        [JsonProperty("confirmation_email_resend_datetime")]
        public DateTime? ConfirmationEmailResendDatetime { get; set; }

        [JsonProperty("experience_refer_a_friend")]
        public string ExperienceReferAFriend { get; set; }

        [JsonProperty("experience_test_survey")]
        public string ExperienceTestSurvey { get; set; }

        [JsonProperty("castles_visited")]
        public List<string> CastlesVisited { get; set; }

        [JsonProperty("is_legacy_craver")]
        public bool IsLegacyCraver { get; set; }

        [JsonProperty("valid_member")]
        public bool ValidMember { get; set; }

        [JsonProperty("device_info")]
        public string DeviceInfo { get; set; }

        [JsonProperty("wc_app_version")]
        public string WcAppVersion { get; set; }

        /// <summary>
        /// Set separately from CastlesVisited. Nothing here derives the count from that list, so it
        /// holds whatever number the payload reports.
        /// </summary>
        [JsonProperty("number_of_unique_castles_visited")]
        public int NumberOfUniqueCastlesVisited { get; set; }

        [JsonProperty("last_craver_nation_anniversary_date")]
        public DateTime? LastCraverNationAnniversaryDate { get; set; }

        [JsonProperty("avatar_url")]
        public string AvatarUrl { get; set; }

        [JsonProperty("place_label")]
        public string PlaceLabel { get; set; }

        /// <summary>
        /// An int key read separately from the string MemberId. A JSON number outside the int range
        /// makes deserialization fail.
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; set; }
    }
}
