// Stands in for the restaurant's ordering server's loyalty paths (talteNor/Cheetah/..., which the real server
// passed on to its loyalty programme). Members, their points (earned on closed orders, spent on rewards),
// tiers, offers and offer responses, challenges and their completion, devices and notification tracking,
// all kept per member.
using SolleVia.Mobile.Data.Model;
using TalteNor.CheetahLoyalty.Model;

namespace TalteNor.Server;

public static class LoyaltyEndpoints
{
    public static void Map(WebApplication app)
    {
        var s = app.Services.GetRequiredService<ServerState>();

        app.Post<TalteNorUser>("talteNor/Cheetah/RegisterUserNew", (q, u) =>
        {
            var key = ServerState.MemberKey(u) ?? throw ApiException.Bad("A loyalty member needs an e-mail address.");
            if (s.Members.ContainsKey(key))
                throw ApiException.Bad($"{key} is already a loyalty member.");
            var m = s.AddMember(u, q.DateOrNull("dateOfBirth"), q.Int("storeId", 0));
            m.DeviceInfo = q.Str("deviceInfo");
            m.AppVersion = q.Str("appVersion");
            return true;
        });

        app.Post<TalteNorUser>("talteNor/Cheetah/LoginUserWithDeviceIdApple", (q, u) =>
        {
            var m = s.RequireMember(u);
            if (u.OnlineID != Guid.Empty)
                m.User.OnlineID = u.OnlineID;
            m.StoreId = q.Int("storeId", m.StoreId);
            m.DeviceId = q.Str("deviceId");
            m.DeviceInfo = q.Str("deviceInfo");
            m.AppVersion = q.Str("appVersion");
            m.LastLogin = DateTime.UtcNow;
            return true;
        });

        app.Post<TalteNorUser>("talteNor/Cheetah/DeleteUser", (q, u) => s.Member(u) is { } m && s.Members.Remove(ServerState.MemberKey(m.User)));

        app.Post<TalteNorUser>("talteNor/Cheetah/GetLoyaltyCard", (q, u) => s.RequireMember(u).CardId);

        app.Post<TalteNorUser>("talteNor/Cheetah/UpdateUserProfile", (q, u) =>
        {
            var user = s.RequireMember(u).User;
            user.FirstName = u.FirstName;
            user.LastName = u.LastName;
            user.PhoneNumber = u.PhoneNumber;
            user.MobileNumber = u.MobileNumber;
            user.AllowPromotions = u.AllowPromotions;
            user.AllowTextMessages = u.AllowTextMessages;
            return true;
        });

        app.Post<TalteNorUser>("talteNor/Cheetah/GetMemberProfile", (q, u) =>
        {
            var m = s.RequireMember(u);
            return new MemberProfile
            {
                Id = int.Parse(m.MemberId[2..]), MemberId = m.MemberId, CardId = m.CardId, Email = m.User.EmailAddress, Username = m.User.Name,
                FirstName = m.User.FirstName, LastName = m.User.LastName, MobilePhone = m.User.MobileNumber ?? m.User.PhoneNumber,
                MailingStreet = m.User.Address, MailingCity = m.User.City, MailingState = m.User.State, MailingPostalCode = m.User.ZipCode,
                Birthdate = m.BirthDate, MemberSince = m.MemberSince, CreatedAt = m.MemberSince, LastActiveAt = m.LastLogin,
                CurrentTier = Tier(s, m)?.Name, TierInProgression = NextTier(s, m)?.Name, ReceiveMobileAppOffers = m.User.AllowPromotions,
                ReceiveSmsOffers = m.User.AllowTextMessages, DeviceInfo = m.DeviceInfo, WcAppVersion = m.AppVersion,
                HasDevice = m.DeviceId != null, ValidMember = true, Loyaltyoptin = true
            };
        });

        app.Post<TalteNorUser>("talteNor/Cheetah/GetLoyaltyMetrics", (q, u) =>
        {
            var m = s.RequireMember(u);
            var tier = Tier(s, m);
            Points Counter(string label, int balance, int lifetime, int redeemed) =>
                new() { Label = label, Balance = balance, LifeTime = lifetime, RedeemTotal = redeemed, Last12mo = lifetime, Ytd = lifetime, Last30d = lifetime, Mtd = lifetime };
            var points = Counter("Points", m.Balance, m.PointsEarned, m.PointsSpent);
            return new MetricsData
            {
                Tier = new Tier
                {
                    CurrentTier = tier == null ? null : new CurrentTier { Name = tier.Name, Label = tier.Label },
                    TierInProgression = NextTier(s, m)?.Name, PrimaryMetricName = "points",
                    Metrics = new List<string> { "points", "visits", "transactions" }, Tiers = s.Seed.Loyalty.Tiers
                },
                Metrics = new Metrics
                {
                    Points = points,
                    Point = new Point { Label = points.Label, Balance = points.Balance, LifeTime = points.LifeTime, RedeemTotal = points.RedeemTotal, Last12mo = points.Last12mo, Ytd = points.Ytd, Last30d = points.Last30d, Mtd = points.Mtd },
                    Visits = new Visits { Label = "Visits", Balance = m.Visits, LifeTime = m.Visits },
                    Transactions = new Transactions { Label = "Transactions", Balance = m.Transactions, LifeTime = m.Transactions }
                }
            };
        });

        app.Post<TalteNorUser>("talteNor/Cheetah/GetOffers", (q, u) =>
        {
            var placement = q.Str("placement");
            var m = s.Member(u);
            var offers = s.Seed.Loyalty.Offers.Where(o => o.Placements.Contains(placement, StringComparer.OrdinalIgnoreCase))
                .Select(o => OfferFor(o, m)).ToList();
            return new Offers { TotalPages = 1, TotalEntries = offers.Count, OffersList = offers };
        });

        app.Get("talteNor/Cheetah/GetOffer", q =>
        {
            var o = SeedOffer(s, q.Int("offerID")).Offer;
            return new OfferDetail
            {
                Id = o.Id, Name = o.InternalName, Label = o.Heading, Description = o.Description, Heading = o.Heading, Subheading = o.Subheading,
                Body = o.Body, Details = o.Details, Subject = o.Subject, Action = o.Action, ImageUrl = o.ImageUrl, ThumbImageUrl = o.ThumbImageUrl,
                OriginalImageUrl = o.OriginalImageUrl, Color = o.Color, Bgcolor = o.Bgcolor, HeadingColor = o.HeadingColor, HeadingBgcolor = o.HeadingBgcolor,
                LayoutId = o.LayoutId, MetricName = o.MetricName, MetricAmount = o.MetricAmount, Status = "published", ShowInOffers = true,
                AllowResponses = o.Respondable, AcceptanceRequired = o.AcceptanceRequired, AcceptanceText = o.AcceptanceText,
                OfferedAt = o.StartDate, ExpiresAt = o.EndDate, EffectivityStart = o.StartDate, EffectivityEnd = o.EndDate
            };
        });

        // Claims an offer; a reward costs its points.
        app.Post<TalteNorUser>("talteNor/Cheetah/CreateOfferResponse", (q, u) =>
        {
            var m = s.RequireMember(u);
            var seed = SeedOffer(s, q.Int("offerID"));
            var offer = seed.Offer;
            if (!seed.Repeatable && m.OfferResponses.Any(r => r.OfferId == offer.Id))
                throw ApiException.Bad("You have already claimed this offer.");
            if (!Current(offer))
                throw ApiException.Bad("This offer is not running.");
            var cost = Cost(offer);
            if (m.Balance < cost)
                throw ApiException.Bad($"This reward needs {cost} points; you have {m.Balance}.");
            m.PointsSpent += cost;
            var id = s.NextResponseId();
            m.OfferResponses.Add((id, offer.Id, cost, DateTime.UtcNow));
            return new CreateOfferResponse { Id = id, MemberId = m.MemberId, OfferName = offer.InternalName ?? offer.Heading, Respondable = OfferFor(seed, m).Respondable };
        });

        // Withdraws a claim; a reward's points come back.
        app.Post<TalteNorUser>("talteNor/Cheetah/CancelOfferResponse", (q, u) =>
        {
            var m = s.RequireMember(u);
            var id = q.Int("responseID");
            var i = m.OfferResponses.FindIndex(r => r.Id == id);
            if (i < 0)
                return false;
            m.PointsSpent -= m.OfferResponses[i].Points;
            m.OfferResponses.RemoveAt(i);
            return true;
        });

        app.Post<TalteNorUser>("talteNor/Cheetah/GetLoyaltyChallenges", (q, u) =>
        {
            var m = s.RequireMember(u);
            return s.Seed.Loyalty.Challenges.Select(c => ChallengeFor(c, m)).OrderBy(c => c.SortOrder).ToList();
        });

        app.Post<TalteNorUser>("talteNor/Cheetah/GetLoyaltyChallengeCategories", (q, u) =>
        {
            var m = s.RequireMember(u);
            return s.Seed.Loyalty.ChallengeCategories.Select(c => new ChallengeCategory
            {
                Id = c.Id, Key = c.Key, Label = c.Label, SortOrder = c.SortOrder,
                Challenges = new(s.Seed.Loyalty.Challenges.Where(x => x.Categories?.Contains(c.Key) == true).Select(x => ChallengeFor(x, m)))
            }).OrderBy(c => c.SortOrder).ToList();
        });

        app.Post<TalteNorUser>("talteNor/Cheetah/GetLoyaltyChallengeResponses", (q, u) =>
        {
            var m = s.RequireMember(u);
            return s.Seed.Loyalty.Challenges.Where(c => m.ChallengesCompleted.ContainsKey(c.Id)).Select(c => new ChallengeResponse
            {
                Id = c.Id, Response = "completed", Status = "approved", ApprovalStatus = "approved", MetricName = "points",
                MetricAmount = c.AwardAmount, CreatedAt = m.ChallengesCompleted[c.Id], UpdatedAt = m.ChallengesCompleted[c.Id],
                Comments = new List<object>(), Challenge = ChallengeFor(c, m)
            }).ToList();
        });

        app.Get("talteNor/Cheetah/RegisterDevice", q =>
        {
            var device = q.Str("deviceId");
            if (string.IsNullOrWhiteSpace(device))
                throw ApiException.Bad("The parameter deviceId is required.");
            s.Devices[device] = q.Str("deviceToken");
            return new CheetahNotificationResponse
            {
                CollapseKey = device, Priority = "normal",
                Data = new CheetahNotificationData { Id = device, Type = "device_registered", Message = "This device will get the member's notifications." }
            };
        });

        app.Get("talteNor/Cheetah/ClearNotificationsNew", q => true);

        app.Post<TalteNorUser>("talteNor/Cheetah/NotificationTracking", (q, u) =>
        {
            s.RequireMember(u).Notifications.Add((q.Str("notificationId"), q.Str("action"), DateTime.UtcNow));
            return true;
        });
    }

