/*
 * A bonus marker. Regenerate hides it, then with a one-in-five chance turns the reward on, picks
 * one of six sheets and moves next to it; otherwise it turns the reward off and stores 100 as
 * bonusSheet. While a reward is active, Update pulses its alpha between about 0.4 and 0.7.
 */
using UnityEngine;

public class bonus : MonoBehaviour
{
    /// <summary>
    /// Off-screen point (-7, 6) used whenever the bonus is reset.
    /// </summary>
    private static Vector2 hiddenPosition = new Vector2(-7, 6);

    protected bool reward { get; set; }

    public int bonusSheet { get; set; } = 100;

    SpriteRenderer renderer;
    float alphaindex = 0.01f;
    float alpha = 0.7f;

    // Use this for initialization
    void Start()
    {
        renderer = GetComponent<SpriteRenderer>();
        renderer.color = new Color(1, 1, 1, alpha);
    }

    // Update is called once per frame
    void Update()
    {
        if (reward)
        {
            renderer.color = new Color(1, 1, 1, alpha);
            alpha -= alphaindex;
            // Direction flips when alpha leaves the 0.4–0.7 band. Starting at 0.7, it falls by
            // 0.01 per frame to just under 0.4, then rises back past 0.7.
            if (alpha > 0.7f || alpha < 0.4f)
            {
                alphaindex *= -1;
            }
        }
    }

    public void Regenerate(GameObject[] sheets)
    {
        // Hiding first means a round without reward leaves the marker off-screen, since
        // UpdateReward moves it only when rewarded.
        this.Reset();

        this.RewardChance();

        this.RandomSheet();

        this.UpdateReward(sheets);
    }

    void RewardChance()
    {
        // The integer Random.Range gives 0 to 4, so exactly one value in five grants the reward.
        if (Random.Range(0, 5) == 3)
        {
            this.reward = true;
            GameObject.Find("ParticleBonus").GetComponent<ParticleSystem>().Play();
        }
        else
        {
            this.reward = false;
            GameObject.Find("ParticleBonus").GetComponent<ParticleSystem>().Stop();
        }
    }


    public void RandomSheet()
    {
        if (this.reward)
        {
            this.bonusSheet = Random.Range(0, 6);
        }
        else
        {
            this.bonusSheet = 100;
        }
    }

    public void UpdateReward(GameObject[] sheets)
    {
        if (this.reward)
        {
            // Indexes sheets by bonusSheet (0 to 5), so the array needs at least six entries. The
            // marker sits one unit right of and one unit below the chosen sheet.
            this.transform.position = new Vector2(sheets[this.bonusSheet].transform.position.x + 1, sheets[this.bonusSheet].transform.position.y - 1);
        }
    }

    public void Reset()
    {
        this.transform.position = bonus.hiddenPosition;
    }
}
