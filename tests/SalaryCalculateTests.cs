/*
 * Runs the example host on scripted console input and checks its printed output against fixed
 * salary figures.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SalaryCalculateTests
{
    static string Run(string input)
    {
        // The static quit flag outlives a run, and EscapeQuits sets it, so it is reset before each
        // run.
        Application.quitting = false;
        Console.SetIn(new StringReader(input));
        var output = new StringWriter();
        Console.SetOut(output);
        Program.Main();
        return output.ToString();
    }

    [Fact]
    public void CalcBreaksDownSalary()
    {
        // pTotal 2345 is 800 + 1200 plus tax 345, and take-home is 10000 − 2345.
        Assert.Equal("shuihougongzi 7655\ngeshui 345\npTotal 2345\ncTotal 2100\npyanglao 800\npyiliao 0\npshiye 0\n"
            + "pgongshang 0\npshengyu 0\npgongjijin 1200\ncyanglao 2000\ncyiliao 0\ncshiye 0\ncgongshang 100\n"
            + "cshengyu 0\ncgongjijin 0\n",
            Run("shuiqiangongzi 10000\nPyanglao 8\nPgongjijin 12\nCyanglao 20\nCgongshang 1\ncalc\n"));
    }

    [Fact]
    public void EscapeQuits()
    {
        // The 17 pieces are the 16 lines from the first calc plus the empty piece after the last
        // newline, so the second calc never prints.
        Assert.Equal(17, Run("x\ncalc\nesc\ncalc\n").Split('\n').Length);
    }

    [Theory]
    [InlineData("Pgongshang")]
    [InlineData("Pshengyu")]
    public void InsuranceNotDeductedBeforeTax(string item)
    {
        string[] lines = Run("shuiqiangongzi 10000\n" + item + " 1\ncalc\n").Split('\n');
        Assert.Equal("geshui 745", lines[1]);
        Assert.Equal("pTotal 845", lines[2]);
    }

    [Fact]
    public void BadSalaryLeavesOutputs()
    {
        string[] lines = Run("shuiqiangongzi 5000\ncalc\nPyanglao 8\nshuiqiangongzi x\ncalc\n").Split('\n');
        // The unparsable salary must leave all 16 outputs as the first calc left them, even though
        // the rate changed.
        Assert.Equal(lines[..16], lines[16..32]);
    }

    [Theory]
    [InlineData(3500, 0)]
    [InlineData(4500, 30)]
    [InlineData(6500, 195)]
    [InlineData(9500, 645)]
    [InlineData(23500, 3995)]
    [InlineData(43500, 9245)]
    [InlineData(63500, 15495)]
    [InlineData(103500, 31495)]
    public void TaxBrackets(int salary, int tax)
    {
        Assert.Equal("geshui " + tax, Run("shuiqiangongzi " + salary + "\ncalc\n").Split('\n')[1]);
    }
}
