/*
 * Keeps the hero's month and ultra card state: whether each card is owned, whether its daily
 * diamonds were taken today, and the month card's end date, all saved as one JSON string under
 * SaveKey. Buying only hands the product to the SDK payment, while OnCardPurchased is what sets
 * ownership. A reward take, a purchase and the daily reset each end with Save, and Load rebuilds
 * the state from that string. The daily refresh from ServerManager clears both taken flags and
 * drops an expired month card.
 */
using System;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// Month and ultra cards: bought through the SDK, each gives a reward once a day. A player
    /// counts as a card user only after a purchase.
    /// </summary>
    public class MonthCardManager : Singleton<MonthCardManager>
    {
        public bool IsMonthCardUser;

        public bool IsUltraCardUser;

        public bool HasTodayMonthCardGet;

        public bool HasTodayUltraCardGet;

        public bool IsCardOpen
        {
            get { return Singleton<SDKPayMentManager>.Instance.IsPurchaseOpen; }
        }

        public PrivilegeType CurrentUserType
        {
            get
            {
                // Ultra card ownership outranks the month card, so a player holding both reports
                // UltraCard.
                if (this.IsUltraCardUser)
                {
                    return PrivilegeType.UltraCard;
                }
                return this.IsMonthCardUser ? PrivilegeType.MonthCard : PrivilegeType.Normal;
            }
        }

        public const string SaveKey = "MonthCardData";

        public const int MonthCardDays = 30;

        /// <summary>
        /// The last day the month card gives its reward.
        /// </summary>
        public DateTime MonthCardEndDate;

        /// <summary>
        /// Buying goes to billing; the card starts only when the payment is confirmed.
        /// </summary>
        public void StartPurchaseMonthCard()
        {
            PurchaseInfo card = Singleton<PurchaseManager>.Instance.GetProduct(PurchaseType.MonthCard);
            if (card != null)
            {
                Singleton<SDKPayMentManager>.Instance.StartPurchase(card);
            }
        }

        public void StartPurchaseUltraCard()
        {
            PurchaseInfo card = Singleton<PurchaseManager>.Instance.GetProduct(PurchaseType.UltraCard);
            if (card != null)
            {
                Singleton<SDKPayMentManager>.Instance.StartPurchase(card);
            }
        }

        /// <summary>
        /// The month card's reward of the day, once a day while the card lasts.
        /// </summary>
        public void StartGetTodayMonthCard()
        {
            // The taken flag is set before the reward is given, so a second call on the same day
            // returns here until ResetDaily clears it.
            if (!this.IsMonthCardUser || this.HasTodayMonthCardGet)
            {
                return;
            }
            this.HasTodayMonthCardGet = true;
            this.GiveDailyReward(PurchaseType.MonthCard);
            Singleton<MessageManager>.Instance.CastEvent("Data", "getMonthCard");
        }

        public void StartGetTodayUltraCard()
        {
            if (!this.IsUltraCardUser || this.HasTodayUltraCardGet)
            {
                return;
            }
            this.HasTodayUltraCardGet = true;
            this.GiveDailyReward(PurchaseType.UltraCard);
            Singleton<MessageManager>.Instance.CastEvent("Data", "getUltraCard");
        }

        private void GiveDailyReward(PurchaseType type)
        {
            PurchaseInfo card = Singleton<PurchaseManager>.Instance.GetProduct(type);
            if (card != null)
            {
                // The diamond count is the product's DailyReward cut to an int; with no product no
                // diamonds come, yet the taken flag stays set and is saved.
                RewardHelper.GetReward(new CommonRewardData(CommonRewardType.Diamond, (int)card.DailyReward), RewardSourceType.Card);
            }
            this.Save();
        }

        /// <summary>
        /// A paid card: the month card lasts thirty days from today (a renewal adds thirty
        /// days), the ultra card for good.
        /// </summary>
        public void OnCardPurchased(PurchaseType type)
        {
            if (type == PurchaseType.UltraCard)
            {
                this.IsUltraCardUser = true;
            }
            else
            {
                DateTime today = MonoSingleton<ServerManager>.Instance.CurrentServerTime.Date;
                // A renewal extends an unexpired card instead of restarting it: with today as day
                // 5 and an end of day 10, the new end is day 40; if the end was day 3 or the
                // player had no card, it counts from today, giving day 35.
                DateTime from = this.IsMonthCardUser && this.MonthCardEndDate > today ? this.MonthCardEndDate : today;
                this.MonthCardEndDate = from.AddDays(MonthCardDays);
                this.IsMonthCardUser = true;
            }
            this.Save();
        }

        /// <summary>
        /// A new day: each card's reward can be taken again; a month card past its end stops.
        /// </summary>
        public void ResetDaily()
        {
            this.HasTodayMonthCardGet = false;
            this.HasTodayUltraCardGet = false;
            // The comparison is strict, so the card still works on its end date: bought on day 0,
            // it ends on day 30 and is dropped by the first reset on day 31 or later, giving 31
            // reward days.
            if (this.IsMonthCardUser && MonoSingleton<ServerManager>.Instance.CurrentServerTime.Date > this.MonthCardEndDate)
            {
                this.IsMonthCardUser = false;
            }
            this.Save();
        }

        [SingletonData("InitEventListener")]
        public override void InitEventListener()
        {
            // Each daily refresh from the server runs ResetDaily.
            MonoSingleton<ServerManager>.Instance.DailyCommonRefreshServer += this.ResetDaily;
        }

        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            this.IsMonthCardUser = false;
            this.IsUltraCardUser = false;
            this.HasTodayMonthCardGet = false;
            this.HasTodayUltraCardGet = false;
            // MinValue marks no month card end; Load starts from these same defaults.
            this.MonthCardEndDate = DateTime.MinValue;
        }

        public void Save()
        {
            MonthCardSaveData data = new MonthCardSaveData();
            data.IsMonthCardUser = this.IsMonthCardUser;
            data.IsUltraCardUser = this.IsUltraCardUser;
            data.HasTodayMonthCardGet = this.HasTodayMonthCardGet;
            data.HasTodayUltraCardGet = this.HasTodayUltraCardGet;
            // Only the date is written, which loses nothing because every end date set here is a
            // whole day.
            data.MonthCardEndDate = this.MonthCardEndDate.ToString("yyyy-MM-dd");
            PlayerPrefsX.SetString(SaveKey, JsonMapper.ToJson(data));
            PlayerPrefsX.Save();
        }

        [SingletonData("LoadData")]
        public void Load()
        {
            this.InitNewHeroData();
            // With no saved string the hero keeps the new-hero defaults set just above.
            if (!PlayerPrefsX.HasKey(SaveKey))
            {
                return;
            }
            MonthCardSaveData data = JsonMapper.ToObject<MonthCardSaveData>(PlayerPrefsX.GetString(SaveKey));
            this.IsMonthCardUser = data.IsMonthCardUser;
            this.IsUltraCardUser = data.IsUltraCardUser;
            this.HasTodayMonthCardGet = data.HasTodayMonthCardGet;
            this.HasTodayUltraCardGet = data.HasTodayUltraCardGet;
            // If the string does not parse, TryParse leaves the end date as DateTime.MinValue.
            DateTime.TryParse(data.MonthCardEndDate, out this.MonthCardEndDate);
        }
    }

    /// <summary>
    /// Shape of the JSON stored under MonthCardManager.SaveKey; the end date is kept as a
    /// yyyy-MM-dd string.
    /// </summary>
    public class MonthCardSaveData
    {
        public bool IsMonthCardUser;

        public bool IsUltraCardUser;

        public bool HasTodayMonthCardGet;

        public bool HasTodayUltraCardGet;

        public string MonthCardEndDate;
    }
}
