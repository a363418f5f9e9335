/*
 * Gold shop panel. Start writes its labels and price texts in Vietnamese or English from the
 * language int under 0000000x33 and greys out the free-gold button. The six buy handlers route
 * each pack to the matching Purchaser.BuyConsumable method, and the free-gold handlers open and
 * close a confirmation popup. Every buy handler and the back button return early while isClick is
 * true, and OnEnable clears it each time the panel opens. Click sounds, where played, come from
 * the component found by the object name "SoundButton".
 */
using System;
using UnityEngine;

public class ShopManager : MonoBehaviour
{

    /// <summary>
    /// Every buy handler ends in one of its BuyConsumable1 to BuyConsumable6 calls, chosen by
    /// button index.
    /// </summary>
    public Purchaser Purchaser;
    public SmsIosConfig SMS;
   

    [SerializeField] GameObject _ShopPrefab;
    [SerializeField] GameObject _Camera3D;

    [SerializeField] UILabel _LBBGShop;
    [SerializeField] UILabel _LBBack;
    
    [SerializeField] UILabel _LBCoin1;
    [SerializeField] UILabel _LBCoin2;
    [SerializeField] UILabel _LBCoin3;
    [SerializeField] UILabel _LBCoin4;
    [SerializeField] UILabel _LBCoin5;
    [SerializeField] UILabel _LBCoin6;
    [SerializeField] GameObject _SMSConfirm;

    [SerializeField] GameObject itemGo;

    /// <summary>
    /// Hidden in the inspector; OnEnable resets it to false, and the top of each button handler
    /// checks it.
    /// </summary>
    [HideInInspector]
    public bool isClick;
    /// <summary>
    /// Start disables this collider and greys its sprite, so the free-gold button begins
    /// unclickable.
    /// </summary>
    public BoxCollider2D FreeGold;
    public UISprite ColorFreeGold;
    [SerializeField] public GameObject PopupFreeGold;
    [SerializeField] public GameObject PopupFreeGold_NO;
    [SerializeField] public GameObject PopupFreeGold_YES;
    [SerializeField] public UILabel PopupFreeGold_Text;
    /// <summary>
    /// Runs once, so these texts follow the language at first start; OnClickBtnFreeGold rewrites
    /// only the popup text on later opens.
    /// </summary>
    void Start()
    {
        FreeGold.enabled = false;
        ColorFreeGold.color = Color.gray;
        if (PlayerPrefs.GetInt("0000000x33") == 0)
        {
            _LBBack.text = "trở về";
            _LBBGShop.text = "nạp vàng";
            _LBCoin1.text = "mua";
            _LBCoin2.text = "mua";
            _LBCoin3.text = "mua";
            _LBCoin4.text = "mua";
            _LBCoin5.text = "mua";
            _LBCoin6.text = "mua";
            // The Vietnamese layout uses font size 25 with each price label raised to y 6, against
            // size 32 at y 0 for English.
            TextIAP[0].fontSize = 25;
            TextIAP[1].fontSize = 25;
            TextIAP[2].fontSize = 25;
            TextIAP[3].fontSize = 25;
            TextIAP[4].fontSize = 25;
            TextIAP[5].fontSize = 25;
            TextIAP[0].gameObject.transform.localPosition = new Vector3(-5, 6, 0);
            TextIAP[1].gameObject.transform.localPosition = new Vector3(-5, 6, 0);
            TextIAP[2].gameObject.transform.localPosition = new Vector3(-5, 6, 0);
            TextIAP[3].gameObject.transform.localPosition = new Vector3(-5, 6, 0);
            TextIAP[4].gameObject.transform.localPosition = new Vector3(-5, 6, 0);
            TextIAP[5].gameObject.transform.localPosition = new Vector3(-5, 6, 0);
            TextIAP[0].text = "20000 VND";
            TextIAP[1].text = "40000 VND";
            TextIAP[2].text = "60000 VND";
            TextIAP[3].text = "75000 VND";
            TextIAP[4].text = "90000 VND";
            TextIAP[5].text = "100000 VND";
            PopupFreeGold_Text.text = "bạn có muốn xem video để nhận\n 300 vàng không ?";
        }
        else
        {
            TextIAP[0].gameObject.transform.localPosition = new Vector3(-5, 0, 0);
            TextIAP[1].gameObject.transform.localPosition = new Vector3(-5, 0, 0);
            TextIAP[2].gameObject.transform.localPosition = new Vector3(-5, 0, 0);
            TextIAP[3].gameObject.transform.localPosition = new Vector3(-5, 0, 0);
            TextIAP[4].gameObject.transform.localPosition = new Vector3(-5, 0, 0);
            TextIAP[5].gameObject.transform.localPosition = new Vector3(-5, 0, 0);
            TextIAP[0].fontSize = 32;
            TextIAP[1].fontSize = 32;
            TextIAP[2].fontSize = 32;
            TextIAP[3].fontSize = 32;
            TextIAP[4].fontSize = 32;
            TextIAP[5].fontSize = 32;
            _LBBack.text = "back";
            _LBBGShop.text = "coins";
            _LBCoin1.text = "buy";
            _LBCoin2.text = "buy";
            _LBCoin3.text = "buy";
            _LBCoin4.text = "buy";
            _LBCoin5.text = "buy";
            _LBCoin6.text = "buy";
            TextIAP[0].text = "$ 0.99";
            TextIAP[1].text = "$ 1.99";
            TextIAP[2].text = "$ 2.99";
            TextIAP[3].text = "$ 3.99";
            TextIAP[4].text = "$ 4.99";
            TextIAP[5].text = "$ 5.99";
            PopupFreeGold_Text.text = "do you want to watch video\n to get 300 gold ?";
        }
        

    }

