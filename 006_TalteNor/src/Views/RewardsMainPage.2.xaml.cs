using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using TalteNor.CheetahLoyalty.Model;
using TalteNor.Util;
using TalteNor.ViewModel;

namespace TalteNor.Views;

public partial class RewardsMainPage : MyBasePage, IDisposable
{
    #region Variables

    /// <summary>
    /// The three visibility flags default to true, so each section shows until something sets its
    /// flag to false. The names keep the spelling "Visable", and nameof ties each registered
    /// property name to its CLR property.
    /// </summary>
    public static readonly BindableProperty IsRewardsVisableProperty =
        BindableProperty.Create(nameof(IsRewardsVisable), typeof(bool), typeof(RewardsMainPage), true);

    public static readonly BindableProperty IsOffersVisableProperty =
        BindableProperty.Create(nameof(IsOffersVisable), typeof(bool), typeof(RewardsMainPage), true);

    public static readonly BindableProperty IsQuestsVisableProperty =
        BindableProperty.Create(nameof(IsQuestsVisable), typeof(bool), typeof(RewardsMainPage), true);

    /// <summary>
    /// The reward, offer and quest slots have no default value, so each starts null until assigned.
    /// The layout has to cope with an empty slot.
    /// </summary>
    public static readonly BindableProperty Reward1Property =
        BindableProperty.Create(nameof(Reward1), typeof(Offer), typeof(RewardsMainPage));

    public static readonly BindableProperty Reward2Property =
        BindableProperty.Create(nameof(Reward2), typeof(Offer), typeof(RewardsMainPage));

    public static readonly BindableProperty Offer1Property =
        BindableProperty.Create(nameof(Offer1), typeof(Offer), typeof(RewardsMainPage));

    public static readonly BindableProperty Offer2Property =
        BindableProperty.Create(nameof(Offer2), typeof(Offer), typeof(RewardsMainPage));

    /// <summary>
    /// Quest slots hold Challenge objects, not Offer. Assigning an Offer here fails the bindable
    /// property's type check.
    /// </summary>
    public static readonly BindableProperty Quest1Property =
        BindableProperty.Create(nameof(Quest1), typeof(Challenge), typeof(RewardsMainPage));

    public static readonly BindableProperty Quest2Property =
        BindableProperty.Create(nameof(Quest2), typeof(Challenge), typeof(RewardsMainPage));

    #endregion Variables
}
