/*
 * Lets the player spend a pool of training points on five attributes. The pool comes from the
 * PlayerPrefs "Training" total minus the points already spent. Raw points are stored as integer
 * PlayerPrefs keys. Each one is turned into a display value of 5 plus min(145, p / (400 + p) *
 * 170), which is saved as a float key and drawn as a bar whose width is proportional to that
 * value. Start only builds the UI when MainMenuBool is false and must record the bar scale factors
 * before ShowNEWLife resizes any bar. The Plus and Minus handlers move points between the pool and
 * one attribute in steps of 25, 10 or 1, depending on the pool size.
 */
using UnityEngine;
using UnityEngine.UI;


public class AttributesScript : MonoBehaviour
{
    /// <summary>
    /// Labels for the summed strength, the five attribute values, the player's identity and the
    /// remaining pool.
    /// </summary>
    public Text TotalStrengthPlayer1TxT, ViewPlayer1Life, ViewPlayer1Power, ViewPlayer1Defense, ViewPlayer1Stamina;
    public Text Player1CountryTxt, Player1NameTxt, Player1AgeTxt, ViewPlayer1SpeedTxt, TotalPointsTxt;

    /// <summary>
    /// Ratio used to shrink or enlarge the player model and its anchor to fit the screen's aspect
    /// ratio.
    /// </summary>
    float realx;

    /// <summary>
    /// The player model and the anchor whose position it is moved to.
    /// </summary>
    public GameObject CurrentPlayer1GO;
    public GameObject Player1Pos;

    /// <summary>
    /// Bars whose widths show the attribute values. Their widths set in the editor are taken as the
    /// full-scale width for a value of 150.
    /// </summary>
    public GameObject HealthImage;
    public GameObject StaminaImage;
    public GameObject PowerImage;
    public GameObject SpeedImage;
    public GameObject DefenseImage;

    /// <summary>
    /// Width per attribute unit for each bar, that is the design width divided by 150.
    /// </summary>
    private float HealthMultiP, StaminahMultiP, PowerMultiP, SpeedMultiP, DefenseMultiP;

    /// <summary>
    /// Raw points spent on each attribute. They mirror the PlayerPrefs keys of the same names and
    /// are reread from there before each change.
    /// </summary>
    public int HealthPoints, PowerPoints, StaminaPoints, DefencePoints, SpeedPoints;
    /// <summary>
    /// TotalPoints is the stored "Training" total. PointsToPut is what is left of it after
    /// subtracting the five raw point counts.
    /// </summary>
    public int TotalPoints, PointsToPut;
    public float PointsLeft;
    /// <summary>
    /// When true, the component only recomputes the stored attribute floats and touches no UI
    /// object.
    /// </summary>
    public bool MainMenuBool;

    int TrainingPointsHalf;
    // Use this for initialization
    void Start() {
        if(MainMenuBool == false) {

            // Example: a bar designed 300 wide gives 2, so a value of 90 is later drawn 180 wide
            // and a value of 150 fills the design width exactly.
            HealthMultiP = HealthImage.GetComponent<RectTransform>().sizeDelta.x / (150f);
            StaminahMultiP = StaminaImage.GetComponent<RectTransform>().sizeDelta.x / (150f);
            PowerMultiP = PowerImage.GetComponent<RectTransform>().sizeDelta.x / (150f);
            SpeedMultiP = SpeedImage.GetComponent<RectTransform>().sizeDelta.x / (150f);
            DefenseMultiP = DefenseImage.GetComponent<RectTransform>().sizeDelta.x / (150f);

            // Asks the CreatePrefabPlayer component on the same object to build the player,
            // passing 14, true and the saved player name.
            gameObject.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(14, true, PlayerPrefs.GetString("PlayerName"));
            PlayerCreation();

            //##########################################################################################################
            float targetaspect = 1.77777778f;

            // determine the game window's current aspect ratio
            float windowaspect = (float)Camera.main.pixelWidth / (float)Camera.main.pixelHeight;

            realx = targetaspect;
            // realx is 1 plus the gap between 16:9 and the real aspect. At exactly 16:9 it is 1.
            // On a 4:3 screen it is 1 + 1.778 - 1.333 ≈ 1.444, so the model and anchor shrink.
            // Wider screens give values below 1 and enlarge them.
            realx = 1 + targetaspect - windowaspect;

            //playerSize
            CurrentPlayer1GO.transform.localScale = CurrentPlayer1GO.transform.localScale / (realx) * 1.25f;
            // The anchor's x and y are divided by the same ratio, and z is kept. The model is then
            // moved onto the anchor.
            Player1Pos.transform.position = new Vector3(Player1Pos.transform.position.x / realx, Player1Pos.transform.position.y / realx, Player1Pos.transform.position.z);

            CurrentPlayer1GO.transform.position = Player1Pos.transform.position;

            //##########################################################################################################
            TotalPoints = PlayerPrefs.GetInt("Training");
            Debug.Log(PointsToPut);
            PointsToPut = TotalPoints;
            Debug.Log(PointsToPut);
            // This first pool value uses the point fields as they stand before ShowNEWLife loads
            // them from PlayerPrefs. ShowNEWLife then recomputes the pool and the label.
            PointsToPut = (PointsToPut - HealthPoints - PowerPoints - StaminaPoints - DefencePoints - SpeedPoints);
            Debug.Log(PointsToPut);
            TotalPointsTxt.text = "x " + PointsToPut.ToString("0.");
        }

        // Runs in both modes, so the stored attribute floats always match the stored raw points
        // after Start.
        ShowNEWLife();
    }

