/*
 * Drives the example program end to end: each test feeds key lines through a redirected console,
 * runs the assembly entry point and checks the active objects printed for one frame. Play returns
 * one output line per input line, so index n is the frame at n seconds. Each Play replaces log,
 * which then holds only that run's error output.
 */
using Xunit;

// One class: every test runs the example's start on the shared console.
public class QuizTests
{
    const string Wait = "\n\n\n\n\n\n"; // frames 0 s to 5 s, no keys: question 1 shows at 5 s

    static StringWriter log = new();

    static string[] Play(string input, params string[] args)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        // Debug.Log writes to standard error, so this captures the run's logged lines.
        Console.SetError(log = new StringWriter());
        // Wrapping the string array in an object array passes it whole as the single args
        // parameter instead of spreading it.
        typeof(test).Assembly.EntryPoint.Invoke(null, new object[] { args });
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void PlayerInZoneSeesHintThenQuestion1()
    {
        Assert.Equal(new[] { "0s: tip all", "1s: tip all", "2s: tip all", "3s: A0 all", "4s: A0 all",
            "5s: Question1 Ans1 A0 all" }, Play(Wait));
        Assert.All(Play(Wait + "1\n4\n6\n", "Enemy"), line => Assert.EndsWith("s: all", line));
    }

    [Fact]
    public void Question1RightShowsQuestion2WrongShowsFail()
    {
        Assert.Equal("6s: Question1 Question2 Ans1 Ans2 A0 all", Play(Wait + "1\n")[6]);
        // Reads the log of the Play just above, so it must stay before the next Play.
        Assert.Single(log.ToString().Split('\n'), "Вопрос1"); // read once, by no piled-up Invoke
        Assert.Equal("6s: Question1 Ans1 A0 fail all", Play(Wait + "2\n")[6]);
    }

    [Fact]
    public void Question2CountsOnlyAfterQuestion1WasRight()
    {
        Assert.Equal("7s: Question1 Question2 Question3 Ans1 Ans2 Ans3 A0 all", Play(Wait + "1\n4\n")[7]);
        Assert.Equal("7s: Question1 Question2 Ans1 Ans2 A0 fail all", Play(Wait + "1\n3\n")[7]);
        Assert.Equal("6s: Question1 Ans1 A0 all", Play(Wait + "34\n")[6]);
    }

    [Fact]
    public void Question3CountsOnlyAfterQuestion2WasRight()
    {
        Assert.Equal("8s: Question1 Question2 Question3 Ans1 Ans2 Ans3 A0 end", Play(Wait + "1\n4\n6\n")[8]);
        Assert.Equal("8s: Question1 Question2 Question3 Ans1 Ans2 Ans3 A0 fail all", Play(Wait + "1\n4\n5\n")[8]);
        Assert.Equal("7s: Question1 Question2 Ans1 Ans2 A0 all", Play(Wait + "1\n56\n")[7]);
    }
}
