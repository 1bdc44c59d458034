// Example host: does the Unity scene's and player's part, and no more.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the Unity scene and player for one SalaryCalculate. It wires up named input fields and
/// labels, then treats each console line as a frame that sets the pressed key and calls Update. A
/// "calc" line runs Calc and prints every label, and a "name value" line fills that input field.
/// The loop stops at the end of input or once Application.quitting is set.
/// </summary>
public static class Program
{
    public static void Main()
    {
        string[] items = { "yanglao", "yiliao", "shiye", "gongshang", "shengyu", "gongjijin" };
        var inputs = new Dictionary<string, InputField>();
        // Labels are not registered, so only input fields can be set from the console.
        Func<string, InputField> field = name => inputs[name] = new GameObject(name).AddComponent<InputField>();
        Func<string, Text> label = name => new GameObject(name).AddComponent<Text>();

        SalaryCalculate calc = new GameObject("SalaryCalculate").AddComponent<SalaryCalculate>();
        calc.shuiqiangongzi = field("shuiqiangongzi");
        calc.shuihougongzi = label("shuihougongzi");
        calc.geshui = label("geshui");
        calc.pTotal = label("pTotal");
        calc.cTotal = label("cTotal");
        calc.pPercent = Array.ConvertAll(items, item => field("P" + item));
        calc.cPercent = Array.ConvertAll(items, item => field("C" + item));
        calc.pValue = Array.ConvertAll(items, item => label("p" + item));
        calc.cValue = Array.ConvertAll(items, item => label("c" + item));

        string line;
        while (!Application.quitting && (line = Console.ReadLine()) != null)
        {
            Input.pressed = line == "esc" ? KeyCode.Escape : KeyCode.None;
            calc.Update();
            string[] words = line.Split(' ');
            if (line == "calc")
            {
                calc.Calc();
                // The print order is fixed: the four totals, then the personal values, then the
                // company values. The tests index into this order by line.
                Text[] totals = { calc.shuihougongzi, calc.geshui, calc.pTotal, calc.cTotal };
                foreach (Text text in totals.Concat(calc.pValue).Concat(calc.cValue))
                    Console.WriteLine(text.gameObject.name + " " + text.text);
            }
            else if (words.Length == 2 && inputs.TryGetValue(words[0], out InputField input))
                input.text = words[1];
        }
    }
}