    /// <summary>
    /// Loads the five raw point counts, recomputes the remaining pool and converts each count into
    /// its display value. It saves those values as floats and, outside the main menu, updates the
    /// labels and bar widths.
    /// </summary>
    public void ShowNEWLife() {
        HealthPoints = PlayerPrefs.GetInt("HealthPoints");
        PowerPoints = PlayerPrefs.GetInt("PowerPoints");
        StaminaPoints = PlayerPrefs.GetInt("StaminaPoints");
        DefencePoints = PlayerPrefs.GetInt("DefencePoints");
        SpeedPoints = PlayerPrefs.GetInt("SpeedPoints");

        //training
        TotalPoints = PlayerPrefs.GetInt("Training");
        PointsToPut = TotalPoints;

        // The pool is the training total minus the points spent. Example: with a total of 300 and
        // 50 points each on health and power, 200 are left.
        PointsToPut = (PointsToPut - HealthPoints - PowerPoints - StaminaPoints - DefencePoints - SpeedPoints);

        // Diminishing returns: 0 points give 0, 400 points give 85, and the curve only approaches
        // 170. The cap of 145 is reached at 2320 points, where 2320 / 2720 * 170 = 145, so the
        // display value ranges from 5 to 150.
        float x = HealthPoints / (400f + HealthPoints) * 170;
        if(x > 145)
            x = 145;
        Debug.Log(x);

        float x1 = PowerPoints / (400f + PowerPoints) * 170;
        if(x1 > 145)
            x1 = 145;

        float x2 = StaminaPoints / (400f + StaminaPoints) * 170;
        if(x2 > 145)
            x2 = 145;

        float x3 = DefencePoints / (400f + DefencePoints) * 170;
        if(x3 > 145)
            x3 = 145;

        float x4 = SpeedPoints / (400f + SpeedPoints) * 170;
        if(x4 > 145)
            x4 = 145;

        // These floats are what the strength total and any other reader of the keys see. They
        // always include the base of 5.
        PlayerPrefs.SetFloat("PlayerHealth", (5 + x));
        PlayerPrefs.SetFloat("PlayerPower", (5 + x1));
        PlayerPrefs.SetFloat("PlayerStamina", (5 + x2));
        PlayerPrefs.SetFloat("PlayerDefense", (5 + x3));
        PlayerPrefs.SetFloat("PlayerSpeed", (5 + x4));

        if(MainMenuBool == false) {
            ViewPlayer1Life.text = (5 + x).ToString("0.00");
            ViewPlayer1Power.text = (5 + x1).ToString("0.00");
            ViewPlayer1Defense.text = (5 + x3).ToString("0.00");
            ViewPlayer1Stamina.text = (5 + x2).ToString("0.00");
            ViewPlayer1SpeedTxt.text = (5 + x4).ToString("0.00");

            // Every bar keeps the health bar's current height, and only its width follows the
            // value.
            HealthImage.GetComponent<RectTransform>().sizeDelta = new Vector2((5 + x) * HealthMultiP, HealthImage.GetComponent<RectTransform>().sizeDelta.y);
            PowerImage.GetComponent<RectTransform>().sizeDelta = new Vector2((5 + x1) * PowerMultiP, HealthImage.GetComponent<RectTransform>().sizeDelta.y);
            DefenseImage.GetComponent<RectTransform>().sizeDelta = new Vector2((5 + x3) * DefenseMultiP, HealthImage.GetComponent<RectTransform>().sizeDelta.y);
            StaminaImage.GetComponent<RectTransform>().sizeDelta = new Vector2((5 + x2) * StaminahMultiP, HealthImage.GetComponent<RectTransform>().sizeDelta.y);
            SpeedImage.GetComponent<RectTransform>().sizeDelta = new Vector2((5 + x4) * SpeedMultiP, HealthImage.GetComponent<RectTransform>().sizeDelta.y);

            TotalPointsTxt.text = "X " + PointsToPut.ToString("0.");
        }
    }

