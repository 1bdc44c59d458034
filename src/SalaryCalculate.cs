/*
 * Reads a positive whole-number amount and per-row percentage fields from Unity UI, computes each
 * row's share for two columns, applies a banded formula to a reduced base, and writes every result
 * back to Text fields. Calc does the work and is public; Update only quits on Escape.
 */
using UnityEngine;
using UnityEngine.UI;

public class SalaryCalculate : MonoBehaviour
{

    public InputField shuiqiangongzi;
    public Text shuihougongzi;
    public InputField[] pPercent;
    public InputField[] cPercent;
    public Text[] pValue;
    public Text[] cValue;
    public Text geshui;
    public Text pTotal;
    public Text cTotal;
    void Awake()
    {
        
    }

    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    public void Calc()
    {
        int shuiqian;
        // A failed parse leaves shuiqian at 0, so non-numeric or non-positive input returns early
        // and changes no output.
        int.TryParse(shuiqiangongzi.text, out shuiqian);
        if (shuiqian <= 0)
            return;
        float p = 0;
        float c = 0;
        float i = 0;
        float temp = 0;
        float percent = 0;

        // cPercent, pValue and cValue are indexed by pPercent's length, so each needs at least as
        // many entries.
        for (int j = 0; j < pPercent.Length; j++)
        {
            float.TryParse(pPercent[j].text, out percent);
            temp = shuiqian * percent / 100f;
            p = p + temp;
            // Only i reduces the base below, and it skips rows whose GameObject has either of
            // these two names.
            if (pPercent[j].gameObject.name != "Pgongshang" && pPercent[j].gameObject.name != "Pshengyu")
                i = i + temp;
            pValue[j].text = temp.ToString();

            float.TryParse(cPercent[j].text, out percent);
            temp = shuiqian * percent / 100f;
            c = c + temp;
            cValue[j].text = temp.ToString();
        }
        float shenghouyu = shuiqian - i - 3500;
        if (shenghouyu > 0)
        {
            float[] shuilv = GetTaxPercent(shenghouyu);
            // Example: shenghouyu 5000 falls in the 9000 band, giving 5000 * 0.2 - 555 = 445,
            // which is added to p.
            float d = shenghouyu * shuilv[0] - shuilv[1];
            geshui.text = d.ToString();
            p = p + d;
        }
        else
        {
            geshui.text = "0";
        }
        

        pTotal.text = p.ToString();
        cTotal.text = c.ToString();

        shuihougongzi.text = (shuiqian - p).ToString();
    }

    float[] GetTaxPercent(float salary)
    {
        // Bands are tested in ascending order, so a boundary value such as 1500 takes the lower
        // band.
        if (salary <= 1500)
            return new float[] { 0.03f, 0f };
        else if (salary <= 4500)
            return new float[] { 0.1f, 105f };
        else if (salary <= 9000)
            return new float[] { 0.2f, 555f };
        else if (salary <= 35000)
            return new float[] { 0.25f, 1005f };
        else if (salary <= 55000)
            return new float[] { 0.3f, 2755f };
        else if (salary <= 80000)
            return new float[] { 0.35f, 5505f };
        else
            return new float[] { 0.45f, 13505f };
    }
}
