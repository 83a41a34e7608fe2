/*
 * Runs the character shop, showing one hero prefab at a time from HEROS. The arrow buttons step
 * index with wraparound and replace the shown hero. PLAY either loads scene 1 with PLAYCHAR set,
 * when BUY_HERO_<index> is above 0, or buys that hero for 100 MYMONEY. buttonText shows "PLAY" for
 * owned heroes and the price otherwise.
 */
using UnityEngine;

public class char_shop : MonoBehaviour
{
    public GUIStyle scor;
    /// <summary>
    /// Also forms the BUY_HERO_ key suffix and the saved PLAYCHAR value, so reordering HEROS
    /// changes which saved purchases match which hero.
    /// </summary>
    int index = 0;
    string buttonText = "PLAY";
    private GameObject hero;
    public GameObject noMoneyLabel;
    public TextMesh moneyTxt;
    public Texture btnLeft;
    public Texture btnRight;

    public static string[] HEROS = new string[]
    { 
    "HeroPrefabs/Prefabs_zombie/ZombieGinger_prefrab","HeroPrefabs/Prefabs_zombie/ZombieGorilla_prefrab",
    "HeroPrefabs/Prefabs_zombie/ZombieKitty_prefrab",
    "HeroPrefabs/Prefabs_zombie/ZombieLeo_prefrab",
    "HeroPrefabs/Prefabs_zombie/ZombiePenguin_prefab",
    "HeroPrefabs/Prefabs_zombie/ZombiePenguinGirl_prefab","HeroPrefabs/Prefabs_zombie/ZombiePolarBear_prefab",
    "HeroPrefabs/Prefabs_zombie/ZombiePuppy_prefrab",
    "HeroPrefabs/Prefabs_zombie/ZombieRonny_prefrab",
    "HeroPrefabs/Prefabs_zombie/ZombieSnowman_prefab",
    "HeroPrefabs/Prefabs_zombie/ZombieBear_prefrab",
    "HeroPrefabs/Prefabs_zombie/ZombieBull_prefrab",
    "HeroPrefabs/Prefabs_zombie/ZombieBunny_prefrab"
                     
            
    };
    void Start()
    {

        // For example, a screen 1080 px wide gives a font size of 108.
        scor.fontSize = (int)(Screen.width * 0.1f);
        loadHero(HEROS[index]);
        // Hero 0 is marked owned on every start, and buttonText starts as "PLAY" to match it.
        PlayerPrefs.SetInt("BUY_HERO_0", 1);
        moneyTxt.text = "x" + PlayerPrefs.GetInt("MYMONEY").ToString();
       
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    void OnGUI()
    {
		

        
        //left
        if (GUI.Button(new Rect((Screen.width * 0.05f), (Screen.height * 0.5f), (Screen.width * 0.1f), (Screen.height * 0.1f)), btnLeft, scor))
        {
            Debug.Log("Clicked the button with an left");

            // Wraps from 0 to HEROS.Length - 1, which is 12 for the 13 paths listed.
            index--;
            if (index < 0)
            {
                index = HEROS.Length - 1;
            }
            if (hero != null)
            {
                Destroy(hero);
            }
            loadHero(HEROS[index]);
            updateLabel(index);
            noMoneyLabel.SetActive(false);
		}
        //right
        if (GUI.Button(new Rect((Screen.width * 0.85f), (Screen.height * 0.5f), (Screen.width * 0.1f), (Screen.height * 0.1f)), btnRight, scor))
        {
            Debug.Log("Clicked the button with an right");

            index++;
            if (index > HEROS.Length - 1)
            {
                index = 0;
            }
            if (hero != null)
            {
                Destroy(hero);
            }
            loadHero(HEROS[index]);
            updateLabel(index);
            noMoneyLabel.SetActive(false);
		}
        //PLAY
        if (GUI.Button(new Rect((Screen.width * 0.24f), (Screen.height * 0.8f), (Screen.width * 0.53f), (Screen.height * 0.1f)), buttonText, scor))
        {
            // GetInt gives 0 for a hero never bought, which takes the buying branch.
            int buyit = PlayerPrefs.GetInt("BUY_HERO_" + index);
            if (buyit > 0)
            {
                PlayerPrefs.SetInt("PLAYCHAR", index);
                Debug.Log("play char " + index);
                Application.LoadLevel(1);
            }
            else
            {
                //check money
                int my_money = PlayerPrefs.GetInt("MYMONEY");
                if (my_money < 100)
                {
                    noMoneyLabel.SetActive(true);

                }
                else
                {
                    // For example, 250 money becomes 150, and the label turns to "PLAY". This
                    // press does not start the game, so a second press is needed.
                    my_money = my_money - 100;
                    moneyTxt.text = "x" + my_money;
                    PlayerPrefs.SetInt("MYMONEY", my_money);


                    PlayerPrefs.SetInt("BUY_HERO_" + index, 1);
                    updateLabel(index);

                }
            }
		}



	}
    /// <summary>
    /// Instantiates the prefab at this object's position moved by (0, -1, 10). It then gives it the
    /// "shopanim" controller and turns it 180 degrees about Y. The result is kept in hero so the
    /// arrow handlers can destroy it before loading the next one.
    /// </summary>
    void loadHero(string heropath)
    {
        Debug.Log("Loading .. " + heropath);
        hero = Instantiate(Resources.Load(heropath, typeof(GameObject))) as GameObject;
		if (hero==null)
		{
            Debug.Log("no Hero found in " + heropath);
        }
        else
        {
      	    hero.transform.position = this.transform.position;
      	    hero.transform.position += new Vector3(0, -1, 10);
        }
        Animator animator = hero.GetComponent<Animator>();
        animator.runtimeAnimatorController = Resources.Load("shopanim") as RuntimeAnimatorController;
        hero.transform.Rotate(0, 180, 0);
    }
    /// <summary>
    /// Reads the same BUY_HERO_ key as PLAY and sets the button text to "PLAY" or the price "100".
    /// </summary>
    void updateLabel(int idx)
    {
        int buyit = PlayerPrefs.GetInt("BUY_HERO_" + idx);
        if (buyit > 0)
        {
            buttonText = "PLAY";
        }
        else
        {
            buttonText = "100";
        }


    }
}