    /// <summary>
    /// Puts all spent points back into the pool by zeroing the raw counts. ShowNEWLife then
    /// recomputes the pool as the full training total and redraws the display values at the base of
    /// 5.
    /// </summary>
    public void Reset() {
        PlayerPrefs.SetInt("HealthPoints", 0);
        PlayerPrefs.SetInt("PowerPoints", 0);
        PlayerPrefs.SetInt("StaminaPoints", 0);
        PlayerPrefs.SetInt("DefencePoints", 0);
        PlayerPrefs.SetInt("SpeedPoints", 0);
        PlayerPrefs.SetFloat("PlayerHealth", 5);
        PlayerPrefs.SetFloat("PlayerPower", 5);
        PlayerPrefs.SetFloat("PlayerStamina", 5);
        PlayerPrefs.SetFloat("PlayerDefense", 5);
        PlayerPrefs.SetFloat("PlayerSpeed", 5);
        ShowNEWLife();

    }


    //#######################################################

    // HEALTH

    //#######################################################


    public void PlayerLifeMinus() {
        // The count is reread from PlayerPrefs, but the pool uses the PointsToPut field as last
        // set by Start, ShowNEWLife or an earlier button press.
        HealthPoints = PlayerPrefs.GetInt("HealthPoints");

        // Refunds follow the same steps as spending, but those steps depend on the current pool.
        // A step larger than the points held falls back to the next smaller one, so the
        // attribute never goes below zero.
        if(HealthPoints > 0) {
            if(PointsToPut > 500 && HealthPoints >= 25) {
                PointsToPut += 25;
                HealthPoints -= 25;
            }
            else if(PointsToPut > 70 && HealthPoints >= 10) {
                PointsToPut += 10;
                HealthPoints -= 10;
            }
            else {
                PointsToPut += 1;
                HealthPoints -= 1;
            }

            // The new count is saved before the display value is recomputed from it, so the
            // PlayerPrefs int and float keys stay in step.
            PlayerPrefs.SetInt("HealthPoints", HealthPoints);

            float x = HealthPoints / (400f + HealthPoints) * 170;
            if(x > 145)
                x = 145;
            ViewPlayer1Life.text = (5 + x).ToString("0.00");
            PlayerPrefs.SetFloat("PlayerHealth", (5 + x));

            HealthImage.GetComponent<RectTransform>().sizeDelta = new Vector2((5 + x) * HealthMultiP, HealthImage.GetComponent<RectTransform>().sizeDelta.y);
            TotalPointsTxt.text = "X " + PointsToPut.ToString("0.");
            // The summed strength runs from 25 to 750 and is shown rounded to a whole number.
            float totalStrength = PlayerPrefs.GetFloat("PlayerHealth") + PlayerPrefs.GetFloat("PlayerPower") + PlayerPrefs.GetFloat("PlayerDefense") + PlayerPrefs.GetFloat("PlayerStamina") + PlayerPrefs.GetFloat("PlayerSpeed");
            TotalStrengthPlayer1TxT.text = totalStrength.ToString("0.");
        }
    }