    private static SeedOffer SeedOffer(ServerState s, int id) =>
        s.Seed.Loyalty.Offers.FirstOrDefault(o => o.Offer.Id == id) ?? throw ApiException.NotFound($"There is no offer {id}.");

    private static int Cost(Offer offer) => offer.IsReward && int.TryParse(offer.MetricAmount, out var points) ? points : 0;

    private static bool Current(Offer offer) =>
        (offer.StartDate == null || offer.StartDate <= DateTime.UtcNow) && (offer.EndDate == null || DateTime.UtcNow <= offer.EndDate);

    /// <summary>The offer as the member sees it: their claims on it, and whether they may claim it now.</summary>
    private static Offer OfferFor(SeedOffer seed, MemberRecord m)
    {
        var offer = MenuEndpoints.Clone(seed.Offer);
        var mine = m?.OfferResponses.Where(r => r.OfferId == offer.Id).ToList() ?? new();
        offer.Responses = mine.Select(r => new OfferResponse { Id = r.Id, ProcessingStatus = "processed", UsageStartDate = r.At, UsageEndDate = offer.EndDate }).ToList();
        offer.IsClipped = mine.Count > 0;
        var (ok, code, message) =
            m == null ? (false, "not_member", "Join the loyalty programme to claim offers.")
            : !Current(offer) ? (false, "not_running", "This offer is not running.")
            : offer.IsClipped && !seed.Repeatable ? (false, "claimed", "You have claimed this offer.")
            : m.Balance < Cost(offer) ? (false, "points", $"You need {Cost(offer)} points.")
            : (true, "ok", "");
        offer.Respondable = ok;
        offer.RespondableInfo = new OfferRespondableInfo { Value = ok, Code = code, Message = message };
        return offer;
    }

