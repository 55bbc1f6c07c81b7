/*
 * Builds fixed loyalty-program sample objects by parsing JSON text literals with Newtonsoft.Json.
 * The objects are one member record with tier setup and metric totals, the list of challenge
 * categories, a list of open challenges, and a list of past challenge responses that each embed
 * the challenge they answered. Each public static method owns one verbatim string literal, parses
 * it on every call and returns the result. No state is shared, so the methods can be called in any
 * order and any number of times. The four data sets connect only through repeated strings: tier
 * names, category keys and challenge ids.
 */
using TalteNor.CheetahLoyalty.Model;
using Newtonsoft.Json;

namespace TalteNor.ViewModel;

/// <summary>
/// Holds no fields, so every method builds its result from its own literal alone, and nothing one
/// method returns is touched by another. Because parsing happens on every call, two calls return
/// separate object graphs. A caller that edits a returned list or model does not change what the
/// next call returns. A mistake typed into a literal is not caught by the compiler. It surfaces
/// only at run time, as a Newtonsoft.Json exception, when that method is called.
/// </summary>
public static class TestData
{
    /// <summary>
    /// Returns one member record with its tier configuration and metric totals. The three tiers
    /// have point thresholds 0, 300 and 600. The member's point balance of 62 is at or above 0 and
    /// below 300, which agrees with the current tier being the one at threshold 0. The tiers are
    /// listed with thresholds rising, while their ids run 4, 3, 2 downward, so code that orders
    /// tiers by id sees them reversed. The tier names adventurer, champion and legend reappear as
    /// category keys in GetCategories.
    /// </summary>
    public static MetricsData MetricsData() {
        // In this verbatim literal each doubled quote is one JSON quote. Several fields cover
        // empty cases: locale code, metric expiration, permissions and each tier's reward are
        // null, the current tier's expiration date is an empty string, pending metrics is an empty
        // object, and member badges is an empty array. Every metric value is a quoted string such
        // as "62", not a JSON number. The tier's metrics list and primary metric name both point
        // to the point metric, one of five keys in the metrics object. Tier descriptions hold hex
        // colour strings, not prose.
        var rawJson = @"{
		""member"": {
			""first_name"": ""Jamie"",
			""last_name"": ""Doe"",
			""member_id"": ""Y-000123456"",
			""member_since"": ""2019-10-29T15:24:02.000Z"",
			""referred"": false,
			""visitor"": false,
			""locale_code"": null
		},
		""tier"": {
			""current_tier"": {
				""name"": ""adventurer"",
				""label"": ""Adventurer"",
				""expiration_date"": """"
			},
			""tier_in_progression"": ""Adventurer"",
			""primary_metric_name"": ""point"",
			""metrics"": [
				""point""
			],
			""expressions_exist"": true,
			""tiers"": [
				{
					""id"": 4,
					""name"": ""adventurer"",
					""label"": ""Adventurer"",
					""reward"": null,
					""description"": ""#285EA4"",
					""metric_thresholds"": {
						""point"": 0
					}
				},
				{
					""id"": 3,
					""name"": ""champion"",
					""label"": ""Champion"",
					""reward"": null,
					""description"": ""#8C2C65"",
					""metric_thresholds"": {
						""point"": 300
					}
				},
				{
					""id"": 2,
					""name"": ""legend"",
					""label"": ""Legend"",
					""reward"": null,
					""description"": ""#0C1C27"",
					""metric_thresholds"": {
						""point"": 600
					}
				}
			]
		},
		""metric_expiration"": null,
		""metrics"": {
			""visits"": {
				""label"": ""Visits"",
				""redeem_total"": ""0"",
				""balance"": ""0"",
				""life_time"": ""0"",
				""last_12mo"": ""0"",
				""ytd"": ""0"",
				""last_30d"": ""0"",
				""mtd"": ""0"",
				""today"": ""0""
			},
			""point"": {
				""label"": ""Point"",
				""redeem_total"": ""0"",
				""balance"": ""62"",
				""life_time"": ""62"",
				""last_12mo"": ""0"",
				""ytd"": ""0"",
				""last_30d"": ""0"",
				""mtd"": ""0"",
				""today"": ""0""
			},
			""annual_spend"": {
				""label"": ""Annual Spend"",
				""redeem_total"": ""0"",
				""balance"": ""2"",
				""life_time"": ""2"",
				""last_12mo"": ""0"",
				""ytd"": ""0"",
				""last_30d"": ""0"",
				""mtd"": ""0"",
				""today"": ""0""
			},
			""transactions"": {
				""label"": ""Transactions"",
				""redeem_total"": ""0"",
				""balance"": ""3"",
				""life_time"": ""3"",
				""last_12mo"": ""0"",
				""ytd"": ""0"",
				""last_30d"": ""0"",
				""mtd"": ""0"",
				""today"": ""0""
			},
			""all_time_spend"": {
				""label"": ""All Time Spend"",
				""redeem_total"": ""0"",
				""balance"": ""2"",
				""life_time"": ""2"",
				""last_12mo"": ""0"",
				""ytd"": ""0"",
				""last_30d"": ""0"",
				""mtd"": ""0"",
				""today"": ""0""
			}
		},
		""pending_metrics"": {},
		""member_badges"": [],
		""permissions"": null,
		""segments"": [
			""challenge_early_riser"",
			""days_without_in_app_redemption"",
			""region_chic_cols_indy_stls_mpls_detr_nash_lvle_cinc"",
			""region_stls_mpls_cinc_cols_indy_nash_lvle_detr_fl"",
			""nightly_offers_3am_9pm_off_hours"",
			""challenge_champion_level_unlocked"",
			""legacy_members"",
			""challenge_come_in_clutch"",
			""happyhour_offers_2pm_5pm_1_2"",
			""challenge_legend_level_unlocked"",
			""test_segment"",
			""eligible_for_cr2_0"",
			""region_happyhour_offers_2pm_5pm_1"",
			""challenge_order_any_seafood_item"",
			""challenge_order_breakfast_item_any_time_of_day"",
			""timezone_et"",
			""challenge_reach_1000_points"",
			""challenge_new_tier_adventurer"",
			""challenge_order_on_valentine_s_day"",
			""legacy_users_converted_to_new_app"",
			""challenge_visit_4x_in_a_calendar_month"",
			""nightly_offers_9pm_3am_1"",
			""challenge_order_during_the_late_night_daypart"",
			""region_nightly_offers_3am_9pm_off_hours_1_2"",
			""reward_order_2x_in_a_week"",
			""challenge_order_a_crave_case"",
			""challenge_order_2_combos_on_a_single_visit"",
			""region_nightly_offers_3am_9pm_off_hours_1_3"",
			""challenge_visit_3_different_locations"",
			""customer_service_segment_05022023"",
			""challenge_order_during_hh_2p_5p""
		]
	}";
        // Parses the literal into the model type, written with its full namespace; it is the same
        // type the return type names through the using directive. The top level of the text is a
        // JSON object, which matches a single instance. Under Newtonsoft.Json's default settings,
        // JSON properties with no matching member are skipped without error. Whether snake_case
        // names such as first_name or metric_thresholds reach their members depends on the model's
        // own mapping. Quoted numbers like "62" are converted if the target member is numeric and
        // kept as text if it is a string.
        var metrics = Newtonsoft.Json.JsonConvert.DeserializeObject<TalteNor.CheetahLoyalty.Model.MetricsData>(rawJson);
        // The result is non-null after a successful parse, because the literal is an object and
        // not the JSON null token. In every one of the five metrics, balance equals life_time, and
        // every redeem_total and period counter is zero. The segments array is a flat list of
        // strings with no ids. Several segments are the prefix challenge_ joined to an
        // internal_name from GetChallenges, for example challenge_order_a_crave_case and
        // order_a_crave_case. Nothing here links the two, so any matching has to be done on the
        // strings by the caller.
        return metrics;
    }
    /// <summary>
    /// Returns the four challenge categories. The keys legend, champion and adventurer are the same
    /// strings as the tier names in MetricsData. The fourth key, bonus, has no tier. The category
    /// ids 13 to 16 share no values with the tier ids 2 to 4, so a join between categories and
    /// tiers can only go through the key and name strings, never through ids. Labels are the keys
    /// with a capital first letter.
    /// </summary>
    public static List<ChallengeCategory> GetCategories()
    {
        // Entries are listed legend first and bonus last, with ids rising 13, 14, 15, 16 down the
        // list. A caller that shows categories in list order therefore puts the tier with the
        // highest point threshold (600) first and the tier with threshold 0 third. The key strings
        // are lower case and must match the lower-case values in each challenge's categories array
        // exactly for lookups to succeed.
        var challengeCategoriesString = @"[
		{
			""id"": 13,
			""key"": ""legend"",
			""label"": ""Legend""
		},
		{
			""id"": 14,
			""key"": ""champion"",
			""label"": ""Champion""
		},
		{
			""id"": 15,
			""key"": ""adventurer"",
			""label"": ""Adventurer""
		},
		{
			""id"": 16,
			""key"": ""bonus"",
			""label"": ""Bonus""
		}
	]";
        
        // Parses the JSON array into a new list of four entries in source order. A syntax error in
        // the literal throws here instead of yielding a shorter or partial list. The result is
        // non-null because the top-level token is an array.
        var challengeCategories = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ChallengeCategory>>(challengeCategoriesString);

        // Each key in this list appears in the categories array of at least one challenge from
        // GetChallenges: bonus once, adventurer twice, and champion and legend five times each. No
        // challenge from GetChallengeResponses carries any key, because their categories arrays
        // are empty.
        return challengeCategories;
    }

    /// <summary>
    /// Returns thirteen open challenges. Each is tagged with exactly one category key and marked
    /// respondable, and its respondable_info has value true with an empty code and message. Their
    /// ids are 17 and 3, then 5 through 15. Ids 1, 2 and 4 appear only inside
    /// GetChallengeResponses, so the two sets never hold the same challenge. Only the challenge
    /// with id 17 has non-null start and end periods and response dates; every other entry leaves
    /// all four null. Each entry's three image URL fields hold the same address.
    /// </summary>
    public static List<Challenge> GetChallenges() {
        //make a test string for getting challenges
        var challengesData = @"[
	{
		""id"": 17,
		""internal_name"": ""order_any_seafood_item"",
		""response_type"": ""generic"",
		""metric"": ""point"",
		""metric_name"": ""point"",
		""metric_display_name"": ""Points"",
		""metric_amount"": ""0"",
		""award_amount"": ""0"",
		""start_period"": ""2025-02-17T00:00:00.000Z"",
		""end_period"": ""2025-04-20T23:59:00.000Z"",
		""response_start_date"": ""2025-02-17T00:00:00.000Z"",
		""response_end_date"": ""2025-04-20T23:59:00.000Z"",
		""response_schedule"": null,
		""heading"": ""Seafood &amp; Eat It"",
		""subheading"": ""Earn $3 off a Mobile Order!"",
		""body"": ""Order any Seafood Item and earn $3 off a Mobile Order!"",
		""subject"": """",
		""details"": """",
		""action"": ""\n                        <button> CTA </button>\n                    "",
		""heading_color"": """",
		""color"": """",
		""bgcolor"": """",
		""heading_bgcolor"": """",
		""image1_bg"": """",
		""layout_id"": ""master"",
		""sections"": {},
		""image_url"": ""https://loyalty-assets.example/contents/1241/static_files/SeafoodVariety.png?1739803559"",
		""thumb_image_url"": ""https://loyalty-assets.example/contents/1241/static_files/SeafoodVariety.png?1739803559"",
		""original_image_url"": ""https://loyalty-assets.example/contents/1241/static_files/SeafoodVariety.png?1739803559"",
		""trigger_activity_type"": null,
		""business_value"": ""0.0"",
		""rank"": ""1.0"",
		""response_setting"": {
			""generic_type"": ""Bonus"",
			""generic_blob"": ""{\r\n  \""rewardID\"": 252\r\n}""
		},
		""respondable"": true,
		""respondable_info"": {
			""value"": true,
			""code"": """",
			""message"": """"
		},
		""favorited"": false,
		""target_url"": null,
		""internal_url"": ""challenge://17"",
		""show_as_alert"": false,
		""response_message"": null,
		""categories"": [
			""bonus""
		],
		""tracking_code"": null,
		""acceptance_required"": false,
		""acceptance_text"": ""Quest available to Snack Club Rewards Members only. Order at least one Seafood Item between 2/17/25-4/20/25. Qualifying Seafood items include: Shrimp Nibbler, Clam Strips, Panko Fish Sliders, Fish Nibblers. Quest automatically expires on 4/20/25. Qualifying orders include BrasaTix Online Ordering, BrasaTix in-app Delivery, In-Store pick-up and drive thru orders. In-Store orders must scan loyalty barcode or provide alt ID to qualify transaction. Reward valid for 1 (one) $3 off Mobile Order offer. Reward valid on Mobile Orders only. Tax not included. Tip not included. Reward valid one time per Snack Club Rewards Member. Reward will be automatically added to Snack Club Rewards Mobile Rewards section of your account, typically within 24-48 hours of completing qualifying transactions. Must be a Snack Club Rewards member to redeem. Reward is non-transferrable and cannot be combined with any other offers."",
		""acceptance_url"": null
	},
	{
		""id"": 3,
		""internal_name"": ""order_breakfast_daypart"",
		""response_type"": ""generic"",
		""metric"": ""point"",
		""metric_name"": ""point"",
		""metric_display_name"": ""Points"",
		""metric_amount"": ""80"",
		""award_amount"": ""80"",
		""start_period"": null,
		""end_period"": null,
		""response_start_date"": null,
		""response_end_date"": null,
		""response_schedule"": null,
		""heading"": ""Early Riser <br>"",
		""subheading"": ""Earn 80 extra Points! <br>"",
		""body"": ""Follow your Crave and order any item between 5am-11am"",
		""subject"": """",
		""details"": """",
		""action"": ""\n                        <button> CTA </button>\n                    "",
		""heading_color"": """",
		""color"": """",
		""bgcolor"": """",
		""heading_bgcolor"": """",
		""image1_bg"": """",
		""layout_id"": ""master"",
		""sections"": {},
		""image_url"": ""https://loyalty-assets.example/contents/823/static_files/Adventurer_-_Early_Riser.png?1721655403"",
		""thumb_image_url"": ""https://loyalty-assets.example/contents/823/static_files/Adventurer_-_Early_Riser.png?1721655403"",
		""original_image_url"": ""https://loyalty-assets.example/contents/823/static_files/Adventurer_-_Early_Riser.png?1721655403"",
		""trigger_activity_type"": null,
		""business_value"": ""0.0"",
		""rank"": ""3.0"",
		""response_setting"": {
			""generic_type"": ""Adventurer"",
			""generic_blob"": ""{\r\n  \""rewardID\"": 0\r\n}""
		},
		""respondable"": true,
		""respondable_info"": {
			""value"": true,
			""code"": """",
			""message"": """"
		},
		""favorited"": false,
		""target_url"": null,
		""internal_url"": ""challenge://3"",
		""show_as_alert"": false,
		""response_message"": null,
		""categories"": [
			""adventurer""
		],
		""tracking_code"": null,
		""acceptance_required"": false,
		""acceptance_text"": ""Quest available to Snack Club Rewards Members only. Complete at least 1 (one) transaction between 5am-11am. Quest automatically expires on the later of 8/14/25 or or one year after you qualify and sign up for the Snack Club Loyalty Program. Minimum $1 spend. Tax not included. Delivery fees and tip not included. Qualifying orders include BrasaTix Online Ordering, BrasaTix in-app Delivery, In-Store pick-up and drive thru orders. In-Store orders must scan loyalty barcode or provide alt ID to qualify transaction. Reward valid for 80 Points. Reward valid one time per Snack Club Rewards Member. Reward available to Snack Club Rewards Members only. Points will be automatically added to Snack Club Rewards In-Store Rewards section of your account, typically within 24-48 hours of completing qualifying transactions."",
		""acceptance_url"": null
	},
	{
		""id"": 5,
		""internal_name"": ""order_a_crave_clutch"",
		""response_type"": ""generic"",
		""metric"": ""point"",
		""metric_name"": ""point"",
		""metric_display_name"": ""Points"",
		""metric_amount"": ""0"",
		""award_amount"": ""0"",
		""start_period"": null,
		""end_period"": null,
		""response_start_date"": null,
		""response_end_date"": null,
		""response_schedule"": null,
		""heading"": ""Come in Clutch<br>"",
		""subheading"": ""Earn $2 off a Mobile order! <br>"",
		""body"": ""Order a Crave Clutch of any 20 Sliders <br>"",
		""subject"": """",
		""details"": """",
		""action"": ""\n                        <button> CTA </button>\n                    "",
		""heading_color"": """",
		""color"": """",
		""bgcolor"": """",
		""heading_bgcolor"": """",
		""image1_bg"": """",
		""layout_id"": ""master"",
		""sections"": {},
		""image_url"": ""https://loyalty-assets.example/contents/841/static_files/Adventurer_-_Come_in_Clutch.png?1721920923"",
		""thumb_image_url"": ""https://loyalty-assets.example/contents/841/static_files/Adventurer_-_Come_in_Clutch.png?1721920923"",
		""original_image_url"": ""https://loyalty-assets.example/contents/841/static_files/Adventurer_-_Come_in_Clutch.png?1721920923"",
		""trigger_activity_type"": null,
		""business_value"": ""0.0"",
		""rank"": ""5.0"",
		""response_setting"": {
			""generic_type"": ""Adventurer"",
			""generic_blob"": ""{\r\n\""rewardID\"": 189\r\n}""
		},
		""respondable"": true,
		""respondable_info"": {
			""value"": true,
			""code"": """",
			""message"": """"
		},
		""favorited"": false,
		""target_url"": null,
		""internal_url"": ""challenge://5"",
		""show_as_alert"": false,
		""response_message"": null,
		""categories"": [
			""adventurer""
		],
		""tracking_code"": null,
		""acceptance_required"": false,
		""acceptance_text"": ""Quest available to Snack Club Rewards Members only. Complete a purchase of at least 1 (one) Crave Clutch. Quest automatically expires on the later of 8/14/25 or or one year after you qualify and sign up for the Snack Club Loyalty Program. Qualifying orders include BrasaTix Online Ordering, BrasaTix in-app Delivery, In-Store pick-up and drive thru orders. In-Store orders must scan loyalty barcode or provide alt ID to qualify transaction. Reward valid for 1 (one) $2 off your next Mobile Order. Reward valid on Mobile Orders only. Minimum $2 purchase. Tax not included. Delivery fees and tip not included. Standard fees may apply. Reward valid one time per Snack Club Rewards Member. Reward is non-transferrable and cannot be combined with any other offers. Reward will be automatically added to Snack Club Rewards In-Store Rewards section of your account, typically within 24-48 hours of completing qualifying transactions."",
		""acceptance_url"": null
	},
	{
		""id"": 6,
		""internal_name"": ""champion_level_unlocked"",
		""response_type"": ""generic"",
		""metric"": ""point"",
		""metric_name"": ""point"",
		""metric_display_name"": ""Points"",
		""metric_amount"": ""0"",
		""award_amount"": ""0"",
		""start_period"": null,
		""end_period"": null,
		""response_start_date"": null,
		""response_end_date"": null,
		""response_schedule"": null,
		""heading"": ""Champion Level Unlock"",
		""subheading"": ""Earn a FREE Medium Side!"",
		""body"": ""Become a Champion and get a FREE Medium Side on an In-Store order!"",
		""subject"": """",
		""details"": """",
		""action"": ""\n                        <button> CTA </button>\n                    "",
		""heading_color"": """",
		""color"": """",
		""bgcolor"": """",
		""heading_bgcolor"": """",
		""image1_bg"": """",
		""layout_id"": ""master"",
		""sections"": {},
		""image_url"": ""https://loyalty-assets.example/contents/850/static_files/Champion.png?1721655189"",
		""thumb_image_url"": ""https://loyalty-assets.example/contents/850/static_files/Champion.png?1721655189"",
		""original_image_url"": ""https://loyalty-assets.example/contents/850/static_files/Champion.png?1721655189"",
		""trigger_activity_type"": null,
		""business_value"": ""0.0"",
		""rank"": ""6.0"",
		""response_setting"": {
			""generic_type"": ""Champion"",
			""generic_blob"": ""{\r\n\""rewardID\"": 187\r\n}""
		},
		""respondable"": true,
		""respondable_info"": {
			""value"": true,
			""code"": """",
			""message"": """"
		},
		""favorited"": false,
		""target_url"": null,
		""internal_url"": ""challenge://6"",
		""show_as_alert"": false,
		""response_message"": null,
		""categories"": [
			""champion""
		],
		""tracking_code"": null,
		""acceptance_required"": false,
		""acceptance_text"": ""Quest available to Champion Snack Club Rewards Members. Reward available to Snack Club Members that have achieved Champion Status (reached 300 points). Quest automatically expires on the later of 8/14/25 or one year after you qualify and sign up for the Snack Club Loyalty Program. Reward will be automatically added to Snack Club Rewards account, typically within 24-48 hours of completing qualifying transactions."",
		""acceptance_url"": null
	},
	{
		""id"": 7,
		""internal_name"": ""visit_4x_in_a_calendar_month"",
		""response_type"": ""generic"",
		""metric"": ""point"",
		""metric_name"": ""point"",
		""metric_display_name"": ""Points"",
		""metric_amount"": ""0"",
		""award_amount"": ""0"",
		""start_period"": null,
		""end_period"": null,
		""response_start_date"": null,
		""response_end_date"": null,
		""response_schedule"": null,
		""heading"": ""4X the Crave"",
		""subheading"": ""Earn $2 off a mobile order!"",
		""body"": ""Order 4 (or more!) times within one calendar month"",
		""subject"": """",
		""details"": """",
		""action"": ""\n                        <button> CTA </button>\n                    "",
		""heading_color"": """",
		""color"": """",
		""bgcolor"": """",
		""heading_bgcolor"": """",
		""image1_bg"": """",
		""layout_id"": ""master"",
		""sections"": {},
		""image_url"": ""https://loyalty-assets.example/contents/863/static_files/Champion_-_4X_the_Crave.png?1721655115"",
		""thumb_image_url"": ""https://loyalty-assets.example/contents/863/static_files/Champion_-_4X_the_Crave.png?1721655115"",
		""original_image_url"": ""https://loyalty-assets.example/contents/863/static_files/Champion_-_4X_the_Crave.png?1721655115"",
		""trigger_activity_type"": null,
		""business_value"": ""0.0"",
		""rank"": ""7.0"",
		""response_setting"": {
			""generic_type"": ""Champion"",
			""generic_blob"": ""{\r\n\""rewardID\"": 181\r\n}""
		},
		""respondable"": true,
		""respondable_info"": {
			""value"": true,
			""code"": """",
			""message"": """"
		},
		""favorited"": false,
		""target_url"": null,
		""internal_url"": ""challenge://7"",
		""show_as_alert"": false,
		""response_message"": null,
		""categories"": [
			""champion""
		],
		""tracking_code"": null,
		""acceptance_required"": false,
		""acceptance_text"": ""Quest available to Champion Snack Club Rewards Members only. Complete 4+ orders within 1 (one) calendar month. Quest automatically expires on the later of 8/14/25 or or one year after you qualify and sign up for the Snack Club Loyalty Program. Qualifying orders must be at least 1 hour apart. Qualifying orders include BrasaTix Online Ordering, BrasaTix in-app Delivery, In-Store pick-up and drive thru orders. In-Store orders must scan loyalty barcode or alt ID to qualify transaction. Reward valid for 1 (one) $2 off your next mobile order. Reward valid on Mobile Orders only. Minimum $2 purchase. Tax not included. Delivery fees and tip not included. Standard fees may apply. Reward valid one time per Champion Snack Club Rewards Member. Reward is non-transferrable and cannot be combined with any other offers. Reward will be automatically added to Snack Club Rewards In-Store Rewards section of your account, typically within 24-48 hours of completing qualifying transactions."",
		""acceptance_url"": null
	},
	{
		""id"": 8,
		""internal_name"": ""order_during_the_late_night_daypart"",
		""response_type"": ""generic"",
		""metric"": ""point"",
		""metric_name"": ""point"",
		""metric_display_name"": ""Points"",
		""metric_amount"": ""50"",
		""award_amount"": ""50"",
		""start_period"": null,
		""end_period"": null,
		""response_start_date"": null,
		""response_end_date"": null,
		""response_schedule"": null,
		""heading"": ""Night Owl <br>"",
		""subheading"": ""Earn 50 extra Points! <br>"",
		""body"": ""Follow your Crave and order between 8pm-5am"",
		""subject"": """",
		""details"": """",
		""action"": ""\n                        <button> CTA </button>\n                    "",
		""heading_color"": """",
		""color"": """",
		""bgcolor"": """",
		""heading_bgcolor"": """",
		""image1_bg"": """",
		""layout_id"": ""master"",
		""sections"": {},
		""image_url"": ""https://loyalty-assets.example/contents/872/static_files/Champion_-_Night_Owl.png?1721655071"",
		""thumb_image_url"": ""https://loyalty-assets.example/contents/872/static_files/Champion_-_Night_Owl.png?1721655071"",
		""original_image_url"": ""https://loyalty-assets.example/contents/872/static_files/Champion_-_Night_Owl.png?1721655071"",
		""trigger_activity_type"": null,
		""business_value"": ""0.0"",
		""rank"": ""8.0"",
		""response_setting"": {
			""generic_type"": ""Champion"",
			""generic_blob"": ""{\r\n\""rewardID\"": 0\r\n}""
		},
		""respondable"": true,
		""respondable_info"": {
			""value"": true,
			""code"": """",
			""message"": """"
		},
		""favorited"": false,
		""target_url"": null,
		""internal_url"": ""challenge://8"",
		""show_as_alert"": false,
		""response_message"": null,
		""categories"": [
			""champion""
		],
		""tracking_code"": null,
		""acceptance_required"": false,
		""acceptance_text"": ""Quest available to Champion Snack Club Rewards Members only. Complete at least 1 (one) transaction between 8pm-5am. Quest automatically expires on the later of 8/14/25 or or one year after you qualify and sign up for the Snack Club Rewards Loyalty Program.  Minimum $1 spend on qualifying orders. Tax not included. Delivery fees and tip not included. Qualifying orders include BrasaTix Online Ordering, BrasaTix in-app Delivery, In-Store pick-up and drive thru orders. In-Store orders must scan loyalty barcode or provide alt ID to qualify transaction. Reward valid for 50 Points. Reward available to Snack Club Rewards Members once Champion Status achieved (reached 300 Points). Reward valid one time per Champion Snack Club Rewards Member. Reward will be automatically added to Snack Club Rewards In-Store Rewards section of your account, typically within 24-48 hours of completing qualifying transactions."",
		""acceptance_url"": null
	},
	{
		""id"": 9,
		""internal_name"": ""order_breakfast_item_any_time_of_day"",
		""response_type"": ""generic"",
		""metric"": ""point"",
		""metric_name"": ""point"",
		""metric_display_name"": ""Points"",
		""metric_amount"": ""0"",
		""award_amount"": ""0"",
		""start_period"": null,
		""end_period"": null,
		""response_start_date"": null,
		""response_end_date"": null,
		""response_schedule"": null,
		""heading"": ""Breakfast Champion <br>"",
		""subheading"": ""Earn a BOGO Deal!"",
		""body"": ""Order a Craveable breakfast item (any time of day!) <br>"",
		""subject"": """",
		""details"": """",
		""action"": ""\n                        <button> CTA </button>\n                    "",
		""heading_color"": """",
		""color"": """",
		""bgcolor"": """",
		""heading_bgcolor"": """",
		""image1_bg"": """",
		""layout_id"": ""master"",
		""sections"": {},
		""image_url"": ""https://loyalty-assets.example/contents/881/static_files/Champion_-_Breakfast_Bonus.png?1721655030"",
		""thumb_image_url"": ""https://loyalty-assets.example/contents/881/static_files/Champion_-_Breakfast_Bonus.png?1721655030"",
		""original_image_url"": ""https://loyalty-assets.example/contents/881/static_files/Champion_-_Breakfast_Bonus.png?1721655030"",
		""trigger_activity_type"": null,
		""business_value"": ""0.0"",
		""rank"": ""9.0"",
		""response_setting"": {
			""generic_type"": ""Champion"",
			""generic_blob"": ""{\r\n\""rewardID\"": 186\r\n}""
		},
		""respondable"": true,
		""respondable_info"": {
			""value"": true,
			""code"": """",
			""message"": """"
		},
		""favorited"": false,
		""target_url"": null,
		""internal_url"": ""challenge://9"",
		""show_as_alert"": false,
		""response_message"": null,
		""categories"": [
			""champion""
		],
		""tracking_code"": null,
		""acceptance_required"": false,
		""acceptance_text"": ""Quest available to Champion Snack Club Rewards Members only. Complete a purchase with at least 1 (one) qualifying breakfast item. Quest automatically expires on the later of 8/14/25 or or one year after you qualify and sign up for the Snack Club Loyalty Program.  Qualifying orders include BrasaTix Online Ordering, BrasaTix in-app Delivery, In-Store pick-up and drive thru orders. In-Store orders must scan loyalty barcode or provide alt ID to qualify transaction. Reward valid for 1 (one) BOGO Free Breakfast Slider offer. Limit one free item per offer.  Reward available to redeem on In-Store Orders only. Tax not included. Tip not included. Standard fees may apply. Reward valid one time per Champion Snack Club Rewards Member. Must be a Snack Club Rewards member who has achieved Champion status (reached 300 Points) to redeem. Reward is non-transferrable and cannot be combined with any other offers. Reward will be automatically added to Snack Club Rewards In-Store Rewards section of your account, typically within 24-48 hours of completing qualifying transactions. "",
		""acceptance_url"": null
	},
	{
		""id"": 10,
		""internal_name"": ""order_a_crave_case"",
		""response_type"": ""generic"",
		""metric"": ""point"",
		""metric_name"": ""point"",
		""metric_display_name"": ""Points"",
		""metric_amount"": ""0"",
		""award_amount"": ""0"",
		""start_period"": null,
		""end_period"": null,
		""response_start_date"": null,
		""response_end_date"": null,
		""response_schedule"": null,
		""heading"": ""Life of the Party"",
		""subheading"": ""Earn $6 off a mobile order!"",
		""body"": ""Order a Crave Case of any 30 Sliders"",
		""subject"": """",
		""details"": """",
		""action"": ""\n                        <button> CTA </button>\n                    "",
		""heading_color"": """",
		""color"": """",
		""bgcolor"": """",
		""heading_bgcolor"": """",
		""image1_bg"": """",
		""layout_id"": ""master"",
		""sections"": {},
		""image_url"": ""https://loyalty-assets.example/contents/898/static_files/Champion_-_Life_of_the_Party.png?1721654817"",
		""thumb_image_url"": ""https://loyalty-assets.example/contents/898/static_files/Champion_-_Life_of_the_Party.png?1721654817"",
		""original_image_url"": ""https://loyalty-assets.example/contents/898/static_files/Champion_-_Life_of_the_Party.png?1721654817"",
		""trigger_activity_type"": null,
		""business_value"": ""0.0"",
		""rank"": ""10.0"",
		""response_setting"": {
			""generic_type"": ""Champion"",
			""generic_blob"": ""{\r\n\""rewardID\"": 190\r\n}""
		},
		""respondable"": true,
		""respondable_info"": {
			""value"": true,
			""code"": """",
			""message"": """"
		},
		""favorited"": false,
		""target_url"": null,
		""internal_url"": ""challenge://10"",
		""show_as_alert"": false,
		""response_message"": null,
		""categories"": [
			""champion""
		],
		""tracking_code"": null,
		""acceptance_required"": false,
		""acceptance_text"": ""Quest available to Champion Snack Club Rewards Members only. Complete a purchase of at least 1 (one) Crave Case. Quest automatically expires on the later of 8/14/25 or or one year after you qualify and sign up for the Snack Club Loyalty Program. Qualifying orders include BrasaTix Online Ordering, BrasaTix in-app Delivery, In-Store pick-up and drive thru orders. In-Store orders must scan loyalty barcode or provide alt ID to qualify transaction. Reward valid for 1 (one) $6 off your next Mobile Order. Reward valid on Mobile Orders only. Minimum $6 purchase. Tax not included. Delivery fees and tip not included. Standard fees may apply. Reward valid one time per Champion Snack Club Rewards Member. Reward is non-transferrable and cannot be combined with any other offers. Reward will be automatically added to Snack Club Rewards In-Store Rewards section of your account, typically within 24-48 hours of completing qualifying transactions."",
		""acceptance_url"": null
	},
	{
		""id"": 11,
		""internal_name"": ""legend_level_unlocked"",
		""response_type"": ""generic"",
		""metric"": ""point"",
		""metric_name"": ""point"",
		""metric_display_name"": ""Points"",
		""metric_amount"": ""0"",
		""award_amount"": ""0"",
		""start_period"": null,
		""end_period"": null,
		""response_start_date"": null,
		""response_end_date"": null,
		""response_schedule"": null,
		""heading"": ""Legend Level Unlock"",
		""subheading"": ""Earn $8 off a Mobile Order!"",
		""body"": ""You&#39;re Legendary! Continue your journey and unlock even better Perks and Rewards."",
		""subject"": """",
		""details"": """",
		""action"": ""\n                        <button> CTA </button>\n                    "",
		""heading_color"": """",
		""color"": """",
		""bgcolor"": """",
		""heading_bgcolor"": """",
		""image1_bg"": """",
		""layout_id"": ""master"",
		""sections"": {},
		""image_url"": ""https://loyalty-assets.example/contents/959/static_files/Legend.png?1721654742"",
		""thumb_image_url"": ""https://loyalty-assets.example/contents/959/static_files/Legend.png?1721654742"",
		""original_image_url"": ""https://loyalty-assets.example/contents/959/static_files/Legend.png?1721654742"",
		""trigger_activity_type"": null,
		""business_value"": ""0.0"",
		""rank"": ""11.0"",
		""response_setting"": {
			""generic_type"": ""Legend"",
			""generic_blob"": ""{\r\n\""rewardID\"":184\r\n}""
		},
		""respondable"": true,
		""respondable_info"": {
			""value"": true,
			""code"": """",
			""message"": """"
		},
		""favorited"": false,
		""target_url"": null,
		""internal_url"": ""challenge://11"",
		""show_as_alert"": false,
		""response_message"": null,
		""categories"": [
			""legend""
		],
		""tracking_code"": null,
		""acceptance_required"": false,
		""acceptance_text"": ""Quest available to Legend Snack Club Rewards Members. Reward available to Snack Club Members that have achieved Legend Status (reached 600 points). Quest automatically expires on the later of 8/14/25 or one year after you qualify and sign up for the Snack Club Loyalty Program. Reward will be automatically added to Snack Club Rewards account, typically within 24-48 hours of completing qualifying transactions."",
		""acceptance_url"": null
	},
	{
		""id"": 12,
		""internal_name"": ""order_2_combos_on_a_single_visit"",
		""response_type"": ""generic"",
		""metric"": ""point"",
		""metric_name"": ""point"",
		""metric_display_name"": ""Points"",
		""metric_amount"": ""0"",
		""award_amount"": ""0"",
		""start_period"": null,
		""end_period"": null,
		""response_start_date"": null,
		""response_end_date"": null,
		""response_schedule"": null,
		""heading"": ""Double the Crave <br>"",
		""subheading"": ""Earn $3 off a mobile order! <br>"",
		""body"": ""Place a single order of 2 (or more) Combos <br>"",
		""subject"": """",
		""details"": """",
		""action"": ""\n                        <button> CTA </button>\n                    "",
		""heading_color"": """",
		""color"": """",
		""bgcolor"": """",
		""heading_bgcolor"": """",
		""image1_bg"": """",
		""layout_id"": ""master"",
		""sections"": {},
		""image_url"": ""https://loyalty-assets.example/contents/968/static_files/Legend_-_Double_the_Crave.png?1721654687"",
		""thumb_image_url"": ""https://loyalty-assets.example/contents/968/static_files/Legend_-_Double_the_Crave.png?1721654687"",
		""original_image_url"": ""https://loyalty-assets.example/contents/968/static_files/Legend_-_Double_the_Crave.png?1721654687"",
		""trigger_activity_type"": null,
		""business_value"": ""0.0"",
		""rank"": ""12.0"",
		""response_setting"": {
			""generic_type"": ""Legend"",
			""generic_blob"": ""{\r\n\""rewardID\"":182\r\n}""
		},
		""respondable"": true,
		""respondable_info"": {
			""value"": true,
			""code"": """",
			""message"": """"
		},
		""favorited"": false,
		""target_url"": null,
		""internal_url"": ""challenge://12"",
		""show_as_alert"": false,
		""response_message"": null,
		""categories"": [
			""legend""
		],
		""tracking_code"": null,
		""acceptance_required"": false,
		""acceptance_text"": ""Quest available to Legend Snack Club Rewards Members only. Complete one single transaction with 2+ Combos. Quest automatically expires on the later of 8/14/25 or or one year after you qualify and sign up for the Snack Club Loyalty Program. Qualifying orders include BrasaTix Online Ordering, BrasaTix in-app Delivery, In-Store pick-up and drive thru orders. In-Store orders must scan loyalty barcode or provide alt ID to qualify transaction. Reward valid for 1 (one) $3 off your next Mobile Order. Reward valid on Mobile Orders only. Minimum $3 purchase. Tax not included. Delivery fees and tip not included. Standard fees may apply. Reward available to Snack Club Members that have achieved Legend Status (reached 600 points). Reward valid one time per Legend Snack Club Rewards Member. Reward is non-transferrable and cannot be combined with any other offers. Reward will be automatically added to Snack Club Rewards In-Store Rewards section of your account, typically within 24-48 hours of completing qualifying transactions."",
		""acceptance_url"": null
	},
	{
		""id"": 13,
		""internal_name"": ""visit_3_different_locations"",
		""response_type"": ""generic"",
		""metric"": ""point"",
		""metric_name"": ""point"",
		""metric_display_name"": ""Points"",
		""metric_amount"": ""0"",
		""award_amount"": ""0"",
		""start_period"": null,
		""end_period"": null,
		""response_start_date"": null,
		""response_end_date"": null,
		""response_schedule"": null,
		""heading"": ""Epic Adventure <br>"",
		""subheading"": ""Earn 20% off a mobile order! <br>"",
		""body"": ""Order from 3 different restaurant locations in one year <br>"",
		""subject"": """",
		""details"": """",
		""action"": ""\n                        <button> CTA </button>\n                    "",
		""heading_color"": """",
		""color"": """",
		""bgcolor"": """",
		""heading_bgcolor"": """",
		""image1_bg"": """",
		""layout_id"": ""master"",
		""sections"": {},
		""image_url"": ""https://loyalty-assets.example/contents/977/static_files/Legend_-_Epic_Adventure.png?1721654621"",
		""thumb_image_url"": ""https://loyalty-assets.example/contents/977/static_files/Legend_-_Epic_Adventure.png?1721654621"",
		""original_image_url"": ""https://loyalty-assets.example/contents/977/static_files/Legend_-_Epic_Adventure.png?1721654621"",
		""trigger_activity_type"": null,
		""business_value"": ""0.0"",
		""rank"": ""13.0"",
		""response_setting"": {
			""generic_type"": ""Legend"",
			""generic_blob"": ""{\r\n\""rewardID\"":191\r\n}""
		},
		""respondable"": true,
		""respondable_info"": {
			""value"": true,
			""code"": """",
			""message"": """"
		},
		""favorited"": false,
		""target_url"": null,
		""internal_url"": ""challenge://13"",
		""show_as_alert"": false,
		""response_message"": null,
		""categories"": [
			""legend""
		],
		""tracking_code"": null,
		""acceptance_required"": false,
		""acceptance_text"": ""Quest available to Legend Snack Club Rewards Members only. Complete at least 1 transaction at 3 unique BrasaTix Locations. Quest automatically expires on the later of 8/14/25 or or one year after you qualify and sign up for the Snack Club Loyalty Program. Qualifying orders include BrasaTix Online Ordering, BrasaTix in-app Delivery, In-Store pick-up and drive thru orders. In-Store orders must scan loyalty barcode or provide alt ID to qualify transaction. Reward valid for 1 (one) time discount of 20% off your next Mobile Order. Reward valid on Mobile Orders only. Tax not included. Delivery fees and tip not included. Standard fees may apply. Reward valid one time per Legend Snack Club Rewards Members.  Reward available to Snack Club Members that have achieved Legend Status (reached 600 points). Reward is non-transferrable and cannot be combined with any other offers. Reward will be automatically added to Snack Club Rewards In-Store Rewards section of your account, typically within 24-48 hours of completing qualifying transactions."",
		""acceptance_url"": null
	},
	{
		""id"": 14,
		""internal_name"": ""order_during_hh_2p_5p"",
		""response_type"": ""generic"",
		""metric"": ""point"",
		""metric_name"": ""point"",
		""metric_display_name"": ""Points"",
		""metric_amount"": ""50"",
		""award_amount"": ""50"",
		""start_period"": null,
		""end_period"": null,
		""response_start_date"": null,
		""response_end_date"": null,
		""response_schedule"": null,
		""heading"": ""Happy Hour Craver <br>"",
		""subheading"": ""Earn 50 extra Points! <br>"",
		""body"": ""Follow your Crave and order between 2pm-5pm <br>"",
		""subject"": """",
		""details"": """",
		""action"": ""\n                        <button> CTA </button>\n                    "",
		""heading_color"": """",
		""color"": """",
		""bgcolor"": """",
		""heading_bgcolor"": """",
		""image1_bg"": """",
		""layout_id"": ""master"",
		""sections"": {},
		""image_url"": ""https://loyalty-assets.example/contents/986/static_files/Legend_-_HH_Craver.png?1721654571"",
		""thumb_image_url"": ""https://loyalty-assets.example/contents/986/static_files/Legend_-_HH_Craver.png?1721654571"",
		""original_image_url"": ""https://loyalty-assets.example/contents/986/static_files/Legend_-_HH_Craver.png?1721654571"",
		""trigger_activity_type"": null,
		""business_value"": ""0.0"",
		""rank"": ""14.0"",
		""response_setting"": {
			""generic_type"": ""Legend"",
			""generic_blob"": ""{\r\n\""rewardID\"": 0\r\n}""
		},
		""respondable"": true,
		""respondable_info"": {
			""value"": true,
			""code"": """",
			""message"": """"
		},
		""favorited"": false,
		""target_url"": null,
		""internal_url"": ""challenge://14"",
		""show_as_alert"": false,
		""response_message"": null,
		""categories"": [
			""legend""
		],
		""tracking_code"": null,
		""acceptance_required"": false,
		""acceptance_text"": ""Quest available to Legend Snack Club Rewards Members only. Complete at least 1 (one) transaction between 2pm-5pm. Quest automatically expires on the later of 8/14/25 or or one year after you qualify and sign up for the Snack Club Loyalty Program.  Minimum $1 spend. Tax not included. Delivery fees and tip not included. Qualifying orders include BrasaTix Online Ordering, BrasaTix in-app Delivery, In-Store pick-up and drive thru orders. In-Store orders must scan loyalty barcode or provide alt ID to qualify transaction. Reward valid for 50 Points. Reward available to Snack Club Members that have achieved Legend Status (reached 600 points). Reward valid one time per Legend Snack Club Rewards Member.  Reward will be automatically added to Snack Club Rewards In-Store Rewards section of your account, typically within 24-48 hours of completing qualifying transactions."",
		""acceptance_url"": null
	},
	{
		""id"": 15,
		""internal_name"": ""reach_1000_points"",
		""response_type"": ""generic"",
		""metric"": ""point"",
		""metric_name"": ""point"",
		""metric_display_name"": ""Points"",
		""metric_amount"": ""0"",
		""award_amount"": ""0"",
		""start_period"": null,
		""end_period"": null,
		""response_start_date"": null,
		""response_end_date"": null,
		""response_schedule"": null,
		""heading"": ""Thousandaire <br>"",
		""subheading"": ""Earn a Free Original Slider Combo! <br>"",
		""body"": ""Become the ultimate Craver! Earn 1,000 Points <br>"",
		""subject"": """",
		""details"": """",
		""action"": ""\n                        <button> CTA </button>\n                    "",
		""heading_color"": """",
		""color"": """",
		""bgcolor"": """",
		""heading_bgcolor"": """",
		""image1_bg"": """",
		""layout_id"": ""master"",
		""sections"": {},
		""image_url"": ""https://loyalty-assets.example/contents/995/static_files/Legend_-_Thousandaire.png?1721654424"",
		""thumb_image_url"": ""https://loyalty-assets.example/contents/995/static_files/Legend_-_Thousandaire.png?1721654424"",
		""original_image_url"": ""https://loyalty-assets.example/contents/995/static_files/Legend_-_Thousandaire.png?1721654424"",
		""trigger_activity_type"": null,
		""business_value"": ""0.0"",
		""rank"": ""15.0"",
		""response_setting"": {
			""generic_type"": ""Legend"",
			""generic_blob"": ""{\r\n\""rewardID\"":192\r\n}""
		},
		""respondable"": true,
		""respondable_info"": {
			""value"": true,
			""code"": """",
			""message"": """"
		},
		""favorited"": false,
		""target_url"": null,
		""internal_url"": ""challenge://15"",
		""show_as_alert"": false,
		""response_message"": null,
		""categories"": [
			""legend""
		],
		""tracking_code"": null,
		""acceptance_required"": false,
		""acceptance_text"": ""Quest available to Legend Snack Club Rewards Members who have reached at least 1,000 Points. Quest automatically expires on the later of 8/14/25 or or one year after you qualify and sign up for the Snack Club Loyalty Program. Reward valid for 1 (one) Free Original Slider Combo. Quest Reward valid on Mobile Order only. Tax not included. Delivery fees and tip not included. Standard fees may apply. Reward valid one time per Legend Snack Club Rewards Member. Reward is non-transferrable and cannot be combined with any other offers. Reward will be automatically added to Snack Club Rewards In-Store Rewards section of your account, typically within 24-48 hours of completing qualifying transactions."",
		""acceptance_url"": null
	}
]";
        // Parses the array into a new list in source order. The rank strings run 1.0, 3.0, 5.0 and
        // on up to 15.0 in that same order. Rank equals id for every entry except the first, whose
        // id is 17 and rank 1.0. The challenge with id 1 in GetChallengeResponses also has rank
        // 1.0, so a sort by rank across both sets meets a tie. In every entry award_amount and
        // metric_amount agree: 80 for id 3, 50 for ids 8 and 14, and 0 for all others.
        var challenges = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Challenge>>(challengesData);
        // Text fields reach the list exactly as the JSON holds them. HTML such as <br> and
        // entities such as &amp; and &#39; are not decoded by the JSON parser, while the \n
        // escapes inside action become real newline characters. Each generic_blob is a JSON string
        // whose content is itself JSON text. Its backslash sequences in the verbatim literal turn
        // into quotes and line breaks only after JSON decoding, and any further parsing of that
        // inner text is up to the model or its callers.
        return challenges;
    }

