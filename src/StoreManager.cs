/*
 * Runs the in-game store. It credits brainz from in-app purchase products, and it spends brainz on
 * counted powerups, one-time gear and twenty head sprites. It also keeps the store labels in step
 * with what is owned and equipped. Each purchase checks and changes the shared balance and flags
 * on GameManager.instance and mirrors them into PlayerPrefs, so they survive a restart. Start must
 * run before any button handler, because it caches the head SpriteRenderer, PlayerController and
 * soundManager that the handlers use. Head labels are rebuilt by checkEquipped from the current
 * sprite, while the jump gear and orb labels are themselves saved and restored through
 * SaveGearText and LoadGearText.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class StoreManager : MonoBehaviour {

    /// <summary>
    /// Scene player object; it is read only once, in Start, to fetch its PlayerController.
    /// </summary>
    public GameObject player;
    /// <summary>
    /// Both objects are switched on with SetActive(true) when the scythe or pet reaper is bought or
    /// re-selected; nothing in this class switches them off again.
    /// </summary>
    public GameObject scytheGameObj, petReaperGameObj;
    /// <summary>
    /// Cached in Start; the jump gear methods call into it each time that gear is bought or
    /// re-selected.
    /// </summary>
    PlayerController pc;
    GameObject playerHead;
    /// <summary>
    /// Renderer of the Head-tagged object found in Start; its current sprite is what checkEquipped
    /// compares against heads to decide which head label reads Equipped.
    /// </summary>
    SpriteRenderer sr;
    /// <summary>
    /// Indexed by head number: unlockheadN uses heads[N] for N from 1 to 20, so the array needs at
    /// least 21 entries; no code here reads heads[0].
    /// </summary>
    public Sprite[] heads;

    //head text objects
    public Text head1Cost, head2Cost, head3Cost, head4Cost, head5Cost, head6Cost;
    /// <summary>
    /// One label per head index, written to Owned or Equipped by the head methods and
    /// checkEquipped; a head that is not owned keeps whatever text its label already had.
    /// </summary>
    public Text head7Cost, head8Cost, head9Cost, head10Cost, head11Cost, head12Cost;
    public Text head13Cost, head14Cost, head15Cost, head16Cost, head17Cost, head18Cost;
    public Text head19Cost, head20Cost;

    //quantitiy text objects
    public Text behemothQuantity, wraithQuantity, wellfedQuantity;

    //store text objects
    public Text petReaper, doubleJump, highJump, flightWings, scythe, decayOrb, viralOrb, normalOrb, startBehemoth, startWraith, triggerBehemoth;
    /// <summary>
    /// The jump gear and orb labels double as saved equip state, because SaveGearText writes their
    /// text to PlayerPrefs and LoadGearText reads it back.
    /// </summary>
    public Text triggerWraith, wellfed;
    /// <summary>
    /// Scene object holding the soundManager component that Start caches into sound; every
    /// successful purchase or re-selection below plays one of its sounds.
    /// </summary>
    public GameObject soundMgr;
    soundManager sound;

    /// <summary>
    /// Runs once before the first frame. The tag lookup throws when no active object has the Head
    /// tag, and a missing component leaves its cached field null, so later handlers would fail on
    /// it.
    /// </summary>
    void Start () {
        playerHead = GameObject.FindGameObjectWithTag("Head");
        sr = playerHead.GetComponent<SpriteRenderer>();
        pc = player.GetComponent<PlayerController>();
        sound = soundMgr.GetComponent<soundManager>();
    }

    //Process product and increases
    //player brainz based on product ordered.
    public void Fulfill(Product product) {

        // A null product is ignored without any log line or credit.
        if (product != null)
        {
            // Ids are matched exactly and case-sensitively; each known id credits a fixed amount
            // through the matching BuyBrainz method, which also saves the balance and plays a
            // sound.
            switch (product.definition.id)
            {
                case "100brainz":
                    Debug.Log("You Purchased 100 Brainz!");
                    BuyBrainz100();
                    break;
                case "700brainz":
                    Debug.Log("You Purchased 700 Brainz!");
                    BuyBrainz700();
                    break;
                case "1500brainz":
                    Debug.Log("You Purchased 1500 Brainz!");
                    BuyBrainz1500();
                    break;
                case "10000brainz":
                    Debug.Log("You Purchased 10000 Brainz!");
                    BuyBrainz10000();
                    break;
                default:
                    // Any other id, for example "200brainz", only logs Unrecognized productId
                    // "200brainz" and credits nothing.
                    Debug.Log(string.Format("Unrecognized productId \"{0}\"", product.definition.id));
                    break;
            }
        }
    }


    //called by IAP Button component (on Actions - Purchase fail)
    public void PurchaseFail(){
        // Only logs; the balance and PlayerPrefs are left untouched.
        Debug.Log("Your Purchase was not successful.");
    }


    //called by IAP Button component (on Actions - Purchase Complete)
    public void BuyBrainz100() {
        // Adds to the shared balance first, then writes the new total under the brainz key, so a
        // balance of 40 becomes 140 both in memory and in PlayerPrefs.
        GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal + 100;
        PlayerPrefs.SetInt("brainz", GameManager.instance.BrainzAvailableTotal);
        // The credit methods play the button-press sound, while the methods that spend brainz play
        // the purchase sound.
        sound.SoundButtonPress();
    }

    public void BuyBrainz700() {
        // Same steps as BuyBrainz100 with 700: a balance of 40 becomes 740.
        GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal + 700;
        PlayerPrefs.SetInt("brainz", GameManager.instance.BrainzAvailableTotal);
        sound.SoundButtonPress();
    }

    public void BuyBrainz1500() {
        // Same steps with 1500: a balance of 40 becomes 1540.
        GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal + 1500;
        PlayerPrefs.SetInt("brainz", GameManager.instance.BrainzAvailableTotal);
        sound.SoundButtonPress();
    }

    public void BuyBrainz10000() {
        // Same steps with 10000: a balance of 40 becomes 10040.
        GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal + 10000;
        PlayerPrefs.SetInt("brainz", GameManager.instance.BrainzAvailableTotal);
        sound.SoundButtonPress();
    }



    //Powerup unlocks
    public void unlockstartBehemoth(int cost){
        // The caller supplies cost. The check uses >=, so an exact balance is spent down to zero
        // and a cost of 0 always passes; with a balance of 300 and cost 250 the balance becomes 50
        // and the counter rises by one. Too few brainz changes nothing and plays no sound.
        if(GameManager.instance.BrainzAvailableTotal >= cost){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            // These powerups are counts, not flags: there is no owned check, so each call that
            // passes the balance test adds one more, with no upper limit.
            GameManager.instance.startBehemoth++;
            // Both the counter and the balance are saved. The x and Owned labels are not refreshed
            // here; powerupQuantitiesUpdate and startQuantitiesUpdate have to be called to show
            // the new count.
            PlayerPrefs.SetInt("startBehemoth", GameManager.instance.startBehemoth);
            PlayerPrefs.SetInt("brainz", GameManager.instance.BrainzAvailableTotal);
            sound.SoundPurchase();
        }

    }
    /// <summary>
    /// Same pattern as unlockstartBehemoth, counting into startWraith.
    /// </summary>
    public void unlockstartWraith(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.startWraith++;
            PlayerPrefs.SetInt("startWraith", GameManager.instance.startWraith);
            PlayerPrefs.SetInt("brainz", GameManager.instance.BrainzAvailableTotal);
            sound.SoundPurchase();
        }
    }
    /// <summary>
    /// Same pattern, counting into triggerBehemoth. Its count is shown only by
    /// powerupQuantitiesUpdate, not by startQuantitiesUpdate.
    /// </summary>
    public void unlocktriggerBehemoth(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.triggerBehemoth++;
            PlayerPrefs.SetInt("triggerBehemoth", GameManager.instance.triggerBehemoth);
            PlayerPrefs.SetInt("brainz", GameManager.instance.BrainzAvailableTotal);
            sound.SoundPurchase();
        }
    }
    /// <summary>
    /// Same pattern, counting into triggerWraith, which is likewise shown only in the store label.
    /// </summary>
    public void unlocktriggerWraith(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.triggerWraith++;
            PlayerPrefs.SetInt("triggerWraith", GameManager.instance.triggerWraith);
            PlayerPrefs.SetInt("brainz", GameManager.instance.BrainzAvailableTotal);
            sound.SoundPurchase();
        }
    }
    /// <summary>
    /// Same pattern; the counter is named wellFedAvailable in both GameManager and PlayerPrefs, and
    /// both quantity methods display it.
    /// </summary>
    public void unlockWellFed(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.wellFedAvailable++;
            PlayerPrefs.SetInt("wellFedAvailable", GameManager.instance.wellFedAvailable);
            PlayerPrefs.SetInt("brainz", GameManager.instance.BrainzAvailableTotal);
            sound.SoundPurchase();
        }

    }
    public void unlockPetReaper(int cost){
        // One-time item: the first branch runs only while it is unowned and affordable. Once
        // owned, that test fails whatever the balance, so the else-if re-selects it for free.
        // Unowned and unaffordable matches neither branch, and nothing happens.
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.petReaper == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.petReaper = true;
            // Ownership is stored as 1 under the petReaper key.
            PlayerPrefs.SetInt("petReaper", 1);
            petReaper.text = "Equipped";
            PlayerPrefs.SetInt("brainz", GameManager.instance.BrainzAvailableTotal);
            petReaperGameObj.SetActive(true);
            sound.SoundPurchase();
        } else if(GameManager.instance.petReaper == true){
            petReaperGameObj.SetActive(true);
            petReaper.text = "Equipped";
            sound.SoundButtonPress();
        }
    }





    //Gear unlocks
    public void unlockdoubleJump(int cost){
        // Jump gear is bought once and then re-selected. Double jump, high jump and flight wings
        // share one rule: the chosen gear reads Equipped and any other owned gear reads Owned.
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.doubleJump == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.doubleJump = true;
            // The owned flag is saved as 1. The equipped choice is kept only through the saved
            // label texts written by SaveGearText.
            PlayerPrefs.SetInt("doubleJump", 1);
            doubleJump.text = "Equipped";
            // pc.gearDoubleJump is called on every purchase or re-selection, so the
            // PlayerController is told again even when this gear was already chosen.
            pc.gearDoubleJump();
            sound.SoundPurchase();
            PlayerPrefs.SetInt("brainz", GameManager.instance.BrainzAvailableTotal);
            // Other owned gear is relabelled Owned, and gear not yet owned keeps its label.
            // Example: owning all three and choosing double jump leaves doubleJump Equipped and
            // highJump and flightWings Owned.
            if(GameManager.instance.highJump == true){
                highJump.text = "Owned";
            }
            if(GameManager.instance.flightWings == true){
                flightWings.text = "Owned";
            }
            // Labels are saved only after all three are set, so LoadGearText later restores the
            // same Equipped and Owned pattern; saving earlier would store a label that is about to
            // change.
            SaveGearText();
        } else if(GameManager.instance.doubleJump == true) {
            doubleJump.text = "Equipped";
            pc.gearDoubleJump();
            if(GameManager.instance.highJump == true){
                highJump.text = "Owned";
            }
            if(GameManager.instance.flightWings == true){
                flightWings.text = "Owned";
            }
            SaveGearText();
            sound.SoundButtonPress();
        }
    }

    /// <summary>
    /// Mirror of unlockdoubleJump for high jump, calling pc.gearHighJump and relabelling the other
    /// two jump gear labels.
    /// </summary>
    public void unlockhighJump(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.highJump == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.highJump = true;
            PlayerPrefs.SetInt("highJump", 1);
            highJump.text = "Equipped";
            pc.gearHighJump();
            sound.SoundPurchase();
            PlayerPrefs.SetInt("brainz", GameManager.instance.BrainzAvailableTotal);
            if(GameManager.instance.doubleJump == true){
                doubleJump.text = "Owned";
            }
            if(GameManager.instance.flightWings == true){
                flightWings.text = "Owned";
            }
            SaveGearText();
        } else if(GameManager.instance.highJump == true) {
            highJump.text = "Equipped";
            pc.gearHighJump();
            if(GameManager.instance.doubleJump == true){
                doubleJump.text = "Owned";
            }
            if(GameManager.instance.flightWings == true){
                flightWings.text = "Owned";
            }
            SaveGearText();
            sound.SoundButtonPress();
        }
    }
    /// <summary>
    /// Mirror of unlockdoubleJump for flight wings, calling pc.gearFlight and relabelling the other
    /// two jump gear labels.
    /// </summary>
    public void unlockflightWings(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.flightWings == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.flightWings = true;
            PlayerPrefs.SetInt("flightWings", 1);
            flightWings.text = "Equipped";
            pc.gearFlight();
            sound.SoundPurchase();
            PlayerPrefs.SetInt("brainz", GameManager.instance.BrainzAvailableTotal);
            if(GameManager.instance.doubleJump == true){
                doubleJump.text = "Owned";
            }
            if(GameManager.instance.highJump == true){
                highJump.text = "Owned";
            }
            SaveGearText();
        } else if(GameManager.instance.flightWings == true) {
            flightWings.text = "Equipped";
            pc.gearFlight();
            if(GameManager.instance.doubleJump == true){
                doubleJump.text = "Owned";
            }
            if(GameManager.instance.highJump == true){
                highJump.text = "Owned";
            }
            SaveGearText();
            sound.SoundButtonPress();
        }

    }
    /// <summary>
    /// One-time item like the pet reaper: after purchase, re-selecting only activates scytheGameObj
    /// and sets the label. The scythe label is not among the texts SaveGearText stores; CheckText
    /// sets it from the scythe flag instead.
    /// </summary>
    public void unlockscythe(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.scythe == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.scythe = true;
            PlayerPrefs.SetInt("scythe", 1);
            scythe.text = "Equipped";
            PlayerPrefs.SetInt("brainz", GameManager.instance.BrainzAvailableTotal);
            SaveGearText();
            sound.SoundPurchase();
            scytheGameObj.SetActive(true);
        } else if (GameManager.instance.scythe == true){
            scytheGameObj.SetActive(true);
            scythe.text = "Equipped";
            sound.SoundButtonPress();
        }

    }
    /// <summary>
    /// Orbs track the equipped choice with two flags. Decay sets equippedDecayOrb true and
    /// equippedViralOrb false, viral does the reverse, and the normal orb clears both, so after any
    /// orb method at most one flag is true.
    /// </summary>
    public void unlockdecayingOrb(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.decayOrb == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.decayOrb = true;
            GameManager.instance.equippedDecayOrb = true;
            GameManager.instance.equippedViralOrb = false;
            PlayerPrefs.SetInt("decayOrb", 1);
            decayOrb.text = "Equipped";
            PlayerPrefs.SetInt("brainz", GameManager.instance.BrainzAvailableTotal);
            // The equip flags are saved as 1 and 0 next to the owned flag, so the chosen orb
            // survives a restart.
            PlayerPrefs.SetInt("equippedDecayOrb", 1);
            PlayerPrefs.SetInt("equippedViralOrb", 0);
            // Other owned orbs drop to Owned, then SaveGearText stores all six gear labels
            // together.
            if(GameManager.instance.viralOrb == true){
                viralOrb.text = "Owned";
            }
            if(GameManager.instance.normalOrb == true){
                normalOrb.text = "Owned";
            }
            SaveGearText();
            sound.SoundPurchase();
        } else if(GameManager.instance.decayOrb == true){
            decayOrb.text = "Equipped";
            GameManager.instance.equippedDecayOrb = true;
            GameManager.instance.equippedViralOrb = false;
            PlayerPrefs.SetInt("equippedDecayOrb", 1);
            PlayerPrefs.SetInt("equippedViralOrb", 0);
            if(GameManager.instance.viralOrb == true){
                viralOrb.text = "Owned";
            }
            if(GameManager.instance.normalOrb == true){
                normalOrb.text = "Owned";
            }
            SaveGearText();
            sound.SoundButtonPress();
        }
    }
    /// <summary>
    /// Mirror of unlockdecayingOrb for the viral orb, with the two equip flags set the other way
    /// round.
    /// </summary>
    public void unlockviralOrb(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.viralOrb == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.viralOrb = true;
            GameManager.instance.equippedViralOrb = true;
            GameManager.instance.equippedDecayOrb = false;
            PlayerPrefs.SetInt("viralOrb", 1);
            viralOrb.text = "Equipped";
            PlayerPrefs.SetInt("brainz", GameManager.instance.BrainzAvailableTotal);
            PlayerPrefs.SetInt("equippedDecayOrb", 0);
            PlayerPrefs.SetInt("equippedViralOrb", 1);
            if(GameManager.instance.decayOrb == true){
                decayOrb.text = "Owned";
            }
            if(GameManager.instance.normalOrb == true){
                normalOrb.text = "Owned";
            }
            SaveGearText();
            sound.SoundPurchase();
        } else if(GameManager.instance.viralOrb == true){
            viralOrb.text = "Equipped";
            GameManager.instance.equippedViralOrb = true;
            GameManager.instance.equippedDecayOrb = false;
            PlayerPrefs.SetInt("equippedDecayOrb", 0);
            PlayerPrefs.SetInt("equippedViralOrb", 1);
            if(GameManager.instance.decayOrb == true){
                decayOrb.text = "Owned";
            }
            if(GameManager.instance.normalOrb == true){
                normalOrb.text = "Owned";
            }

            SaveGearText();
            sound.SoundButtonPress();
        }
    }
    /// <summary>
    /// The normal orb is equipped by clearing both special-orb flags rather than by setting a flag
    /// of its own. Its label defaults to 0 in LoadGearText, and with cost 0 the balance check
    /// always passes.
    /// </summary>
    public void unlockNormalOrb(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.normalOrb == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.normalOrb = true;
            GameManager.instance.equippedDecayOrb = false;
            GameManager.instance.equippedViralOrb = false;
            PlayerPrefs.SetInt("equippedDecayOrb", 0);
            PlayerPrefs.SetInt("equippedViralOrb", 0);
            PlayerPrefs.SetInt("normalOrb", 1);
            normalOrb.text = "Equipped";
            PlayerPrefs.SetInt("brainz", GameManager.instance.BrainzAvailableTotal);
            if(GameManager.instance.decayOrb == true){
                decayOrb.text = "Owned";
            }
            if(GameManager.instance.viralOrb == true){
                viralOrb.text = "Owned";
            }
            SaveGearText();
            // Both branches of this method play the button-press sound.
            sound.SoundButtonPress();
        } else if(GameManager.instance.normalOrb == true) {
            normalOrb.text = "Equipped";
            GameManager.instance.equippedDecayOrb = false;
            GameManager.instance.equippedViralOrb = false;
            PlayerPrefs.SetInt("equippedDecayOrb", 0);
            PlayerPrefs.SetInt("equippedViralOrb", 0);
            if(GameManager.instance.decayOrb == true){
                decayOrb.text = "Owned";
            }
            if(GameManager.instance.viralOrb == true){
                viralOrb.text = "Owned";
            }
            SaveGearText();
            sound.SoundButtonPress();
        }
    }




    //Head unlocks
    public void unlockhead1(int cost){
        // Buying head 1 deducts cost, sets the flag, shows heads[1] on the player, and saves
        // ownership and equippedHead as 1. It then lets checkEquipped fix every head label.
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head1 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head1 = true;
            // The sprite must be set before checkEquipped runs, because checkEquipped finds the
            // equipped head by comparing sr.sprite with heads.
            sr.sprite = heads[1];
            // checkEquipped overwrites this Owned text with Equipped straight after, since
            // sr.sprite now equals heads[1].
            head1Cost.text = "Owned";
            PlayerPrefs.SetInt("head1", 1);
            PlayerPrefs.SetInt("equippedHead", 1);
            // This method never writes the brainz key itself; the deducted balance reaches
            // PlayerPrefs only through the save at the end of checkEquipped, so that call must
            // stay in the purchase branch.
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head1 == true){
            sr.sprite = heads[1];
            PlayerPrefs.SetInt("equippedHead", 1);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }
    /// <summary>
    /// Same steps as unlockhead1 with heads[2], the head2 flag and key, and equippedHead 2.
    /// </summary>
    public void unlockhead2(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head2 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head2 = true;
            sr.sprite = heads[2];
            head2Cost.text = "Owned";
            PlayerPrefs.SetInt("head2", 1);
            PlayerPrefs.SetInt("equippedHead", 2);
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head2 == true){
            sr.sprite = heads[2];
            PlayerPrefs.SetInt("equippedHead", 2);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }
    /// <summary>
    /// Same steps with index 3 throughout.
    /// </summary>
    public void unlockhead3(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head3 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head3 = true;
            sr.sprite = heads[3];
            head3Cost.text = "Owned";
            PlayerPrefs.SetInt("head3", 1);
            PlayerPrefs.SetInt("equippedHead", 3);
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head3 == true){
            sr.sprite = heads[3];
            PlayerPrefs.SetInt("equippedHead", 3);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }
    /// <summary>
    /// Same steps with index 4 throughout.
    /// </summary>
    public void unlockhead4(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head4 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head4 = true;
            sr.sprite = heads[4];
            head4Cost.text = "Owned";
            PlayerPrefs.SetInt("head4", 1);
            PlayerPrefs.SetInt("equippedHead", 4);
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head4 == true){
            sr.sprite = heads[4];
            PlayerPrefs.SetInt("equippedHead", 4);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }
    /// <summary>
    /// Same steps with index 5 throughout.
    /// </summary>
    public void unlockhead5(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head5 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head5 = true;
            sr.sprite = heads[5];
            head5Cost.text = "Owned";
            PlayerPrefs.SetInt("head5", 1);
            PlayerPrefs.SetInt("equippedHead", 5);
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head5 == true){
            sr.sprite = heads[5];
            PlayerPrefs.SetInt("equippedHead", 5);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }
    /// <summary>
    /// Same steps with index 6 throughout.
    /// </summary>
    public void unlockhead6(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head6 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head6 = true;
            sr.sprite = heads[6];
            head6Cost.text = "Owned";
            PlayerPrefs.SetInt("head6", 1);
            PlayerPrefs.SetInt("equippedHead", 6);
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head6 == true){
            sr.sprite = heads[6];
            PlayerPrefs.SetInt("equippedHead", 6);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }
    /// <summary>
    /// Same steps with index 7 throughout.
    /// </summary>
    public void unlockhead7(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head7 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head7 = true;
            sr.sprite = heads[7];
            head7Cost.text = "Owned";
            PlayerPrefs.SetInt("head7", 1);
            PlayerPrefs.SetInt("equippedHead", 7);
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head7 == true){
            sr.sprite = heads[7];
            PlayerPrefs.SetInt("equippedHead", 7);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }
    /// <summary>
    /// Same steps with index 8 throughout.
    /// </summary>
    public void unlockhead8(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head8 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head8 = true;
            sr.sprite = heads[8];
            head8Cost.text = "Owned";
            PlayerPrefs.SetInt("head8", 1);
            PlayerPrefs.SetInt("equippedHead", 8);
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head8 == true){
            sr.sprite = heads[8];
            PlayerPrefs.SetInt("equippedHead", 8);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }
    /// <summary>
    /// Same steps with index 9 throughout.
    /// </summary>
    public void unlockhead9(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head9 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head9 = true;
            sr.sprite = heads[9];
            head9Cost.text = "Owned";
            PlayerPrefs.SetInt("head9", 1);
            PlayerPrefs.SetInt("equippedHead", 9);
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head9 == true){
            sr.sprite = heads[9];
            PlayerPrefs.SetInt("equippedHead", 9);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }
    /// <summary>
    /// Same steps with index 10 throughout.
    /// </summary>
    public void unlockhead10(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head10 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head10 = true;
            sr.sprite = heads[10];
            head10Cost.text = "Owned";
            PlayerPrefs.SetInt("head10", 1);
            PlayerPrefs.SetInt("equippedHead", 10);
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head10 == true){
            sr.sprite = heads[10];
            PlayerPrefs.SetInt("equippedHead", 10);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }
    /// <summary>
    /// Same steps with index 11 throughout.
    /// </summary>
    public void unlockhead11(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head11 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head11 = true;
            sr.sprite = heads[11];
            head11Cost.text = "Owned";
            PlayerPrefs.SetInt("head11", 1);
            PlayerPrefs.SetInt("equippedHead", 11);
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head11 == true){
            sr.sprite = heads[11];
            PlayerPrefs.SetInt("equippedHead", 11);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }
    /// <summary>
    /// Same steps with index 12 throughout.
    /// </summary>
    public void unlockhead12(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head12 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head12 = true;
            sr.sprite = heads[12];
            head12Cost.text = "Owned";
            PlayerPrefs.SetInt("head12", 1);
            PlayerPrefs.SetInt("equippedHead", 12);
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head12 == true){
            sr.sprite = heads[12];
            PlayerPrefs.SetInt("equippedHead", 12);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }
    /// <summary>
    /// Same steps with index 13 throughout.
    /// </summary>
    public void unlockhead13(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head13 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head13 = true;
            sr.sprite = heads[13];
            head13Cost.text = "Owned";
            PlayerPrefs.SetInt("head13", 1);
            PlayerPrefs.SetInt("equippedHead", 13);
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head13 == true){
            sr.sprite = heads[13];
            PlayerPrefs.SetInt("equippedHead", 13);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }
    /// <summary>
    /// Same steps with index 14 throughout.
    /// </summary>
    public void unlockhead14(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head14 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head14 = true;
            sr.sprite = heads[14];
            head14Cost.text = "Owned";
            PlayerPrefs.SetInt("head14", 1);
            PlayerPrefs.SetInt("equippedHead", 14);
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head14 == true){
            sr.sprite = heads[14];
            PlayerPrefs.SetInt("equippedHead", 14);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }
    /// <summary>
    /// Same steps with index 15 throughout.
    /// </summary>
    public void unlockhead15(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head15 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head15 = true;
            sr.sprite = heads[15];
            head15Cost.text = "Owned";
            PlayerPrefs.SetInt("head15", 1);
            PlayerPrefs.SetInt("equippedHead", 15);
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head15 == true){
            sr.sprite = heads[15];
            PlayerPrefs.SetInt("equippedHead", 15);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }
    /// <summary>
    /// Same steps with index 16 throughout.
    /// </summary>
    public void unlockhead16(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head16 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head16 = true;
            sr.sprite = heads[16];
            head16Cost.text = "Owned";
            PlayerPrefs.SetInt("head16", 1);
            PlayerPrefs.SetInt("equippedHead", 16);
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head16 == true){
            sr.sprite = heads[16];
            PlayerPrefs.SetInt("equippedHead", 16);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }
    /// <summary>
    /// Same steps with index 17 throughout.
    /// </summary>
    public void unlockhead17(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head17 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head17 = true;
            sr.sprite = heads[17];
            head17Cost.text = "Owned";
            PlayerPrefs.SetInt("head17", 1);
            PlayerPrefs.SetInt("equippedHead", 17);
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head17 == true){
            sr.sprite = heads[17];
            PlayerPrefs.SetInt("equippedHead", 17);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }
    /// <summary>
    /// Same steps with index 18 throughout.
    /// </summary>
    public void unlockhead18(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head18 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head18 = true;
            sr.sprite = heads[18];
            head18Cost.text = "Owned";
            PlayerPrefs.SetInt("head18", 1);
            PlayerPrefs.SetInt("equippedHead", 18);
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head18 == true){
            sr.sprite = heads[18];
            PlayerPrefs.SetInt("equippedHead", 18);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }
    /// <summary>
    /// Same steps with index 19 throughout.
    /// </summary>
    public void unlockhead19(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head19 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head19 = true;
            sr.sprite = heads[19];
            head19Cost.text = "Owned";
            PlayerPrefs.SetInt("head19", 1);
            PlayerPrefs.SetInt("equippedHead", 19);
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head19 == true){
            sr.sprite = heads[19];
            PlayerPrefs.SetInt("equippedHead", 19);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }
    /// <summary>
    /// Same steps with index 20, the highest index used, which is why heads needs at least 21
    /// entries.
    /// </summary>
    public void unlockhead20(int cost){
        if(GameManager.instance.BrainzAvailableTotal >= cost && GameManager.instance.head20 == false){
            GameManager.instance.BrainzAvailableTotal = GameManager.instance.BrainzAvailableTotal - cost;
            GameManager.instance.head20 = true;
            sr.sprite = heads[20];
            head20Cost.text = "Owned";
            PlayerPrefs.SetInt("head20", 1);
            PlayerPrefs.SetInt("equippedHead", 20);
            checkEquipped();
            sound.SoundPurchase();
        } else if(GameManager.instance.head20 == true){
            sr.sprite = heads[20];
            PlayerPrefs.SetInt("equippedHead", 20);
            checkEquipped();
            sound.SoundSwitchHeads();
        }
    }






    //sets quantities of each powerup text inside store
    public void powerupQuantitiesUpdate(){

        // Store labels show counts with an x prefix; a startBehemoth count of 3 reads x 3. Values
        // come from GameManager, not PlayerPrefs, so they show the in-memory counters.
        startBehemoth.text = "x " + GameManager.instance.startBehemoth;
        startWraith.text = "x " + GameManager.instance.startWraith;
        triggerBehemoth.text = "x " + GameManager.instance.triggerBehemoth;
        triggerWraith.text = "x " + GameManager.instance.triggerWraith;
        wellfed.text = "x " + GameManager.instance.wellFedAvailable;

    }

    //Sets quantities of each powerup text inside Start menu during gameplay
    public void startQuantitiesUpdate(){
        // The start-menu labels cover only startBehemoth, startWraith and well fed, with an Owned:
        // prefix; a startWraith count of 2 reads Owned: 2.
        behemothQuantity.text = "Owned: " + GameManager.instance.startBehemoth;
        wraithQuantity.text = "Owned: " + GameManager.instance.startWraith;
        wellfedQuantity.text = "Owned: " + GameManager.instance.wellFedAvailable;
    }


    //Check unlocked Gear and set word
    public void CheckText(){
        // Sets labels from the owned flags only. Pet reaper and scythe read Equipped, and owned
        // jump gear and special orbs read Owned; anything unowned keeps its current text, and the
        // normal orb label is not touched. Run after LoadGearText, it turns a restored Equipped
        // jump gear or orb label into Owned.
        if(GameManager.instance.petReaper == true){
            petReaper.text = "Equipped";
        }
        if(GameManager.instance.doubleJump == true){
            doubleJump.text = "Owned";
        }
        if(GameManager.instance.highJump == true){
            highJump.text = "Owned";
        }
        if(GameManager.instance.flightWings == true){
            flightWings.text = "Owned";
        }
        if(GameManager.instance.scythe == true){
            scythe.text = "Equipped";
        }
        if(GameManager.instance.decayOrb == true){
            decayOrb.text = "Owned";
        }
        if(GameManager.instance.viralOrb == true){
            viralOrb.text = "Owned";
        }
    }



    //Check purchased head
    public void checkEquipped(){
            // First pass: every owned head reads Owned, which also clears the Equipped text left
            // on a previously selected head. It must come before the Equipped pass below, or the
            // new Equipped label would be overwritten.
            if(GameManager.instance.head1 == true){
                head1Cost.text = "Owned";
            }
            if(GameManager.instance.head2 == true){
                head2Cost.text = "Owned";
            }
            if(GameManager.instance.head3 == true){
                head3Cost.text = "Owned";
            }
            if(GameManager.instance.head4 == true){
                head4Cost.text = "Owned";
            }
            if(GameManager.instance.head5 == true){
                head5Cost.text = "Owned";
            }
            if(GameManager.instance.head6 == true){
                head6Cost.text = "Owned";
            }
            if(GameManager.instance.head7 == true){
                head7Cost.text = "Owned";
            }
            if(GameManager.instance.head8 == true){
                head8Cost.text = "Owned";
            }
            if(GameManager.instance.head9 == true){
                head9Cost.text = "Owned";
            }
            if(GameManager.instance.head10 == true){
                head10Cost.text = "Owned";
            }
            if(GameManager.instance.head11 == true){
                head11Cost.text = "Owned";
            }
            if(GameManager.instance.head12 == true){
                head12Cost.text = "Owned";
            }
            if(GameManager.instance.head13 == true){
                head13Cost.text = "Owned";
            }
            if(GameManager.instance.head14 == true){
                head14Cost.text = "Owned";
            }
            if(GameManager.instance.head15 == true){
                head15Cost.text = "Owned";
            }
            if(GameManager.instance.head16 == true){
                head16Cost.text = "Owned";
            }
            if(GameManager.instance.head17 == true){
                head17Cost.text = "Owned";
            }
            if(GameManager.instance.head18 == true){
                head18Cost.text = "Owned";
            }
            if(GameManager.instance.head19 == true){
                head19Cost.text = "Owned";
            }
            if(GameManager.instance.head20 == true){
                head20Cost.text = "Owned";
            }

            // Second pass: the first index from 1 to 20 whose sprite equals sr.sprite gets
            // Equipped. The chain stops at the first match, so a sprite repeated in heads marks
            // only the lowest index, and reaching an index past the array's end throws
            // IndexOutOfRangeException.
            if(sr.sprite == heads[1]){
                head1Cost.text = "Equipped";
            } else if(sr.sprite == heads[2]){
                head2Cost.text = "Equipped";
            } else if(sr.sprite == heads[3]){
                head3Cost.text = "Equipped";
            } else if(sr.sprite == heads[4]){
                head4Cost.text = "Equipped";
            } else if(sr.sprite == heads[5]){
                head5Cost.text = "Equipped";
            } else if(sr.sprite == heads[6]){
                head6Cost.text = "Equipped";
            } else if(sr.sprite == heads[7]){
                head7Cost.text = "Equipped";
            } else if(sr.sprite == heads[8]){
                head8Cost.text = "Equipped";
            } else if(sr.sprite == heads[9]){
                head9Cost.text = "Equipped";
            } else if(sr.sprite == heads[10]){
                head10Cost.text = "Equipped";
            } else if(sr.sprite == heads[11]){
                head11Cost.text = "Equipped";
            } else if(sr.sprite == heads[12]){
                head12Cost.text = "Equipped";
            } else if(sr.sprite == heads[13]){
                head13Cost.text = "Equipped";
            } else if(sr.sprite == heads[14]){
                head14Cost.text = "Equipped";
            } else if(sr.sprite == heads[15]){
                head15Cost.text = "Equipped";
            } else if(sr.sprite == heads[16]){
                head16Cost.text = "Equipped";
            } else if(sr.sprite == heads[17]){
                head17Cost.text = "Equipped";
            } else if(sr.sprite == heads[18]){
                head18Cost.text = "Equipped";
            } else if(sr.sprite == heads[19]){
                head19Cost.text = "Equipped";
            } else if(sr.sprite == heads[20]){
                head20Cost.text = "Equipped";
            } else {
            // With no match in 1 to 20, for example when sr.sprite is heads[0] or a sprite outside
            // the array, head 1 is labelled Equipped even if it is not owned.
            head1Cost.text = "Equipped";
        }

        // Saves the balance; the head unlock methods rely on this write to persist their
        // deduction.
        PlayerPrefs.SetInt("brainz", GameManager.instance.BrainzAvailableTotal);
    }


    //Save Gear texts
    public void SaveGearText(){
        // These keys must match the ones LoadGearText reads. Only the three jump gear and three
        // orb labels are saved; the pet reaper and scythe labels are not.
        PlayerPrefs.SetString("highjumptext", highJump.text);
        PlayerPrefs.SetString("doublejumptext", doubleJump.text);
        PlayerPrefs.SetString("flighttext", flightWings.text);
        PlayerPrefs.SetString("viralorbtext", viralOrb.text);
        PlayerPrefs.SetString("decayorbtext", decayOrb.text);
        PlayerPrefs.SetString("normalorbtext", normalOrb.text);
    }



    //Load Gear Texts
    public void LoadGearText(){

        // PlayerPrefs.GetString returns an empty string for a key that was never saved, and the
        // checks below replace it with each label's default text.
        highJump.text = PlayerPrefs.GetString("highjumptext");
        doubleJump.text = PlayerPrefs.GetString("doublejumptext");
        flightWings.text = PlayerPrefs.GetString("flighttext");
        viralOrb.text = PlayerPrefs.GetString("viralorbtext");
        decayOrb.text = PlayerPrefs.GetString("decayorbtext");
        normalOrb.text = PlayerPrefs.GetString("normalorbtext");

        // A default applies only to an empty stored string, so saved text such as Equipped or
        // Owned is kept as it is. These defaults are fixed strings, separate from the cost values
        // passed to the unlock methods.
        if(highJump.text == string.Empty){
            highJump.text = "250";
        }
        if(doubleJump.text == string.Empty){
            doubleJump.text = "500";
        }
        if(flightWings.text == string.Empty){
            flightWings.text = "5000";
        }
        if(viralOrb.text == string.Empty){
            viralOrb.text = "1000";
        }
        if(decayOrb.text == string.Empty){
            decayOrb.text = "1000";
        }
        if(normalOrb.text == string.Empty){
            // The normal orb's default label is 0, unlike the other five labels.
            normalOrb.text = "0";
        }
    }



}