    /// <summary>
    /// Spends points from the pool on health. The step is 25 while the pool is above 500, 10 while
    /// it is above 70, and 1 otherwise.
    /// </summary>
    public void PlayerLifePlus() {
        HealthPoints = PlayerPrefs.GetInt("HealthPoints");
        float x = HealthPoints / (400f + HealthPoints) * 170;
        // The guard uses the uncapped value, so points can be added until the count reaches 2320.
        // The last step may pass it, for example 2310 + 25 = 2335, which still shows as 150.
        if(PointsToPut > 0 && (5 + x) < 150) {

            // The pool can't go negative here: above 500 a step of 25 leaves more than 475, above
            // 70 a step of 10 leaves more than 60, and a pool of 1 to 70 loses exactly 1.
            if(PointsToPut > 500) {
                PointsToPut -= 25;
                HealthPoints += 25;
            }
            else if(PointsToPut > 70) {
                PointsToPut -= 10;
                HealthPoints += 10;
            }
            else {
                PointsToPut -= 1;
                HealthPoints += 1;
            }
            PlayerPrefs.SetInt("HealthPoints", HealthPoints);

            // The value is recomputed after the step and capped, so a count past 2320 shows 150.
            float x1 = HealthPoints / (400f + HealthPoints) * 170;
            if(x1 > 145)
                x1 = 145;
            ViewPlayer1Life.text = (5 + x1).ToString("0.00");
            PlayerPrefs.SetFloat("PlayerHealth", (5 + x1));
            HealthImage.GetComponent<RectTransform>().sizeDelta = new Vector2((5 + x1) * HealthMultiP, HealthImage.GetComponent<RectTransform>().sizeDelta.y);
            TotalPointsTxt.text = "X " + PointsToPut.ToString("0.");
            float totalStrength = PlayerPrefs.GetFloat("PlayerHealth") + PlayerPrefs.GetFloat("PlayerPower") + PlayerPrefs.GetFloat("PlayerDefense") + PlayerPrefs.GetFloat("PlayerStamina") + PlayerPrefs.GetFloat("PlayerSpeed");
            TotalStrengthPlayer1TxT.text = totalStrength.ToString("0.");
        }

    }


    //#######################################################

    // POWER

    //#######################################################

    public void PlayerPowerMinus() {
        // Same refund logic as health, applied to power and its bar.
        PowerPoints = PlayerPrefs.GetInt("PowerPoints");

        if(PowerPoints > 0) {
            if(PointsToPut > 500 && PowerPoints >= 25) {
                PointsToPut += 25;
                PowerPoints -= 25;
            }
            else if(PointsToPut > 70 && PowerPoints >= 10) {
                // Example: with a pool of 100 and 5 power points, the 10-point step isn't allowed,
                // so 1 point is refunded.
                PointsToPut += 10;
                PowerPoints -= 10;
            }
            else {
                PointsToPut += 1;
                PowerPoints -= 1;
            }
            PlayerPrefs.SetInt("PowerPoints", PowerPoints);

            float x = PowerPoints / (400f + PowerPoints) * 170;
            if(x > 145)
                x = 145;
            ViewPlayer1Power.text = (5 + x).ToString("0.00");
            PlayerPrefs.SetFloat("PlayerPower", (5 + x));
            PowerImage.GetComponent<RectTransform>().sizeDelta = new Vector2((5 + x) * PowerMultiP, PowerImage.GetComponent<RectTransform>().sizeDelta.y);
            TotalPointsTxt.text = "X " + PointsToPut.ToString("0.");
            float totalStrength = PlayerPrefs.GetFloat("PlayerHealth") + PlayerPrefs.GetFloat("PlayerPower") + PlayerPrefs.GetFloat("PlayerDefense") + PlayerPrefs.GetFloat("PlayerStamina") + PlayerPrefs.GetFloat("PlayerSpeed");
            TotalStrengthPlayer1TxT.text = totalStrength.ToString("0.");
        }

    }

