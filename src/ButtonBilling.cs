/*
 * Drives the purchase window. Enabling it hides the error panel and starts billing setup if it
 * hasn't finished. A click buys the product or, if a purchase is already known, sets GE.Purchased
 * directly.
 */
using System;
using UnityEngine;

public class ButtonBilling : MonoBehaviour
{
    public GameObject Window;
    public GameObject ErrorWindow;

    public void OnClick()
    {
        if (Billing.IsPurshased == false)
        {
            GoogleAnalytics.Log("BuyFullStart");
            Billing.Buy(new System.Action(OnSuccess), new System.Action(OnFailed));
        }
        else
        {
            GoogleAnalytics.Log("BuyFullRestore");
            GE.Purchased = true;
        }
    }

    public void OnEnable()
    {
        ErrorWindow.SetActive(false);
        GoogleAnalytics.Log("AccessWindowShow");
        if (Billing.Initialized == false)
        {
            Billing.Init();
        }
    }

    public void OnSuccess()
    {
        GoogleAnalytics.Log("BuyFullSuccess");
        GE.Purchased = true;
        // SendMessage calls an OnClose method on Window's components.
        this.Window.SendMessage("OnClose");
    }

    public void OnFailed()
    {
        GoogleAnalytics.Log("BuyFullError");
        ErrorWindow.SetActive(true);
    }
}