    /// <summary>
    /// Returns three past responses, each wrapping the full challenge it answered. Every nested
    /// challenge has respondable false and a respondable_info whose value is false with a non-empty
    /// code and message. This is the opposite of every entry from GetChallenges. Two responses
    /// share one code and message, and the third has a different pair. Every nested categories
    /// array is empty, so grouping these challenges by category key finds no match in
    /// GetCategories, and a view built from categories alone would not show them.
    /// </summary>
    public static List<ChallengeResponse> GetChallengeResponses()
    {
        // Response ids 438085, 219057 and 154219 decrease down the list, and so do their
        // created_at times, so the list runs newest first. The response field is the two-character
        // string {}, which is JSON text stored as a string value, not a nested object. Timestamps
        // are written two ways: created_at and updated_at end in Z, while the usage dates use a
        // +00:00 offset. Both are ISO 8601 forms for UTC. Only the second entry has null usage
        // start and end dates; the other two have both set.
        var responsesData = @"[
	{
		""id"": 438085,
		""response"": ""{}"",
		""status"": ""approved"",
		""approval_status"": ""approved"",
		""metric_name"": ""point"",
		""metric_amount"": ""0.0"",
		""usage_start_date"": ""2024-10-19T16:15:48.000+00:00"",
		""usage_end_date"": ""2025-04-17T23:59:59.000+00:00"",
		""usage_schedule"": null,
		""comments"": [],
		""created_at"": ""2024-10-19T16:15:48.000Z"",
		""updated_at"": ""2024-10-19T16:15:48.000Z"",
		""challenge"": {
			""id"": 2,
			""internal_name"": ""order_2x_in_a_week"",
			""response_type"": ""generic"",
			""metric"": ""point"",
			""metric_name"": ""point"",
			""metric_display_name"": ""Points"",
			""metric_amount"": ""0"",
			""award_amount"": ""0"",
			""start_period"": null,
			""end_period"": null,
			""response_start_date"": null,
			""response_end_date"": null,
			""response_schedule"": null,
			""heading"": ""The Crave Strikes Twice <br>"",
			""subheading"": ""Earn $2 off any combo! <br>"",
			""body"": ""Order two (or more!) times in a 7-day period <br>"",
			""subject"": """",
			""details"": """",
			""action"": ""\n                        <button> CTA </button>\n                    "",
			""heading_color"": """",
			""color"": """",
			""bgcolor"": """",
			""heading_bgcolor"": """",
			""image1_bg"": """",
			""layout_id"": ""master"",
			""sections"": {},
			""image_url"": ""https://loyalty-assets.example/contents/810/static_files/Adventurer_-_The_Crave_Strikes_2X.png?1721655493"",
			""thumb_image_url"": ""https://loyalty-assets.example/contents/810/static_files/Adventurer_-_The_Crave_Strikes_2X.png?1721655493"",
			""original_image_url"": ""https://loyalty-assets.example/contents/810/static_files/Adventurer_-_The_Crave_Strikes_2X.png?1721655493"",
			""trigger_activity_type"": null,
			""business_value"": ""0.0"",
			""rank"": ""2.0"",
			""response_setting"": {
				""generic_type"": ""Adventurer"",
				""generic_blob"": ""{\r\n  \""rewardID\"": 185\r\n}""
			},
			""respondable"": false,
			""respondable_info"": {
				""value"": false,
				""code"": ""4401"",
				""message"": ""Frequency limit reached""
			},
			""favorited"": false,
			""target_url"": null,
			""internal_url"": ""challenge://2"",
			""show_as_alert"": false,
			""response_message"": null,
			""categories"": [],
			""tracking_code"": null,
			""acceptance_required"": false,
			""acceptance_text"": ""Quest available to Snack Club Rewards Members only. Complete 2+ orders within a 7 day period. Quest automatically expires on the later of 8/14/25 or or one year after you qualify and sign up for the Snack Club Loyalty Program. Qualifying orders must be at least 1 hour apart. Qualifying orders include BrasaTix Online Ordering, BrasaTix in-app Delivery, In-Store pick-up and drive thru orders. In-Store orders must scan loyalty barcode or provide alt ID to qualify transaction. Reward valid for 1 (one) $2 off any Combo. Reward valid In-Store only. Tax not included. Tip not included. Reward valid one time per Snack Club Rewards Member. Reward will be automatically added to Snack Club Rewards In-Store Rewards section of your account, typically within 24-48 hours of completing qualifying transactions. Must be a Snack Club Rewards member to redeem. Reward is non-transferrable and cannot be combined with any other offers."",
			""acceptance_url"": null
		}
	},
	{
		""id"": 219057,
		""response"": ""{}"",
		""status"": ""approved"",
		""approval_status"": ""approved"",
		""metric_name"": ""point"",
		""metric_amount"": ""50.0"",
		""usage_start_date"": null,
		""usage_end_date"": null,
		""usage_schedule"": null,
		""comments"": [],
		""created_at"": ""2024-09-12T16:22:27.000Z"",
		""updated_at"": ""2024-09-12T16:22:27.000Z"",
		""challenge"": {
			""id"": 4,
			""internal_name"": ""order_on_a_wednesday"",
			""response_type"": ""generic"",
			""metric"": ""point"",
			""metric_name"": ""point"",
			""metric_display_name"": ""Points"",
			""metric_amount"": ""50"",
			""award_amount"": ""50"",
			""start_period"": null,
			""end_period"": null,
			""response_start_date"": null,
			""response_end_date"": null,
			""response_schedule"": null,
			""heading"": ""BrasaTix Wednesday <br>"",
			""subheading"": ""Earn 50 extra Points! <br>"",
			""body"": ""Order any menu item on a Wednesday and make it a BrasaTix Wednesday <br>"",
			""subject"": """",
			""details"": """",
			""action"": ""\n                        <button> CTA </button>\n                    "",
			""heading_color"": """",
			""color"": """",
			""bgcolor"": """",
			""heading_bgcolor"": """",
			""image1_bg"": """",
			""layout_id"": ""master"",
			""sections"": {},
			""image_url"": ""https://loyalty-assets.example/contents/832/static_files/Adventurer_-_BrasaTix_Wednesday.png?1721655294"",
			""thumb_image_url"": ""https://loyalty-assets.example/contents/832/static_files/Adventurer_-_BrasaTix_Wednesday.png?1721655294"",
			""original_image_url"": ""https://loyalty-assets.example/contents/832/static_files/Adventurer_-_BrasaTix_Wednesday.png?1721655294"",
			""trigger_activity_type"": null,
			""business_value"": ""0.0"",
			""rank"": ""4.0"",
			""response_setting"": {
				""generic_type"": ""Adventurer"",
				""generic_blob"": ""{\r\n\""rewardID\"":0\r\n}""
			},
			""respondable"": false,
			""respondable_info"": {
				""value"": false,
				""code"": ""4401"",
				""message"": ""Frequency limit reached""
			},
			""favorited"": false,
			""target_url"": null,
			""internal_url"": ""challenge://4"",
			""show_as_alert"": false,
			""response_message"": null,
			""categories"": [],
			""tracking_code"": null,
			""acceptance_required"": false,
			""acceptance_text"": ""Quest available to Snack Club Rewards Members only. Complete at least 1 (one) transaction on any Wednesday. Quest automatically expires on the later of 8/14/25 or or one year after you qualify and sign up for the Snack Club Loyalty Program. Minimum $1 spend. Tax not included. Delivery fees and tip not included. Qualifying orders include BrasaTix Online Ordering, BrasaTix in-app Delivery, In-Store pick-up and drive thru orders. In-Store orders must scan loyalty barcode or alt ID to qualify transaction. Reward valid for 50 Points. Reward valid one time per Snack Club Rewards Member. Reward available to Snack Club Rewards Members only. Points will be automatically added to Snack Club Rewards In-Store Rewards section of your account, typically within 24-48 hours of completing qualifying transactions."",
			""acceptance_url"": null
		}
	},
	{
		""id"": 154219,
		""response"": ""{}"",
		""status"": ""approved"",
		""approval_status"": ""approved"",
		""metric_name"": ""point"",
		""metric_amount"": ""0.0"",
		""usage_start_date"": ""2024-09-04T14:51:43.000+00:00"",
		""usage_end_date"": ""2024-10-04T23:59:59.000+00:00"",
		""usage_schedule"": null,
		""comments"": [],
		""created_at"": ""2024-09-04T14:51:43.000Z"",
		""updated_at"": ""2024-09-04T14:51:43.000Z"",
		""challenge"": {
			""id"": 1,
			""internal_name"": ""adventurer_level_unlocked"",
			""response_type"": ""generic"",
			""metric"": ""point"",
			""metric_name"": ""point"",
			""metric_display_name"": ""Points"",
			""metric_amount"": ""0"",
			""award_amount"": ""0"",
			""start_period"": null,
			""end_period"": null,
			""response_start_date"": null,
			""response_end_date"": null,
			""response_schedule"": null,
			""heading"": ""Adventurer Level Unlock"",
			""subheading"": ""Welcome to Snack Club&reg; Rewards!"",
			""body"": ""You&#39;re an Adventurer! Start your journey to unlock exclusive Perks and Rewards."",
			""subject"": """",
			""details"": """",
			""action"": ""\n                        <button> CTA </button>\n                    "",
			""heading_color"": """",
			""color"": """",
			""bgcolor"": """",
			""heading_bgcolor"": """",
			""image1_bg"": """",
			""layout_id"": ""master"",
			""sections"": {},
			""image_url"": ""https://loyalty-assets.example/contents/801/static_files/Adventurer.png?1721655534"",
			""thumb_image_url"": ""https://loyalty-assets.example/contents/801/static_files/Adventurer.png?1721655534"",
			""original_image_url"": ""https://loyalty-assets.example/contents/801/static_files/Adventurer.png?1721655534"",
			""trigger_activity_type"": null,
			""business_value"": ""0.0"",
			""rank"": ""1.0"",
			""response_setting"": {
				""generic_type"": ""Adventurer"",
				""generic_blob"": ""{\r\n   \""rewardID\"": 0\r\n}""
			},
			""respondable"": false,
			""respondable_info"": {
				""value"": false,
				""code"": ""4402"",
				""message"": ""You have reached the maximum limit of responses per user""
			},
			""favorited"": false,
			""target_url"": null,
			""internal_url"": ""challenge://1"",
			""show_as_alert"": false,
			""response_message"": null,
			""categories"": [],
			""tracking_code"": null,
			""acceptance_required"": false,
			""acceptance_text"": ""Quest available to Adventurer Snack Club Rewards Members. Quest automatically expires on the later of 8/14/25 or one year after you qualify and sign up for the Snack Club Loyalty Program. Reward will be automatically added to Snack Club Rewards account, typically within 24-48 hours of completing qualifying transactions."",
			""acceptance_url"": null
		}
	}
]";
        // Parses the outer array and each nested challenge object in one pass into a new list.
        // Here metric_amount is written with a decimal part, unlike in the challenges. The second
        // entry's "50.0" therefore matches its nested challenge's award_amount "50" only when both
        // are read as numbers; compared as strings they differ. The other two entries pair "0.0"
        // with "0" in the same way.
        var responses = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ChallengeResponse>>(responsesData);
        // Returns a fresh list on each call. Status and approval_status both read approved in all
        // three entries, so this data has no pending or rejected response for a caller to handle.
        return responses;
    }
}