    /// <summary>
    /// Same spending rule as health, applied to power.
    /// </summary>
    public void PlayerPowerPlus() {
        PowerPoints = PlayerPrefs.GetInt("PowerPoints");
        float x = PowerPoints / (400f + PowerPoints) * 170;
        if(PointsToPut > 0 && (5 + x) < 150) {

            if(PointsToPut > 500) {
                PointsToPut -= 25;
                PowerPoints += 25;
            }
            else if(PointsToPut > 70) {
                PointsToPut -= 10;
                PowerPoints += 10;
            }
            else {
                PointsToPut -= 1;
                PowerPoints += 1;
            }
            // The count is stored before it is turned into the 5 to 150 display value saved under
            // "PlayerPower".
            PlayerPrefs.SetInt("PowerPoints", PowerPoints);

            float x1 = PowerPoints / (400f + PowerPoints) * 170;
            if(x1 > 145)
                x1 = 145;
            ViewPlayer1Power.text = (5 + x1).ToString("0.00");
            PlayerPrefs.SetFloat("PlayerPower", (5 + x1));
            PowerImage.GetComponent<RectTransform>().sizeDelta = new Vector2((5 + x1) * PowerMultiP, PowerImage.GetComponent<RectTransform>().sizeDelta.y);
            TotalPointsTxt.text = "X " + PointsToPut.ToString("0.");
            float totalStrength = PlayerPrefs.GetFloat("PlayerHealth") + PlayerPrefs.GetFloat("PlayerPower") + PlayerPrefs.GetFloat("PlayerDefense") + PlayerPrefs.GetFloat("PlayerStamina") + PlayerPrefs.GetFloat("PlayerSpeed");
            TotalStrengthPlayer1TxT.text = totalStrength.ToString("0.");
        }

    }


    //#######################################################

    // STAMINA

    //#######################################################

    public void PlayerStaminaMinus() {
        // Refunds stamina points in the same steps, falling back to smaller steps when the count
        // is too low.
        StaminaPoints = PlayerPrefs.GetInt("StaminaPoints");

        if(StaminaPoints > 0) {
            if(PointsToPut > 500 && StaminaPoints >= 25) {
                PointsToPut += 25;
                StaminaPoints -= 25;
            }
            else if(PointsToPut > 70 && StaminaPoints >= 10) {
                PointsToPut += 10;
                StaminaPoints -= 10;
            }
            else {
                PointsToPut += 1;
                StaminaPoints -= 1;
            }
            PlayerPrefs.SetInt("StaminaPoints", StaminaPoints);

            // Below 2320 points each refund lowers the display value. Above that, the value stays
            // at 150 until the count drops under the cap point.
            float x = StaminaPoints / (400f + StaminaPoints) * 170;
            if(x > 145)
                x = 145;
            ViewPlayer1Stamina.text = (5 + x).ToString("0.00");
            PlayerPrefs.SetFloat("PlayerStamina", (5 + x));
            StaminaImage.GetComponent<RectTransform>().sizeDelta = new Vector2((5 + x) * StaminahMultiP, StaminaImage.GetComponent<RectTransform>().sizeDelta.y);
            TotalPointsTxt.text = "X " + PointsToPut.ToString("0.");
            float totalStrength = PlayerPrefs.GetFloat("PlayerHealth") + PlayerPrefs.GetFloat("PlayerPower") + PlayerPrefs.GetFloat("PlayerDefense") + PlayerPrefs.GetFloat("PlayerStamina") + PlayerPrefs.GetFloat("PlayerSpeed");
            TotalStrengthPlayer1TxT.text = totalStrength.ToString("0.");
        }
    }

    /// <summary>
    /// Spends pool points on stamina under the same step and cap rules as health.
    /// </summary>
    public void PlayerStaminaPlus() {
        StaminaPoints = PlayerPrefs.GetInt("StaminaPoints");
        float x = StaminaPoints / (400f + StaminaPoints) * 170;
        if(PointsToPut > 0 && (5 + x) < 150) {

            if(PointsToPut > 500) {
                PointsToPut -= 25;
                StaminaPoints += 25;
            }
            else if(PointsToPut > 70) {
                PointsToPut -= 10;
                StaminaPoints += 10;
            }
            else {
                PointsToPut -= 1;
                StaminaPoints += 1;
            }
            // The updated stamina count is saved before the derived value and bar are refreshed.
            PlayerPrefs.SetInt("StaminaPoints", StaminaPoints);

            float x2 = StaminaPoints / (400f + StaminaPoints) * 170;
            if(x2 > 145)
                x2 = 145;
            ViewPlayer1Stamina.text = (5 + x2).ToString("0.00");
            PlayerPrefs.SetFloat("PlayerStamina", (5 + x2));
            StaminaImage.GetComponent<RectTransform>().sizeDelta = new Vector2((5 + x2) * StaminahMultiP, StaminaImage.GetComponent<RectTransform>().sizeDelta.y);
            TotalPointsTxt.text = "X " + PointsToPut.ToString("0.");
            float totalStrength = PlayerPrefs.GetFloat("PlayerHealth") + PlayerPrefs.GetFloat("PlayerPower") + PlayerPrefs.GetFloat("PlayerDefense") + PlayerPrefs.GetFloat("PlayerStamina") + PlayerPrefs.GetFloat("PlayerSpeed");
            TotalStrengthPlayer1TxT.text = totalStrength.ToString("0.");
        }
    }


