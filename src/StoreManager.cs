/*
 * Runs a weapon shop screen over six guns, with currentWeapon as a 1-based cursor that picks the
 * active model in allGuns and fills the name, range bars, price and arrow states. Ownership and
 * choice live in PlayerPrefs: "IS_GUN_n" set to 1 marks gun n bought, "SELECTED_WEAPON" holds the
 * chosen index and "TOTAL_COINS" the balance. The arrow handlers move the cursor and call
 * checkLevelLock, which reads those keys and picks the button layout passed to
 * displayCurrentWeapon. Buying deducts coins and sets the gun's key, or opens inAppPanel when
 * coins fall short. The panel and gunsRoot are always toggled opposite each other, so the models
 * hide behind the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreManager : MonoBehaviour
{
    [Space(5f, order = 1)]
    [Header("General Settings", order = 0)]
    public int currentWeapon;

    [Space(5f, order = 1)]
    [Header("General Refrences", order = 0)]
    public GameObject gunsRoot;
    /// <summary>
    /// Element i-1 holds gun i, so the order must match the names and prices set in
    /// displayCurrentWeapon.
    /// </summary>
    public GameObject[] allGuns;

    [Space(5f, order = 3)]
    [Header("UI Refrences", order = 2)]
    public Text weaponNameText;
    public Image weaponRangeBarImage;
    public Image zoomRangeBarImage;
    public Text weaponPriceText;
    public Button nextArrow, prevArrow;

    [Space(10f, order = 3)]
    public GameObject buyButton, selectButton, ownedText, inAppPanel;

    /// <summary>
    /// Starts on the saved selection and shows it with the owned layout, without reading its IS_GUN
    /// key.
    /// </summary>
    void Awake()
    {
        currentWeapon = PlayerPrefs.GetInt("SELECTED_WEAPON", 0);
        displayCurrentWeapon(false, true);
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnEnable()
    {
        // Keeps the models hidden when the store is re-enabled while the purchase panel is still
        // open.
        if (!inAppPanel.activeInHierarchy)
        {
            gunsRoot.SetActive(true);
        }
    }

    void OnDisable()
    {
        // Unity's object truthiness skips a destroyed or unassigned gunsRoot here.
        if (gunsRoot)
        {
            gunsRoot.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the gun at currentWeapon. isWeaponLocked gives the buy layout; otherwise isWeaponOwned
    /// picks the owned text over the select button. A cursor outside 1 to 6 leaves the texts and
    /// bars as they were.
    /// </summary>
    void displayCurrentWeapon(bool isWeaponLocked, bool isWeaponOwned)
    {
        // Activates only allGuns[currentWeapon - 1]. For example, cursor 3 with six guns turns on
        // index 2 and turns off indices 0, 1, 3, 4 and 5.
        for (int i = 1; i <= allGuns.Length; i++)
        {
            if (i == currentWeapon)
            {
                allGuns[currentWeapon - 1].SetActive(true);
            }
            else
            {
                allGuns[i - 1].SetActive(false);
            }
        }

        // The price strings here are display only, and the amounts actually charged are in
        // onBuyWeapon, so both must change together.
        switch (currentWeapon)
        {
            case 1:
                weaponNameText.text = "Steyr AUG A3";
                weaponRangeBarImage.fillAmount = 0.15f;
                zoomRangeBarImage.fillAmount = 0.25f;
                weaponPriceText.text = "PRICE FREE";
                break;

            case 2:
                weaponNameText.text = "XM8";
                weaponRangeBarImage.fillAmount = 0.25f;
                zoomRangeBarImage.fillAmount = 0.33f;
                weaponPriceText.text = "PRICE 2,000";
                break;

            case 3:
                weaponNameText.text = "AR15";
                weaponRangeBarImage.fillAmount = 0.275f;
                zoomRangeBarImage.fillAmount = 0.44f;
                weaponPriceText.text = "PRICE 3,500";
                break;

            case 4:
                weaponNameText.text = "SCAR 17-S";
                weaponRangeBarImage.fillAmount = 0.35f;
                zoomRangeBarImage.fillAmount = 0.56f;
                weaponPriceText.text = "PRICE 6,250";
                break;

            case 5:
                weaponNameText.text = "M-14";
                weaponRangeBarImage.fillAmount = 0.4f;
                zoomRangeBarImage.fillAmount = 0.69f;
                weaponPriceText.text = "PRICE 8,500";
                break;

            case 6:
                weaponNameText.text = "MSR-15 Patrol";
                weaponRangeBarImage.fillAmount = 0.75f;
                zoomRangeBarImage.fillAmount = 0.82f;
                weaponPriceText.text = "PRICE 10,000";
                break;
        }


        if (isWeaponLocked)
        {
            buyButton.SetActive(true);
            selectButton.SetActive(false);
            ownedText.SetActive(false);
        }
        else
        {
            buyButton.SetActive(false);
            if (isWeaponOwned)
            {
                selectButton.SetActive(false);
                ownedText.SetActive(true);
            }
            else
            {
                selectButton.SetActive(true);
                ownedText.SetActive(false);
            }
        }

        // The bounds 1 and 6 are fixed, so a seventh gun needs edits here and in both arrow
        // handlers.
        if (currentWeapon == 1)
        {
            prevArrow.interactable = false;
            nextArrow.interactable = true;
        }
        else if (currentWeapon == 6)
        {
            prevArrow.interactable = true;
            nextArrow.interactable = false;
        }
        else
        {
            prevArrow.interactable = true;
            nextArrow.interactable = true;
        }
    }

    /// <summary>
    /// Stops at gun 6. The arrow states set below are set again when checkLevelLock calls
    /// displayCurrentWeapon.
    /// </summary>
    public void onNextArrowClick()
    {
        if (currentWeapon < 6)
        {
            currentWeapon++;

            if (currentWeapon == 1)
            {
                prevArrow.interactable = false;
                nextArrow.interactable = true;
            }
            else if (currentWeapon == 6)
            {
                prevArrow.interactable = true;
                nextArrow.interactable = false;
            }
            else
            {
                prevArrow.interactable = true;
                nextArrow.interactable = true;
            }

            // Maps gun n to the key "IS_GUN_n". A new gun needs a case here and in
            // onPrevArrowClick.
            switch (currentWeapon)
            {
                case 1:
                    checkLevelLock("IS_GUN_1");
                    break;
                case 2:
                    checkLevelLock("IS_GUN_2");
                    break;

                case 3:
                    checkLevelLock("IS_GUN_3");
                    break;

                case 4:
                    checkLevelLock("IS_GUN_4");
                    break;

                case 5:
                    checkLevelLock("IS_GUN_5");
                    break;

                case 6:
                    checkLevelLock("IS_GUN_6");
                    break;
            }
        }
    }

    /// <summary>
    /// Mirrors onNextArrowClick, stopping at gun 1.
    /// </summary>
    public void onPrevArrowClick()
    {
        if (currentWeapon > 1)
        {
            currentWeapon--;
            if (currentWeapon == 1)
            {
                prevArrow.interactable = false;
                nextArrow.interactable = true;
            }
            else if (currentWeapon == 6)
            {
                prevArrow.interactable = true;
                nextArrow.interactable = false;
            }
            else
            {
                prevArrow.interactable = true;
                nextArrow.interactable = true;
            }

            switch (currentWeapon)
            {
                case 1:
                    checkLevelLock("IS_GUN_1");
                    break;

                case 2:
                    checkLevelLock("IS_GUN_2");
                    break;

                case 3:
                    checkLevelLock("IS_GUN_3");
                    break;

                case 4:
                    checkLevelLock("IS_GUN_4");
                    break;

                case 5:
                    checkLevelLock("IS_GUN_5");
                    break;

                case 6:
                    checkLevelLock("IS_GUN_6");
                    break;
            }


        }
    }

    /// <summary>
    /// A missing key or 0 gives the buy layout. A value of 1 gives the owned text when the cursor
    /// equals the saved selection, otherwise the select button. Any other stored value refreshes
    /// nothing.
    /// </summary>
    public void checkLevelLock(string pref)
    {
        if (PlayerPrefs.GetInt(pref, 0) == 0)
        {
            displayCurrentWeapon(true, false);
        }
        else if (PlayerPrefs.GetInt(pref, 0) == 1)
        {
            if (currentWeapon == PlayerPrefs.GetInt("SELECTED_WEAPON", 0))
            {
                displayCurrentWeapon(false, true);
            }
            else
            {
                displayCurrentWeapon(false, false);
            }
        }
    }

    /// <summary>
    /// Charges only for guns 2 to 6, so gun 1 or any other index changes nothing. For example, 5000
    /// coins buying gun 3 leaves 1500 and shows the select button, while buying gun 4 for 6250 with
    /// 1500 left opens the panel.
    /// </summary>
    public void onBuyWeapon()
    {

        switch (currentWeapon)
        {

            case 2:
                if (PlayerPrefs.GetInt("TOTAL_COINS", 0) >= 2000)
                {
                    // Re-reads the balance before subtracting, then sets the key so the following
                    // checkLevelLock sees the gun as bought.
                    PlayerPrefs.SetInt("TOTAL_COINS", PlayerPrefs.GetInt("TOTAL_COINS", 0) - 2000);
                    PlayerPrefs.SetInt("IS_GUN_2", 1);
                    checkLevelLock("IS_GUN_2");
                }
                else
                {
                    enableInappPanel();
                }

                break;

            case 3:
                if (PlayerPrefs.GetInt("TOTAL_COINS", 0) >= 3500)
                {
                    PlayerPrefs.SetInt("TOTAL_COINS", PlayerPrefs.GetInt("TOTAL_COINS", 0) - 3500);
                    PlayerPrefs.SetInt("IS_GUN_3", 1);
                    checkLevelLock("IS_GUN_3");
                }
                else
                {
                    enableInappPanel();
                }

                break;

            case 4:
                if (PlayerPrefs.GetInt("TOTAL_COINS", 0) >= 6250)
                {
                    PlayerPrefs.SetInt("TOTAL_COINS", PlayerPrefs.GetInt("TOTAL_COINS", 0) - 6250);
                    PlayerPrefs.SetInt("IS_GUN_4", 1);
                    checkLevelLock("IS_GUN_4");
                }
                else
                {
                    enableInappPanel();
                }

                break;

            case 5:
                if (PlayerPrefs.GetInt("TOTAL_COINS", 0) >= 8500)
                {
                    PlayerPrefs.SetInt("TOTAL_COINS", PlayerPrefs.GetInt("TOTAL_COINS", 0) - 8500);
                    PlayerPrefs.SetInt("IS_GUN_5", 1);
                    checkLevelLock("IS_GUN_5");
                }
                else
                {
                    enableInappPanel();
                }

                break;

            case 6:
                if (PlayerPrefs.GetInt("TOTAL_COINS", 0) >= 10000)
                {
                    PlayerPrefs.SetInt("TOTAL_COINS", PlayerPrefs.GetInt("TOTAL_COINS", 0) - 10000);
                    PlayerPrefs.SetInt("IS_GUN_6", 1);
                    checkLevelLock("IS_GUN_6");
                }
                else
                {
                    enableInappPanel();
                }
                break;
        }
    }

    /// <summary>
    /// Does not check the IS_GUN key itself and relies on the select button being shown only for
    /// bought guns.
    /// </summary>
    public void selectWeapon()
    {
        PlayerPrefs.SetInt("SELECTED_WEAPON", currentWeapon);
        displayCurrentWeapon(false, true);
    }

    /// <summary>
    /// Hiding gunsRoot here is what OnEnable tests through inAppPanel's active state.
    /// </summary>
    public void enableInappPanel()
    {
        inAppPanel.SetActive(true);
        gunsRoot.SetActive(false);
    }

    /// <summary>
    /// Restores the models when the purchase panel closes.
    /// </summary>
    public void disableInappPanel()
    {
        inAppPanel.SetActive(false);
        gunsRoot.SetActive(true);
    }
}
