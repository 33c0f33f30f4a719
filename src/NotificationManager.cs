using System;
using UnityEngine;

/// <summary>
/// The daily coin gift: due when no gift was taken today; opens the gift window and pays the gift
/// when its button is pressed.
/// </summary>
public class NotificationManager : MonoBehaviour
{
    public static NotificationManager instance;

    public bool notification;

    public int giftcoins = 50;

    void Awake()
    {
        instance = this;
        notification = PlayerPrefs.GetString("GiftDay") != Today();
    }

    void Start()
    {
        if (notification)
        {
            EventsManager.GiftWindow();
            CoinGiftScript.instance.coinvalue.text = giftcoins.ToString();
        }
    }

    void OnEnable()
    {
        EventsManager.OnGiftButtonClick += OnGiftTaken;
    }

    void OnDisable()
    {
        EventsManager.OnGiftButtonClick -= OnGiftTaken;
    }

    void OnGiftTaken()
    {
        PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + giftcoins);
        PlayerPrefs.SetString("GiftDay", Today());
        notification = false;
    }

    static string Today()
    {
        return DateTime.Today.ToString("yyyy-MM-dd");
    }
}