    //#######################################################

    // Speed

    //#######################################################

    public void PlayerSpeedMinus() {
        // Refunds speed points in the same steps, falling back to smaller steps when the count is
        // too low.
        SpeedPoints = PlayerPrefs.GetInt("SpeedPoints");

        if(SpeedPoints > 0) {
            if(PointsToPut > 500 && SpeedPoints >= 25) {
                PointsToPut += 25;
                SpeedPoints -= 25;
            }
            else if(PointsToPut > 70 && SpeedPoints >= 10) {
                PointsToPut += 10;
                SpeedPoints -= 10;
            }
            else {
                PointsToPut += 1;
                SpeedPoints -= 1;
            }
            PlayerPrefs.SetInt("SpeedPoints", SpeedPoints);

            float x = SpeedPoints / (400f + SpeedPoints) * 170;
            if(x > 145)
                x = 145;
            ViewPlayer1SpeedTxt.text = (5 + x).ToString("0.00");
            PlayerPrefs.SetFloat("PlayerSpeed", (5 + x));
            // The speed bar width is the new value times the speed multiplier recorded in Start.
            SpeedImage.GetComponent<RectTransform>().sizeDelta = new Vector2((5 + x) * SpeedMultiP, SpeedImage.GetComponent<RectTransform>().sizeDelta.y);
            TotalPointsTxt.text = "X " + PointsToPut.ToString("0.");
            float totalStrength = PlayerPrefs.GetFloat("PlayerHealth") + PlayerPrefs.GetFloat("PlayerPower") + PlayerPrefs.GetFloat("PlayerDefense") + PlayerPrefs.GetFloat("PlayerStamina") + PlayerPrefs.GetFloat("PlayerSpeed");
            TotalStrengthPlayer1TxT.text = totalStrength.ToString("0.");
        }
    }

    /// <summary>
    /// Spends pool points on speed. Example: with a pool of 600, one press moves 25 points, leaving
    /// 575.
    /// </summary>
    public void PlayerSpeedPlus() {
        SpeedPoints = PlayerPrefs.GetInt("SpeedPoints");
        float x = SpeedPoints / (400f + SpeedPoints) * 170;
        if(PointsToPut > 0 && (5 + x) < 150) {

            if(PointsToPut > 500) {
                PointsToPut -= 25;
                SpeedPoints += 25;
            }
            else if(PointsToPut > 70) {
                PointsToPut -= 10;
                SpeedPoints += 10;
            }
            else {
                PointsToPut -= 1;
                SpeedPoints += 1;
            }
            // The count is stored before the derived speed value and the summed strength are
            // refreshed.
            PlayerPrefs.SetInt("SpeedPoints", SpeedPoints);

            float x2 = SpeedPoints / (400f + SpeedPoints) * 170;
            if(x2 > 145)
                x2 = 145;
            ViewPlayer1SpeedTxt.text = (5 + x2).ToString("0.00");
            PlayerPrefs.SetFloat("PlayerSpeed", (5 + x2));
            SpeedImage.GetComponent<RectTransform>().sizeDelta = new Vector2((5 + x2) * SpeedMultiP, SpeedImage.GetComponent<RectTransform>().sizeDelta.y);
            TotalPointsTxt.text = "X " + PointsToPut.ToString("0.");
            float totalStrength = PlayerPrefs.GetFloat("PlayerHealth") + PlayerPrefs.GetFloat("PlayerPower") + PlayerPrefs.GetFloat("PlayerDefense") + PlayerPrefs.GetFloat("PlayerStamina") + PlayerPrefs.GetFloat("PlayerSpeed");
            TotalStrengthPlayer1TxT.text = totalStrength.ToString("0.");
        }
    }

    //#######################################################

    // DEFENSE

    //#######################################################

