/*
 * Starts each console sample under mono from the repository root with the given standard input,
 * and checks that its output holds the expected fragments in order; Root is also how the web tests
 * find files in the repository.
 */
using System.Diagnostics;
using Xunit;

public class ConsoleTests
{
    public static string Root
    {
        get
        {
            // Walks up from the test binary's folder, one parent at a time, until it reaches the
            // folder that holds EnterpriseApplications.slnx.
            var dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "EnterpriseApplications.slnx"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }

    public static string Run(string file, string args, string input = "")
    {
        var info = new ProcessStartInfo(file, args)
        {
            WorkingDirectory = Root, RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false
        };
        using var process = Process.Start(info);
        // Input is written and then closed so that a program reading until end of input can
        // finish; output is read to its end before WaitForExit so that a full pipe cannot stall
        // the child process.
        process.StandardInput.Write(input);
        process.StandardInput.Close();
        var output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return output;
    }

    // Each fragment (split on '|') must appear in order; lines > 0 also counts the printed lines.
    [Theory]
    [InlineData("002_Sequence/bin/Sequence.exe", "2\n", "圆的面积为：12.56", 0)]
    [InlineData("003_Derived/bin/Derived.exe", "", "Funciton A\nFunction B\n", 0)]
    [InlineData("004_Trycatch/bin/Trycatch.exe", "", "出现异常原因:Attempted to divide by zero.", 0)]
    [InlineData("005_Tryfinallys/bin/Tryfinallys.exe", "", "执行try子句!\n执行finally子句!\n执行leave标签!\n", 0)]
    [InlineData("006_Whiles/bin/Whiles.exe", "", "从1到100的和是5050\n", 0)]
    [InlineData("007_Breaks/bin/Breaks.exe", "", "从1到100的和是5050\n", 0)]
    [InlineData("008_Switchs/bin/Switchs.exe", "", "变量x的值为1！\n", 0)]
    [InlineData("010_statics/bin/statics.exe", "", "100\n101\n", 0)]
    [InlineData("011_Boxings/bin/Boxings.exe", "", "j: 123\n", 0)]
    [InlineData("012_Trycatchfinallys/bin/Trycatchfinallys.exe", "", "Exception:Value cannot be null.\n执行finally子句\n", 0)]
    [InlineData("013_IfElseIf/bin/IfElseIf.exe", "Q\n", ":大写字母\n", 0)]
    [InlineData("013_IfElseIf/bin/IfElseIf.exe", "q\n", ":小写字母\n", 0)]
    [InlineData("013_IfElseIf/bin/IfElseIf.exe", "7\n", ":数字\n", 0)]
    [InlineData("013_IfElseIf/bin/IfElseIf.exe", "#\n", ":其他字符\n", 0)]
    [InlineData("014_Multiplication/bin/Multiplication.exe", "", "九九乘法表\n\n1*1=1 \n1*2=2 2*2=4 \n|\n1*9=9 2*9=18 3*9=27 4*9=36 5*9=45 6*9=54 7*9=63 8*9=72 9*9=81 \n", 10)]
    [InlineData("015_Structs/bin/Structs.exe", "", "该教师姓名=小明,年龄=28,电话=13000000000,通讯地址=清华大学\n", 0)]
    [InlineData("016_Continues/bin/Continues.exe", "", "从100到200的能被5整除的数是100\n|数是105\n|数是195\n从100到200的能被5整除的数是200\n", 21)]
    [InlineData("017_staticmethod/bin/staticmethod.exe", "", "0\n1\n", 0)]
    public void ConsoleProgramPrintsItsResult(string exe, string input, string expected, int lines)
    {
        var output = Run("mono", exe, input);
        var at = 0;
        foreach (var fragment in expected.Split('|'))
        {
            // Each search starts where the previous fragment was found, so the fragments must
            // appear in the given order; a missing one gives -1 and fails the assertion.
            at = output.IndexOf(fragment, at, StringComparison.Ordinal);
            Assert.True(at >= 0, $"'{fragment}' not in order in:\n{output}");
        }
        // Empty lines are dropped before counting: for 014, the title, the blank line and the nine
        // table rows give 10.
        if (lines > 0) Assert.Equal(lines, output.Split('\n', StringSplitOptions.RemoveEmptyEntries).Length);
    }
}
