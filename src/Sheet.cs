/*
 * A betting area on the table. Holding the mouse on it places repeated bets, each creating a chip
 * that flies to a random spot on the sheet and is counted in chips and in the controller's totals.
 * Win, Lose and Collect settle the sheet. Win adds a cloned chip from the AI point for every bet,
 * Lose sends the bets to the AI point, and Collect sends bets and winnings to the player and
 * credits their value. Both Lose and Collect empty the lists.
 */
using System.Collections.Generic;
using UnityEngine;

public class Sheet : MonoBehaviour {

    /// <summary>
    /// Index passed to the controller's PlaceBet and dcp for this area.
    /// </summary>
    public int sheet;
    /// <summary>
    /// Chips bet here. wonChips holds the clones added by Win until Collect merges them.
    /// </summary>
    public List<GameObject> chips;
    public List<GameObject> wonChips;
    public Sprite secondSprite;

    PlayController gameController;

    Vector2 AiPosition;
    Vector2 PlayerPosition;

    // Mouse touch related vars.
    bool mousePressing;
    /// <summary>
    /// The delay before the second bet of a hold, and the interval between later ones.
    /// </summary>
    float firstFireRate = 0.5f;
    float rapidFireRate = 0.01f;
    float nextFire;
    float fireRate;

    // Sounds.
    AudioSource sndWin;
    ParticleSystem particle;
	
	// Use this for initialization
	void Start () {
        this.gameController = GameObject.Find("GameController").GetComponent<PlayController>();

        this.AiPosition = GameObject.Find("AiDecoy").transform.position;
        this.PlayerPosition = GameObject.Find("PlayerDecoy").transform.position;

        this.sndWin = GameObject.Find("SoundWin").GetComponent<AudioSource>();
        this.particle =  GameObject.Find("ParticleWin").GetComponent<ParticleSystem>();

        // Any dice type other than "klaklouk" switches this sheet to the second sprite.
        if (GameObject.Find("Settings").GetComponent<Settings>().diceType != "klaklouk")
        {
            this.GetComponent<SpriteRenderer>().sprite = secondSprite;
        }
    }

    // Update is called once per frame
    void Update () {
        if (this.mousePressing)
        {
            // Trace of a hold: nextFire is old, so the first bet happens on the frame after the
            // press; the next comes 0.5 s later, and after that one every 0.01 s, limited by frame
            // rate.
            if (Time.time > nextFire)
            {
                nextFire = Time.time + fireRate;
                fireRate = rapidFireRate;
                PlaceBet();
            }
        }
    }

    private void PlaceBet()
    {
        // A bet needs room under maxTotalChips, money for one chip and CheckBettable to pass; if
        // any check fails, this repeat is skipped.
        if(this.gameController.totalChips<this.gameController.maxTotalChips && this.gameController.getMyMoney() >= this.gameController.chipValue && this.gameController.CheckBettable())
        {
            this.gameController.PlaceBet(this.sheet);
            
            GameObject chip = Instantiate(this.gameController.GetCurrentChipType());

            // The integer form of Random.Range excludes the upper bound, so the angle is a whole
            // degree from 0 to 358.
            chip.transform.rotation = Quaternion.AngleAxis(Random.Range(0,359), Vector3.back);

            chip.GetComponent<Chip>().RunTo(GetRandomPosition());
            chip.GetComponent<AudioSource>().Play();

            this.chips.Add(chip);
            this.gameController.totalChips++;

            this.gameController.dcp(this.sheet);
        }

        // This runs after every attempt, so once money is below the chip value the reward button's
        // particle is moved and played on each repeat while the mouse is held.
        if (this.gameController.getMyMoney() < this.gameController.chipValue)
        {
            GameObject.Find("ParticleRewardButton").transform.position = GameObject.Find("btnAdvertising").transform.position;
            GameObject.Find("ParticleRewardButton").GetComponent<ParticleSystem>().Play();
        }
    }

    private void OnMouseDown()
    {
        this.mousePressing = true;
        this.fireRate = this.firstFireRate;
    }

    private void OnMouseUp()
    {
        this.mousePressing = false;
        // Setting nextFire on release lets the next press bet on its first frame.
        nextFire = Time.time;
    }
    
    public Vector2 GetRandomPosition()
    {
        Vector2 pos=this.transform.position;
        // Picks a point in a square of ±1.5 units around the sheet; a center of (2, -1) gives x in
        // [0.5, 3.5] and y in [-2.5, 0.5].
        return new Vector2(Random.Range(pos.x - 1.500f, this.transform.position.x + 1.500f), Random.Range(this.transform.position.y - 1.500f, this.transform.position.y + 1.500f));
    }

    public void Collect()
    {
        // Won clones are merged first so that bets and winnings fly to the player and are credited
        // in one pass.
        this.chips.AddRange(this.wonChips);

        foreach (GameObject chip in this.chips)
        {
            chip.GetComponent<Chip>().RunTo(this.PlayerPosition, true);
            chip.GetComponent<AudioSource>().Play();

            this.gameController.addMyMoney(chip.GetComponent<Chip>().value);
        }

        // Plays the win sound and particle once per call when anything was collected, and skips
        // them while the sound is still playing.
        if (chips.Count > 0 && !this.sndWin.isPlaying)
        {
            this.sndWin.Play();
            this.particle.Play();
        }
        this.Clear();
    }

    public void Win()
    {
        foreach (GameObject chipOrigin in this.chips)
        {
            // Each clone copies its bet chip's value, starts at the AI point and lands on the
            // sheet. Win leaves chips in place for Collect.
            GameObject chip = GameObject.Instantiate(chipOrigin);
            chip.transform.position = this.AiPosition;

            chip.GetComponent<Chip>().RunTo(GetRandomPosition());
            chip.GetComponent<AudioSource>().Play();

            this.wonChips.Add(chip);
        }

        if (chips.Count>0)
        {
            // The particle is found by name, for example "particle-" plus a sheet named "sheet1"
            // gives "particle-sheet1".
            GameObject.Find("particle-" + this.gameObject.name).GetComponent<ParticleSystem>().Play();
            GameObject.Find("SoundSheetWin").GetComponent<AudioSource>().Play();
        }
    }

    public void Lose()
    {
        foreach (GameObject chip in this.chips)
        {
            // Lost chips destroy themselves when they reach the AI point.
            chip.GetComponent<Chip>().RunTo(this.AiPosition,true);
            chip.GetComponent<AudioSource>().Play();
        }
        this.Clear();
    }

    public void Clear()
    {
        // Only references are dropped here; chips sent off with destroy set remove themselves on
        // arrival.
        this.chips.Clear();
        this.wonChips.Clear();
    }
}