    public void PlayerDefenceMinus() {
        // Refunds defence points, reusing the health refund rules.
        DefencePoints = PlayerPrefs.GetInt("DefencePoints");

        if(DefencePoints > 0) {
            // A step of 25 needs both a pool above 500 and at least 25 defence points. Otherwise
            // the next smaller step is tried.
            if(PointsToPut > 500 && DefencePoints >= 25) {
                PointsToPut += 25;
                DefencePoints -= 25;
            }
            else if(PointsToPut > 70 && DefencePoints >= 10) {
                PointsToPut += 10;
                DefencePoints -= 10;
            }
            else {
                PointsToPut += 1;
                DefencePoints -= 1;
            }
            PlayerPrefs.SetInt("DefencePoints", DefencePoints);

            float x = DefencePoints / (400f + DefencePoints) * 170;
            if(x > 145)
                x = 145;
            ViewPlayer1Defense.text = (5 + x).ToString("0.00");
            PlayerPrefs.SetFloat("PlayerDefense", (5 + x));
            DefenseImage.GetComponent<RectTransform>().sizeDelta = new Vector2((5 + x) * DefenseMultiP, DefenseImage.GetComponent<RectTransform>().sizeDelta.y);
            TotalPointsTxt.text = "X " + PointsToPut.ToString("0.");
            float totalStrength = PlayerPrefs.GetFloat("PlayerHealth") + PlayerPrefs.GetFloat("PlayerPower") + PlayerPrefs.GetFloat("PlayerDefense") + PlayerPrefs.GetFloat("PlayerStamina") + PlayerPrefs.GetFloat("PlayerSpeed");
            TotalStrengthPlayer1TxT.text = totalStrength.ToString("0.");
        }
    }

    /// <summary>
    /// Spends pool points on defence under the same step and cap rules as health.
    /// </summary>
    public void PlayerDefencePlus() {

        DefencePoints = PlayerPrefs.GetInt("DefencePoints");
        float x = DefencePoints / (400f + DefencePoints) * 170;

        if(PointsToPut > 0 && (5 + x) < 150) {

            if(PointsToPut > 500) {
                PointsToPut -= 25;
                DefencePoints += 25;
            }
            else if(PointsToPut > 70) {
                PointsToPut -= 10;
                DefencePoints += 10;
            }
            else {
                PointsToPut -= 1;
                DefencePoints += 1;
            }
            Debug.Log("ADD LIFE");
            PlayerPrefs.SetInt("DefencePoints", DefencePoints);

            // Example: 400 defence points give 400 / 800 * 170 = 85, so 90.00 is shown and stored.
            float x1 = DefencePoints / (400f + DefencePoints) * 170;
            if(x1 > 145)
                x1 = 145;
            ViewPlayer1Defense.text = (5 + x1).ToString("0.00");
            PlayerPrefs.SetFloat("PlayerDefense", (5 + x1));
            DefenseImage.GetComponent<RectTransform>().sizeDelta = new Vector2((5 + x1) * DefenseMultiP, DefenseImage.GetComponent<RectTransform>().sizeDelta.y);
            TotalPointsTxt.text = "X " + PointsToPut.ToString("0.");
            float totalStrength = PlayerPrefs.GetFloat("PlayerHealth") + PlayerPrefs.GetFloat("PlayerPower") + PlayerPrefs.GetFloat("PlayerDefense") + PlayerPrefs.GetFloat("PlayerStamina") + PlayerPrefs.GetFloat("PlayerSpeed");
            TotalStrengthPlayer1TxT.text = totalStrength.ToString("0.");

        }

    }


    /// <summary>
    /// Fills the summed strength and the identity labels from PlayerPrefs. The strength uses the
    /// attribute floats as last stored, because Start calls this before ShowNEWLife.
    /// </summary>
    public void PlayerCreation() {
        float totalStrength = PlayerPrefs.GetFloat("PlayerHealth") + PlayerPrefs.GetFloat("PlayerPower") + PlayerPrefs.GetFloat("PlayerDefense") + PlayerPrefs.GetFloat("PlayerStamina") + PlayerPrefs.GetFloat("PlayerSpeed");
        TotalStrengthPlayer1TxT.text = totalStrength.ToString("0.");
        Player1CountryTxt.text = PlayerPrefs.GetString("CountryName");
        // First name and surname are joined with one space. A missing key reads as an empty
        // string.
        Player1NameTxt.text = PlayerPrefs.GetString("PlayerName") + " " + PlayerPrefs.GetString("PlayerSurName");
        Player1AgeTxt.text = "Age: " + PlayerPrefs.GetString("PlayerAge");

    }

    private void Update() {
    }
}