    void OnEnable()
    {
        isClick = false;
    }

    // Update is called once per frame
    void Update()
    { }


    #region ShopCanvas
    void OnClickBtnBack()
    {//Back
        if (isClick) return;
        // GameObject.Find searches the scene on every click, and this line throws if no object
        // named SoundButton exists.
        GameObject.Find("SoundButton").GetComponent<SoundButton>().SoundClickButton();

        // The 3D camera is turned back on only when a Car object exists under
        // StorePreFab/AnchorCenter and itemGo is not active in the hierarchy.
        if (GameObject.Find("StorePreFab/AnchorCenter/Car") && !itemGo.activeInHierarchy)
            _Camera3D.SetActive(true);

        // Hiding the prefab closes the shop; OnEnable clears isClick when it opens again.
        _ShopPrefab.SetActive(false);

    }
    public void OnClickBtnBuyCoin1()
    {
        if (isClick) return;
        // An iPad, any device when Define.SMS_VERSION is not 1, or, with SMS_VERSION 1, a language
        // value other than 0, buys pack 1 through Purchaser.
        if (SystemInfo.deviceModel.Contains("iPad"))
        {

            Purchaser.BuyConsumable1();
        }
        else
        {
            if (Define.SMS_VERSION == 1)
            {//Chuong trinh co SMS
                if (PlayerPrefs.GetInt("0000000x33") == 0)
                {//Neu la VN
                }
                else
                {//ENG
                    Purchaser.BuyConsumable1();
                }

            }
            else
            {//khong co SMS
                Purchaser.BuyConsumable1();
            }
        }
    }
    void OnClickBtnBuyCoin2()
    {
        if (isClick) return;
        // Same device and language routing as pack 1, for pack 2.
        if (SystemInfo.deviceModel.Contains("iPad"))
        {
            Purchaser.BuyConsumable2();
        }
        else
        {
            if (Define.SMS_VERSION == 1)
            {
                if (PlayerPrefs.GetInt("0000000x33") == 0)
                {
                }
                else
                {//ENG
                    Purchaser.BuyConsumable2();
                }
            }
            else
            {
                Purchaser.BuyConsumable2();
            }
        }
    }
    void OnClickBtnBuyCoin3()
    {
        if (isClick) return;
        // Same routing as pack 1, for pack 3.
        if (SystemInfo.deviceModel.Contains("iPad"))
        {
            Purchaser.BuyConsumable3();
        }
        else
        {
            if (Define.SMS_VERSION == 1)
            {
                if (PlayerPrefs.GetInt("0000000x33") == 0)
                {
                }
                else
                {//ENG
                    Purchaser.BuyConsumable3();
                }
            }
            else
            {
                Purchaser.BuyConsumable3();
            }
        }
    }
    void OnClickBtnBuyCoin4()
    {
        if (isClick) return;
        // Same routing as pack 1, for pack 4.
        if (SystemInfo.deviceModel.Contains("iPad"))
        {
            Purchaser.BuyConsumable4();
        }
        else
        {
            if (Define.SMS_VERSION == 1)
            {
                if (PlayerPrefs.GetInt("0000000x33") == 0)
                {
                }
                else
                {//ENG
                    Purchaser.BuyConsumable4();
                }
            }
            else
            {
                Purchaser.BuyConsumable4();
            }
        }
    }
    void OnClickBtnBuyCoin5()
    {
        if (isClick) return;
        // Same routing as pack 1, for pack 5.
        if (SystemInfo.deviceModel.Contains("iPad"))
        {
            Purchaser.BuyConsumable5();
        }
        else
        {
            if (Define.SMS_VERSION == 1)
            {
                if (PlayerPrefs.GetInt("0000000x33") == 0)
                {
                }
                else
                {//ENG
                    Purchaser.BuyConsumable5();
                }
            }
            else
            {
                Purchaser.BuyConsumable5();
            }
        }
    }
    void OnClickBtnBuyCoin6()
    {
        if (isClick) return;
        GameObject.Find("SoundButton").GetComponent<SoundButton>().SoundClickButton();
        // Unlike packs 1 to 5, pack 6 plays the click sound before routing.
        if (SystemInfo.deviceModel.Contains("iPad"))
        {
            Purchaser.BuyConsumable6();
        }
        else
        {
            if (Define.SMS_VERSION == 1)
            {//Chuong trinh có SMS
                if (PlayerPrefs.GetInt("0000000x33") == 0)
                {//Neu la VN
                }
                else 
                {//ENG
                    Purchaser.BuyConsumable6();
                }

            }
            else
            {//khong co SMS
                Purchaser.BuyConsumable6();
            }
        }
    }