    private static Challenge ChallengeFor(Challenge c, MemberRecord m)
    {
        var challenge = MenuEndpoints.Clone(c);
        challenge.IsCompleted = m.ChallengesCompleted.TryGetValue(c.Id, out var at);
        challenge.CompletedDateTime = challenge.IsCompleted ? at : null;
        return challenge;
    }

    private static TierInfo Tier(ServerState s, MemberRecord m) =>
        s.Seed.Loyalty.Tiers.Where(t => (t.MetricThresholds?.Points ?? 0) <= m.PointsEarned).OrderByDescending(t => t.MetricThresholds?.Points ?? 0).FirstOrDefault();

    private static TierInfo NextTier(ServerState s, MemberRecord m) =>
        s.Seed.Loyalty.Tiers.Where(t => (t.MetricThresholds?.Points ?? 0) > m.PointsEarned).OrderBy(t => t.MetricThresholds.Points).FirstOrDefault();

    /// <summary>Marks the challenges the member has now reached (visits, points or transactions) and awards their points.</summary>
    public static void CompleteChallenges(ServerState s, MemberRecord m)
    {
        foreach (var c in s.Seed.Loyalty.Challenges.Where(c => !m.ChallengesCompleted.ContainsKey(c.Id)))
        {
            var reached = c.Metric switch
            {
                "visits" => m.Visits,
                "transactions" => m.Transactions,
                "points" => m.PointsEarned,
                _ => 0
            };
            if (c.MetricAmount > 0 && reached >= c.MetricAmount)
            {
                m.ChallengesCompleted[c.Id] = DateTime.UtcNow;
                m.PointsEarned += c.AwardAmount;
            }
        }
    }
}
