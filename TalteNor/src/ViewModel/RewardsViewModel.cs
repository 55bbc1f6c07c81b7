/*
 * Backs the rewards screens. It keeps the member's tier, quests, offers, rewards and alerts as
 * bindable properties, and its commands store a tapped item and open a detail or list page.
 * Loading starts when a loyalty login message arrives; the constructor replays that message when
 * loyalty is already logged in. The login handler runs four steps in a fixed order: membership,
 * then quests, then offers and rewards, then the first alert as a popup. Each load awaits the data
 * source off the UI thread and assigns the results on the main thread. Successful redemption
 * messages are queued and later cancelled against the data source when an order is deleted or the
 * outlet changes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Dispatching;
using Mopups.Pages;
using Mopups.Services;
using TalteNor.Interfaces;
using TalteNor.CheetahLoyalty.Model;
using TalteNor.Model;
using TalteNor.Services.TalteNor.Services;
using TalteNor.ViewModel.Interfaces;
using TalteNor.Views;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using NodaTime;
using CommunityToolkit.Mvvm.Messaging;

namespace TalteNor.ViewModel
{
    // Suppressing nullable warnings across the entire file
#nullable disable
    public class RewardsViewModel : MobileViewModelBase, IRecipient<LoginLoyaltyChangedMessage>, IRecipient<LoyaltyOfferRedeemedMessage>,IRecipient<DeleteOrderMessage>,IRecipient<OutletChangedMessage>, IDisposable
    {
        /// <summary>
        /// These services are set once by the constructor and are not reassigned anywhere in this
        /// class.
        /// </summary>
        IDialog _dialogService;
        IDataSource _dataService;
        IHelpInfo _helpInfo;
        IMobileNavigation _navigation;
        AuthenticationViewModel _authenticationViewModel;
        CheetahService _cheetahService;

        public RewardsViewModel(IDialog dialog, IDataSource datasource,IMobileNavigation mobileNavigation,IHelpInfo helpinfo,AuthenticationViewModel authenticationViewModel,CheetahService cheetahService)
        {
            _navigation = mobileNavigation;
            _dialogService = dialog;
            _dataService = datasource;
            _authenticationViewModel = authenticationViewModel;
            _helpInfo = helpinfo;
            _cheetahService = cheetahService;
            // Subscribes this instance to every message type it implements IRecipient for. The
            // subscription lasts until Dispose unregisters it.
            WeakReferenceMessenger.Default.RegisterAll(this);
            // Replays the login message so that an instance created after loyalty login still
            // loads its data. The actual loading runs on Task.Run and does not use the commands
            // assigned below.
            if (authenticationViewModel.IsLoyaltyLoggedIn) Receive(new LoginLoyaltyChangedMessage(true));
            // Every command here uses !IsBusy as its can-execute predicate, so a load that sets
            // IsBusy makes the command report itself as not executable.
            ShowAllQuestsCmd = new AsyncRelayCommand(async () =>
            {
                await _navigation.NavigateTo(MobilePage.RewardAllQuestsPage);
            },
                                () => !IsBusy);

            ShowAllRewardsCmd = new AsyncRelayCommand(async () =>
            {
                await _navigation.NavigateTo(MobilePage.RewardAllRewardsPage);
            },
                                () => !IsBusy);

            ShowAllOffersCmd = new AsyncRelayCommand(async () =>
            {
                await _navigation.NavigateTo(MobilePage.RewardAllOffersPage);
            },
                                () => !IsBusy);


            // SelectedOffer is assigned before navigating, so it already holds the tapped offer
            // when RewardOfferPage opens.
            ShowOfferCmd = new AsyncRelayCommand<Offer>(async (r) =>
            {
                SelectedOffer = r;
                await _navigation.NavigateTo(MobilePage.RewardOfferPage);

            }, (r) => !IsBusy);

            // Rewards share SelectedOffer and RewardOfferPage with offers. A reward is simply an
            // Offer whose IsReward flag was set by LoadOffersAndRewards.
            ShowRewardCmd = new AsyncRelayCommand<Offer>(async (r) =>
            {
                SelectedOffer = r;
                await _navigation.NavigateTo(MobilePage.RewardOfferPage);

            }, (r) => !IsBusy);


            // Reloads the offers and rewards, so the lists show what is active now after the user
            // has been away viewing one of them.
            CheckOffersActiveNowCommand = new AsyncRelayCommand<Offer>(async (r) => await LoadOffersAndRewards(), (r) => !IsBusy);

            // SelectedChallenge is stored before QuestPage opens, the same way offers are handled.
            ShowQuestCmd = new AsyncRelayCommand<Challenge>(async (r) =>
            {
                SelectedChallenge = r;
                await _navigation.NavigateTo(MobilePage.QuestPage);
            }, (r) => !IsBusy);


            RedeemRewardCmd = new AsyncRelayCommand<Offer>(async (r) =>
            {
                await _dialogService.ShowDialog("REDEEM", "Redeem reward " + r.Heading.StripHTML(), true, "YES", "NO");
                await _dialogService.ShowDialog("Development", "Not Yet Implemented", false);
            }, (r) => !IsBusy);



            RedeemOfferCmd = new AsyncRelayCommand<Offer>(async (r) =>
            {
                await _dialogService.ShowDialog("REDEEM", "Redeem Offer " + r.Heading.StripHTML(), true, "YES", "NO");
                await _dialogService.ShowDialog("Development", "Not Yet Implemented", false);
            }, (r) => !IsBusy);


            // Receives the AlertResult for the alert being dismissed, which carries the offer and
            // whether the user accepted.
            DismissAlertCmd = new AsyncRelayCommand<AlertResult>(async(r) => await DismissAlert(r), (r) => !IsBusy);

            // Sends the user to the first missing step. An unauthenticated user goes to the login
            // page. An authenticated user without loyalty goes to loyalty sign-up. A user who has
            // both does not navigate anywhere.
            SignUpCmd = new AsyncRelayCommand(async () =>
            {
                if (!_authenticationViewModel.IsAuthenticated)
                {
                    await _navigation.NavigateTo(MobilePage.LoginPage);
                    return;
                }

                if (!_authenticationViewModel.IsLoyaltyLoggedIn)
                {
                    await _navigation.NavigateTo(MobilePage.LoyaltySignUpPage);
                }
            }, () => !IsBusy);
        }

        public AsyncRelayCommand<Offer> ShowOfferCmd { get; set; }
        public AsyncRelayCommand<Offer> ShowRewardCmd { get; set; }
        public AsyncRelayCommand<Offer> CheckOffersActiveNowCommand { get; set; }
        public AsyncRelayCommand<Challenge> ShowQuestCmd { get; set; }
        public AsyncRelayCommand ShowAllOffersCmd { get; set; }
        public AsyncRelayCommand ShowAllRewardsCmd { get; set; }
        public AsyncRelayCommand ShowAllQuestsCmd { get; set; }
        public AsyncRelayCommand SignUpCmd { get; set; }

        public AsyncRelayCommand<Offer> RedeemRewardCmd { get; set; }
        public AsyncRelayCommand<Offer> RedeemOfferCmd { get; set; }

        public AsyncRelayCommand<AlertResult> DismissAlertCmd { get; set; }
        /// <summary>
        /// In-progress flag shared by LoadQuests and LoadOffersAndRewards. A loader that finds it
        /// set returns true at once without fetching anything.
        /// </summary>
        public bool IsRewardsLoading { get => _isRewardsLoading; set => SetProperty(ref _isRewardsLoading, value); }




        bool _isRewardsLoading = false;
        /// <summary>
        /// Set from the member's current tier in LoadMembershipInformation. It starts as black.
        /// </summary>
        public Color CurrentTierColor { get => _currentTierColor; set => SetProperty(ref _currentTierColor, value); }
        Color _currentTierColor = Colors.Black;
        /// <summary>
        /// Only the adventurer, champion and legend labels set an image. Any other label leaves the
        /// previous value, which is initially null.
        /// </summary>
        public string CurrentTierImage { get => _currentTierImage; set => SetProperty(ref _currentTierImage, value); }
        string _currentTierImage = null;

        /// <summary>
        /// Holds only the respondable entries of the "alerts" feed. ProcessAlerts shows its first
        /// entry as a popup.
        /// </summary>
        public ObservableCollection<Offer> Alerts { get => _alerts; set => SetProperty(ref _alerts, value); }
        ObservableCollection<Offer> _alerts = new ObservableCollection<Offer>();
        public ObservableCollection<Offer> Offers { get => _offers; set => SetProperty(ref _offers, value); }
        ObservableCollection<Offer> _offers = new ObservableCollection<Offer>();
        public ObservableCollection<Offer> AppliedOffers { get => _appliedOffers; set => SetProperty(ref _appliedOffers, value); }
        ObservableCollection<Offer> _appliedOffers = new ObservableCollection<Offer>();
        /// <summary>
        /// Queue of successful redemption messages. Receive adds to it and DeleteOfferResponses
        /// removes from it, both under the locresponse lock. It is a plain List, so changes to its
        /// contents raise no collection notifications.
        /// </summary>
        public List<LoyaltyOfferRedeemedMessage> OfferResponses { get => _offerResponses; set => SetProperty(ref _offerResponses, value); }
        List<LoyaltyOfferRedeemedMessage> _offerResponses = new List<LoyaltyOfferRedeemedMessage>();
        public ObservableCollection<Offer> AppliedRewards { get => _appliedRewards; set => SetProperty(ref _appliedRewards, value); }
        ObservableCollection<Offer> _appliedRewards = new ObservableCollection<Offer>();
        public ObservableCollection<Offer> Rewards { get => _rewards; set => SetProperty(ref _rewards, value); }
        ObservableCollection<Offer> _rewards = new ObservableCollection<Offer>();



        public TalteNorUser CurrentUser { get => _currentUser; set => SetProperty(ref _currentUser, value); }
        TalteNorUser _currentUser;

        public MemberProfile MemberProfile { get => _memberProfile; set => SetProperty(ref _memberProfile, value); }
        MemberProfile _memberProfile;

        /// <summary>
        /// Filled by LoadMembershipInformation. LoadQuests both reads and extends its tier list, so
        /// quest tiers match server tiers only when membership has loaded first, as the login
        /// handler arranges.
        /// </summary>
        public MetricsData MetricsData { get => _metricsData; set => SetProperty(ref _metricsData, value); }
        MetricsData _metricsData;

        public ObservableCollection<Challenge> Challenges { get => _challenges; set => SetProperty(ref _challenges, value); }
        ObservableCollection<Challenge> _challenges = new ObservableCollection<Challenge>();
        /// <summary>
        /// Responses for finished challenges. LoadQuests marks their challenges completed, and
        /// LoadOffersAndRewards copies their usage dates onto linked offers.
        /// </summary>
        public ObservableCollection<ChallengeResponse> CompletedChallenges { get => _completedChallenges; set => SetProperty(ref _completedChallenges, value); }
        ObservableCollection<ChallengeResponse> _completedChallenges = new ObservableCollection<ChallengeResponse>();
        public ObservableCollection<OfferResponse> CompletedOffers { get => _completedOffers; set => SetProperty(ref _completedOffers, value); }
        ObservableCollection<OfferResponse> _completedOffers = new ObservableCollection<OfferResponse>();


        public Challenge SelectedChallenge { get => _selectedChallenge; set => SetProperty(ref _selectedChallenge, value); }
        Challenge _selectedChallenge;

        public Offer SelectedOffer { get => _selectedOffer; set => SetProperty(ref _selectedOffer, value); }
        Offer _selectedOffer;

        // The top tile of the SEE ALL pages: the offer or reward that their selected tab's list leaves out.
        public Offer Item { get => _item; set => SetProperty(ref _item, value); }
        Offer _item;

        /// <summary>
        /// Sorted by descending Id. Each category carries its own Tier and its own ranked list of
        /// Challenges, both built in LoadQuests.
        /// </summary>
        public ObservableCollection<ChallengeCategory> ChallengeCategories { get => _challengeCategories; set => SetProperty(ref _challengeCategories, value); }
        ObservableCollection<ChallengeCategory> _challengeCategories = new ObservableCollection<ChallengeCategory>();

        /// <summary>
        /// Dismisses one alert popup and, if the user accepted, navigates to the page named by the
        /// offer's Cta value.
        /// </summary>
        private async Task DismissAlert(AlertResult result)
        {
            try
            {
                if (!Debugger.IsAttached)
                {
                    // The alert's offer Id is passed as both arguments of RedeemOffer. After a
                    // successful redemption the alerts feed is fetched again, so Alerts is rebuilt
                    // from the server's current list.
                    var updateResult = await _cheetahService.RedeemOffer(result.Offer.Id, result.Offer.Id.ToString());
                    if (updateResult.HasError)
                        throw updateResult.Error;
                    var alertResult = await _dataService.Cheetah_GetOffers(_authenticationViewModel.CurrentUser, "alerts");
                    if (alertResult.HasError)
                        throw alertResult.Error;
                    Alerts = alertResult.Result.OffersList.Where(q => q.Respondable).ToObservableCollection();
                }

                // Cta "quests", "rewards" and "home" each choose a page. Any other value, or a
                // declined alert, ends without navigating.
                if (result.Result)
                {
                    if (result.Offer.ExtraJson.Cta == "quests")
                    {
                        await _navigation.NavigateTo(MobilePage.RewardAllQuestsPage);
                        return;
                    }
                    if (result.Offer.ExtraJson.Cta == "rewards")
                    {
                        await _navigation.NavigateTo(MobilePage.RewardAllRewardsPage);
                        return;
                    }
                    if (result.Offer.ExtraJson.Cta == "home")
                    {
                        await _navigation.NavigateTo(MobilePage.HomePage);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the service results rethrown above also arrive here and are shown in
                // this single dialog.
                await _dialogService.ShowDialog("Error processing alerts", ex, false);
            }
        }
        
        /// <summary>
        /// Fetches alerts only when Alerts is null or empty, so alerts already present are reused
        /// rather than reloaded.
        /// </summary>
        private async Task ProcessAlerts()
        {
            try
            {
                if (Alerts == null || !Alerts.Any()) {
                    await LoadAlerts();
                }
                
                if (Alerts != null && Alerts.Any()) {
                    // Only the first alert becomes a popup; the rest stay in Alerts. For example,
                    // with alerts [A, B], only A is pushed.
                    var alert = Alerts.FirstOrDefault();
                    var page = new AlertPage();
                    page.Alert = alert;
                    // The push is dispatched because the login handler calls this method from a
                    // Task.Run thread, and MAUI popups must be pushed on the UI thread.
                    Microsoft.Maui.Controls.Application.Current.Dispatcher.Dispatch(async() =>
                    {
                    await MopupService.Instance.PushAsync((PopupPage)page);
                    });
                }
            }
            catch (Exception ex)
            {
                await _dialogService.ShowDialog("Error processing alerts", ex, false);
            }
        }

        /// <summary>
        /// Ignores a null message and any message whose Result is false. A successful redemption is
        /// queued and then triggers a background reload of offers and rewards, so the lists reflect
        /// the redemption.
        /// </summary>
        public void Receive(LoyaltyOfferRedeemedMessage message)
        {
            try
            {

                if (message == null)
                    return;
                if(message.Value.Result) 
                {
                lock (locresponse)
                {
                        OfferResponses.Add(message);
                    }
                    // Fire-and-forget: the reload is not awaited. If a quest or offer load is
                    // already running, IsRewardsLoading makes this reload return at once.
                    _ = Task.Run(async () => await LoadOffersAndRewards());
	            }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// A false value clears state through Cleanup. A true value copies CurrentUser and, when
        /// loyalty is logged in, runs the load sequence in the background.
        /// </summary>
        public void Receive(LoginLoyaltyChangedMessage message)
        {
            try
            {

                if(message == null )
                    return;

                if (!message.Value) { Cleanup(); }
                else
                {
                    CurrentUser = _authenticationViewModel.CurrentUser;
                    if (_authenticationViewModel.IsLoyaltyLoggedIn)
                    {
                        // The order matters. Membership fills MetricsData, which LoadQuests uses
                        // to attach tiers. LoadQuests fills CompletedChallenges, which
                        // LoadOffersAndRewards reads for usage dates. Awaiting each step also
                        // clears IsRewardsLoading before the next loader checks it. Every loader
                        // catches its own errors.
                        _ = Task.Run(async () =>
                        {
                            await LoadMembershipInformation();
                            await LoadQuests();
                            await LoadOffersAndRewards();
                            await ProcessAlerts();
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // The dialog task is discarded because Receive is synchronous and cannot await it.
                _= _dialogService.ShowDialog("Loyalty Changed Message Error", ex, false);
            }
        }
        

        /// <summary>
        /// Returns true both after a full load and when it skips because another load holds
        /// IsRewardsLoading. It returns false only after an error.
        /// </summary>
        private async Task<bool> LoadQuests()
        {
            try
            {

                if (IsRewardsLoading)
                {
                    return true;
                }
                IsRewardsLoading = true;

                IsBusy = true;
                // All three requests start at once and are awaited together. Errors are then
                // rethrown in a fixed order: categories first, then challenges, then responses.
                var categoriesResult = _dataService.Cheetah_GetLoyaltyChallengeCategories(_authenticationViewModel.CurrentUser);
                var challengesResult = _dataService.Cheetah_GetLoyaltyChallenges(_authenticationViewModel.CurrentUser);
                var challengesresposeResult = _dataService.Cheetah_GetLoyaltyChallengeResponses(_authenticationViewModel.CurrentUser);
                await Task.WhenAll(categoriesResult, challengesResult, challengesresposeResult);
                if (categoriesResult.Result.HasError)
                    throw categoriesResult.Result.Error;
                if (challengesResult.Result.HasError)
                    throw challengesResult.Result.Error;
                if (challengesresposeResult.Result.HasError)
                    throw challengesresposeResult.Result.Error;
                await MainThread.InvokeOnMainThreadAsync(() =>
                {
                    Challenges = challengesResult.Result.Results.ToObservableCollection();
                    CompletedChallenges = challengesresposeResult.Result.Results.ToObservableCollection();
                    
                    // For each response that carries a challenge, that challenge is flagged
                    // completed, with its completion time taken from the response's CreatedAt.
                    CompletedChallenges.ForEach(q => {
                            if(q.Challenge != null){
                                q.Challenge.IsCompleted = true;
                                q.Challenge.CompletedDateTime = q.CreatedAt;
                            }
                        });
                    
                    // Categories are ordered by descending Id. For example, Ids 1, 2 and 3 become
                    // 3, 2, 1, which is also the order in which the tier assignments below are
                    // applied.
                    ChallengeCategories=categoriesResult?.Result?.Results?.ToList()?.OrderByDescending(q=>q.Id).ToObservableCollection();
                    foreach (var g in ChallengeCategories)
                    {
                        // The tier Label is lower-cased but the category Key is not. A label
                        // "Champion" therefore matches the key "champion", but no label can match
                        // a key containing capitals.
                        var tier = MetricsData?.Tier?.Tiers?.FirstOrDefault(q => q.Label.ToLower() == g.Key);
                        // When no tier matches, a tier is built from the category, with Key as
                        // both Description and Name. It is appended to MetricsData's tier list
                        // only if that list exists; otherwise only this category holds it.
                        if (tier is null)
                        {
                            tier = new TierInfo()
                            {
                                Description = g.Key,
                                Name = g.Key,
                                Label = g.Label,
                                Id = g.Id
                            };
                            MetricsData?.Tier?.Tiers?.Add(tier);
                        }
                        g.Tier = tier;
                        // A challenge is placed in every category whose Key appears in its
                        // Categories, ordered by ascending Rank. A challenge listed under two
                        // categories is written by both loops, so the category handled last in
                        // descending-Id order sets its final TierId, TierColor and SortOrder.
                        g.Challenges = Challenges.Where(q => q.Categories != null && q.Categories.Contains(g.Key)).OrderBy(q => q.Rank).ToObservableCollection();

                        foreach (var v in g.Challenges)
                        {
                            v.TierId = g?.Tier?.Id ?? 0;
                            // TierColor receives the tier Description, which
                            // LoadMembershipInformation treats as a web colour string. For a tier
                            // built above, it receives the category Key instead.
                            v.TierColor = g?.Tier?.Description ?? "";
                            v.SortOrder = LoyaltyFunctions.GetSortOrder(g.Key);
                        }

                        // Applies the same tier fields to the challenges inside completed
                        // responses, which may be different objects from those in Challenges.
                        foreach (var v in CompletedChallenges.Where(q => q.Challenge?.Categories != null && q.Challenge.Categories.Contains(g.Key)).OrderBy(q => q.Challenge.Rank))
                        {
                            v.Challenge.TierId = g?.Tier?.Id ?? 0;
                            v.Challenge.TierColor = g?.Tier?.Description ?? "";
                            v.Challenge.SortOrder = LoyaltyFunctions.GetSortOrder(g.Key);
                        }
                    }
                    // Reverse pass over the tiers: each tier takes the Id of the category whose
                    // Key matches its Label case-insensitively, and takes its SortOrder from its
                    // own Label.
                    if (MetricsData?.Tier?.Tiers is not null)
                    {
                        foreach (var k in MetricsData.Tier.Tiers)
                        {
                            var c = ChallengeCategories.FirstOrDefault(q => q.Key.ToLower() == k.Label.ToLower());
                            if (c is not null)
                                k.Id = c.Id;
                            k.SortOrder = LoyaltyFunctions.GetSortOrder(k.Label);
                        }

                    }
                });
                // Success clears both flags here. On error, the catch clears them inside a
                // dispatched callback, together with showing the dialog.
                IsRewardsLoading = false;
                IsBusy = false;
                return true;
            }
            catch (Exception ex)
            {
                Microsoft.Maui.Controls.Application.Current.Dispatcher.Dispatch(async () =>
                {
                    IsRewardsLoading = false;
                    IsBusy = false;
                    await _dialogService.ShowDialog("Error loading quest data", ex, false);
                });
                return false;
            }
        }

        private async Task<bool> LoadAlerts()
        {
            try {
            // IsBusy is set before the user check. If there is no current user, the method clears
            // it and returns false.
            IsBusy = true;
            if (_authenticationViewModel?.CurrentUser == null)
            {
                IsBusy = false;
                return false;
            }
            // Fetches the "alerts" feed for the current user. An error result is rethrown into the
            // catch below.
            var alertResult = await _dataService.Cheetah_GetOffers(_authenticationViewModel.CurrentUser, "alerts");
            if(alertResult.HasError)
                throw alertResult.Error;
            
            // A result with no offer list clears IsBusy, returns false and leaves Alerts unchanged.
            if(alertResult?.Result?.OffersList == null)
            {
                IsBusy = false;
                return false;
            }
            
            // Alerts is set, and IsBusy cleared, on the main thread before true is returned.
            await MainThread.InvokeOnMainThreadAsync(() => {
                    Alerts = alertResult.Result.OffersList
                        .Where(q => q.Respondable).ToObservableCollection();
                    IsBusy = false;
            });
            return true;
            }
            catch (Exception ex)
            {
                Microsoft.Maui.Controls.Application.Current.Dispatcher.Dispatch(async () =>
                {
                    IsBusy = false;
                    await _dialogService.ShowDialog("Error loading alert data", ex, false);
                });
                return false;
            }
        }
        
        /// <summary>
        /// Fetches four offer feeds at once and rebuilds Offers and Rewards from them. A call made
        /// while IsRewardsLoading is set returns true without loading.
        /// </summary>
        private async Task<bool> LoadOffersAndRewards()
        {
            try
            {
                if (IsRewardsLoading)
                {
                    return true;
                }
                IsRewardsLoading = true;

                IsBusy = true;
                var at_castleResult = _dataService.Cheetah_GetOffers(_authenticationViewModel.CurrentUser, "at_castle");
                var mobile_offersResult = _dataService.Cheetah_GetOffers(_authenticationViewModel.CurrentUser, "mobile_offers");
                var at_castle_rewardsResult = _dataService.Cheetah_GetOffers(_authenticationViewModel.CurrentUser, "at_castle_rewards");
                var mobile_rewardsResult = _dataService.Cheetah_GetOffers(_authenticationViewModel.CurrentUser, "mobile_rewards");
                await Task.WhenAll(at_castleResult, mobile_offersResult, at_castle_rewardsResult, mobile_rewardsResult);
                // All four tasks have already completed. Errors are checked in this order, so only
                // the first failing feed's error is shown.
                if (at_castleResult.Result.HasError)
                    throw at_castleResult.Result.Error;
                if (mobile_offersResult.Result.HasError)
                    throw mobile_offersResult.Result.Error;
                if (mobile_rewardsResult.Result.HasError)
                    throw mobile_rewardsResult.Result.Error;
                if (at_castle_rewardsResult.Result.HasError)
                    throw at_castle_rewardsResult.Result.Error;
                await MainThread.InvokeOnMainThreadAsync(() =>
                {

                    // Offers takes mobile offers that are respondable, or whose RepeatingOffer is
                    // the string "true", then appends respondable at_castle offers. The combined
                    // list is ordered by CampaignRank. OrderBy is stable, so on equal ranks mobile
                    // entries stay ahead. For example, mobile rank 2 and at_castle rank 1 give the
                    // order at_castle, then mobile.
                    Offers = mobile_offersResult.Result.Result.OffersList.Where(q => q.Respondable || q?.ExtraJson?.RepeatingOffer == "true")
                    .Concat(at_castleResult.Result.Result.OffersList.Where(q => q.Respondable))
                    .OrderBy(q => q.CampaignRank).ToObservableCollection();
                    // Rewards are built by the same rule from the two reward feeds.
                    Rewards = mobile_rewardsResult.Result.Result.OffersList.Where(q => q.Respondable || q?.ExtraJson?.RepeatingOffer == "true")
                    .Concat(at_castle_rewardsResult.Result.Result.OffersList.Where(q => q.Respondable)).OrderBy(q => q.CampaignRank).ToObservableCollection();
                    // An offer whose ExtraJson names a challenge takes its usage window from the
                    // first completed response for that challenge. Both the Response and the
                    // DorverenExpiry date pairs receive the same start and end values.
                    Offers.ForEach(q =>
                    {
                        if (q.ExtraJson is not null)
                        {
                            if (q.ExtraJson.ChallengeID.HasValue)
                            {
                                var response = CompletedChallenges.Where(s => s.Challenge?.Id == q.ExtraJson.ChallengeID.Value).FirstOrDefault();
                                if (response is not null)
                                {
                                    q.ResponseStartDate = response?.UsageStartDate;
                                    q.ResponseEndDate = response?.UsageEndDate;
                                    q.DorverenExpiryStateDate = response?.UsageStartDate;
                                    q.DorverenExpiryEndDate = response?.UsageEndDate;
                                }
                            }
                        }

                        // Type becomes "coupon" whenever RepeatingOffer is present, whatever its
                        // value. The filter above, by contrast, admits only the value "true".
                        if (q.ExtraJson?.RepeatingOffer is not null)
                        {
                            q.Type = "coupon";
                        }
                    });
                    // Same date copying and coupon marking as for offers, plus IsReward, which
                    // marks each entry as a reward.
                    Rewards?.ForEach(q =>
                    {
                        q.IsReward = true;
                        if (q.ExtraJson is not null)
                        {
                            if (q.ExtraJson.ChallengeID.HasValue)
                            {
                                var response = CompletedChallenges.Where(s => s.Challenge?.Id == q.ExtraJson.ChallengeID.Value).FirstOrDefault();
                                if (response is not null)
                                {
                                    q.ResponseStartDate = response?.UsageStartDate;
                                    q.ResponseEndDate = response?.UsageEndDate;
                                    q.DorverenExpiryStateDate = response?.UsageStartDate;
                                    q.DorverenExpiryEndDate = response?.UsageEndDate;
                                }
                            }
                        }

                        if (q.ExtraJson?.RepeatingOffer is not null)
                        {
                            q.Type = "coupon";
                        }
                    });
                    // Both flags are cleared on the main thread together with the new lists, so
                    // bindings see the lists and the end of loading at the same time.
                    IsRewardsLoading = false;
                    IsBusy = false;
                });
                return true;
            }
            catch (Exception ex)
            {
                IsRewardsLoading = false;
                IsBusy = false;
                await _dialogService.ShowDialog("Error loading offer and rewards data", ex, false);
                return false;
            }
        }

        /// <summary>
        /// This loader does not check or set IsRewardsLoading, so it can overlap a quest or offer
        /// load. Only IsBusy is shared.
        /// </summary>
        private async Task<bool> LoadMembershipInformation()
        {
            try
            {
                IsBusy = true;
                // The profile and metrics requests run concurrently. The metrics error is checked
                // first.
                var profileResult = _dataService.Cheetah_GetMemberProfile(_authenticationViewModel.CurrentUser);
                var metricsResult = _dataService.Cheetah_GetLoyaltyMetrics(_authenticationViewModel.CurrentUser);
                await Task.WhenAll(metricsResult, profileResult);
                if (metricsResult.Result.HasError)
                    throw metricsResult.Result.Error;
                if (profileResult.Result.HasError)
                    throw profileResult.Result.Error;


                await MainThread.InvokeOnMainThreadAsync(() =>
                {
                    MetricsData = metricsResult.Result.Result;
                    MemberProfile = profileResult.Result.Result;
                    if (MetricsData is not null)
                    {
                        // The current tier is found by exact Label match. Its Description is
                        // converted to CurrentTierColor, and its lower-cased Label selects the
                        // shield image.
                        var tier = MetricsData.Tier.Tiers.FirstOrDefault(q => q.Label == MetricsData.Tier.CurrentTier.Label);
                        CurrentTierColor = ColorHelper.ConvertWebColor(tier.Description);
                        switch (tier.Label.ToLower())
                        {
                            case "adventurer":
                                {
                                    CurrentTierImage = "adventurershield.png";
                                    break;
                                }
                            case "champion":
                                {
                                    CurrentTierImage = "championshield.png";
                                    break;
                                }
                            case "legend":
                                {
                                    CurrentTierImage = "legendshield.png";
                                    break;
                                }
                        }

                    }
                    IsBusy = false;
                });
                return true;
            }
            catch (Exception ex)
            {
                // Fire-and-forget: false is returned without waiting for IsBusy to clear or for
                // the dialog to close.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    IsBusy = false;
                    await _dialogService.ShowDialog("Load Customer Information Error", ex, false);
                });
                return false;
            }
        }

        /// <summary>
        /// Opens a loyalty offer by Id. Every failure, including the availability checks below, is
        /// raised as an exception, and its Message is shown in one "Loyalty Error" dialog.
        /// </summary>
        public async void ProcessNotificationOffer(int offerId, int messageId)
        {
            try {
                // The user must be authenticated and must have a Loyalty record with lAllowLoyalty
                // set before the offer is loaded.
                if (_authenticationViewModel == null || !_authenticationViewModel.IsAuthenticated)
                    throw new Exception("You must login to process loyalty offers");
                if(_authenticationViewModel.CurrentUser.Loyalty == null || 
                !_authenticationViewModel.CurrentUser.Loyalty.lAllowLoyalty)
                    throw new Exception("You are not signed up for loyalty offers");

                var offer = await _cheetahService.LoadOffer(offerId, true);
                if(offer.HasError) 
                    throw offer.Error;

                var _offer = offer.Result;
                // The offer's availability picks the outcome. Redeemed, NotAvailable and DoNotShow
                // each end in a message. Available opens the detail page. Any other status leaves
                // the switch silently.
                switch(LoyaltyFunctions.IsOfferAvailable(_offer))
                {
                    case LoyaltyStatus.Redeemed: 
                        throw new Exception("You have already redeemed this offer");
                    case LoyaltyStatus.NotAvailable:
                        // Builds a multi-line message that adds a time line, a days line and an
                        // MMM-dd-yy expiry line, each only when that value exists.
                        var _message = "";
                        _message += "This offer is currently not available" + Environment.NewLine + Environment.NewLine;
                        var _time = _offer.GetTimeOfDayText();
                        if(!string.IsNullOrEmpty(_time))
                            _message += "Available Time: " + _time + Environment.NewLine;
                        var _days = _offer.GetDaysOfTheWeekText();
                        if(!string.IsNullOrEmpty(_days))
                            _message += "Available Days: " + _days + Environment.NewLine;
                        if(_offer.EndDate != null)
                            _message += "Expiry Date: " + _offer.EndDate.Value.ToString("MMM-dd-yy") + Environment.NewLine;

                        throw new Exception(_message);
                    case LoyaltyStatus.DoNotShow:
                       throw new Exception("Offer currently not active");
                    case LoyaltyStatus.Available:
                        // The offer is handed to the OrderViewModel resolved from ServiceProvider
                        // as an Offer-type item, and only then does LoyaltyDetailPage open.
                        var _os = ServiceProvider.GetService<OrderViewModel>();
                        _os.CurrentValralioOffer =new CurrentValralioItem(){ Item= _offer, ValralioType = ValralioItem.Offer};
                        await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(TalteNor.Interfaces.MobilePage.LoyaltyDetailPage);
                        break; 
                }
            }
            catch (Exception ex)
            {
                await _dialogService.ShowDialog("Loyalty Error", ex.Message, false);   
            }
        }
       
        void Reset()
        {
        }
        /// <summary>
        /// Stops delivery of all four message types to this instance.
        /// </summary>
        public void Dispose()
        {
            WeakReferenceMessenger.Default.UnregisterAll(this);
        }

        /// <summary>
        /// Deleting an order and changing the outlet both trigger the same cancellation of queued
        /// redemptions. DeleteOfferResponses catches its own errors.
        /// </summary>
        public async void Receive(DeleteOrderMessage message)
        {
            await DeleteOfferResponses();
        }

        public async void Receive(OutletChangedMessage message)
        {
            await DeleteOfferResponses();
        }

        /// <summary>
        /// With no current user it returns at once and leaves the queue untouched.
        /// </summary>
        async private Task DeleteOfferResponses()
        {
            try
            {
                var returnToHome = false;
                if(_authenticationViewModel?.CurrentUser == null)
                    return;
                // Items are removed one at a time under the lock. A redemption queued while a
                // cancel call is awaited is therefore cancelled in the same run.
                while(OfferResponses.Any())
                {
                    LoyaltyOfferRedeemedMessage response = null;
                    lock(locresponse)
                    {
                        response = OfferResponses.FirstOrDefault();
                        OfferResponses.Remove(response);
                    }

                    if(response is not null)
                    {
                        // Cancels the server-side response using the Id of the OfferResponse
                        // carried by the message.
                        await _dataService.Cheetah_CancelOfferResponse(_authenticationViewModel.CurrentUser, response.Value.OfferResponse.Id.ToString());
                        returnToHome = true;
                    }
                }

                // Runs only when at least one response was cancelled. After a 1500 ms pause,
                // quests and then offers reload in that order, so the loaders do not skip each
                // other through IsRewardsLoading.
                if(returnToHome)
                {
                    await Task.Delay(1500);
                    await LoadQuests();
                    await LoadOffersAndRewards();
                } 
            }
            catch(Exception ex)
            {
                await _dialogService.ShowDialog("Error removing offer responses", ex.Message, false);
            }
        }

        /// <summary>
        /// Lock shared by Receive and DeleteOfferResponses around every access to the
        /// OfferResponses queue.
        /// </summary>
        object locresponse = new object();
    }
}
