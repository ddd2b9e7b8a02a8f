using UnityEngine;

/// <summary>
/// The purchase object that kupiafr's Purchase buttons message: each handler asks the store to buy
/// its pack and, only when it is paid, raises the pack's counter, which menibrodovi pays out once.
/// </summary>
[System.Serializable]
public class kupipaket : MonoBehaviour
{
    public void malisa() { kupi("jedan"); }
    public void sredisa() { kupi("dva"); }
    public void velisa() { kupi("tri"); }
    public void ekstrisa() { kupi("cetiri"); }
    public void ekstrisa5() { kupi("pet"); }
    public void ekstrisa6() { kupi("sest"); }
    public void ekstrisa7() { kupi("sedam"); }

    void kupi(string paket)
    {
        if (Billing.Purchase(paket))
            PlayerPrefs.SetInt(paket, PlayerPrefs.GetInt(paket) + 1);
    }
}