    public void YesFreeGold()
    {
        // Writes the reward id that UnityAdsExample reads when its ad finishes, then hides the yes
        // and no buttons while the popup itself stays open.
        UnityAdsExample.UnityAds.idReward = 0;
        GameObject.Find("SoundButton").GetComponent<SoundButton>().SoundClickButton();
        PopupFreeGold_NO.SetActive(false);
        PopupFreeGold_YES.SetActive(false);
    }
    public void NoFreeGold()
    {
        GameObject.Find("SoundButton").GetComponent<SoundButton>().SoundClickButton();
        // Only the popup root is hidden; OnClickBtnFreeGold turns the yes and no buttons back on
        // that YesFreeGold switched off.
        PopupFreeGold.SetActive(false);
    }

    public void OnClickBtnFreeGold()
    {
        // The text is rewritten on each open so it follows the current language, unlike the labels
        // set once in Start.
        if (PlayerPrefs.GetInt("0000000x33") == 0)
        {
            PopupFreeGold_Text.text = "bạn có muốn xem video để nhận\n 300 vàng không ?";
        }
        else {
            PopupFreeGold_Text.text = "do you want to watch video\n to get 300 gold ?";
        }
        GameObject.Find("SoundButton").GetComponent<SoundButton>().SoundClickButton();
        PopupFreeGold_NO.SetActive(true);
        PopupFreeGold_YES.SetActive(true);
        PopupFreeGold.SetActive(true);
    }
    #endregion

    /// <summary>
    /// Start indexes entries 0 to 5, so this array must hold at least six labels, one per pack in
    /// button order.
    /// </summary>
    public UILabel[] TextIAP;
}
