/*
 * Runs FormatResultText on sample text and reads the rtbResult box to check each step. The
 * constructor turns formatting on and puts every pass at slot -1, so each test gives slots only to
 * the passes it needs. Lines builds the expected text, in which every formatted line ends with a
 * newline. Condition joins the five parts of one rule condition.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// FormatResultText: the dedupe, the line limit, the regex filter, the eight formatting passes and
/// their conditions, as the editor applies them to a result.
/// </summary>
public class FormatTests : IDisposable
{
    private static readonly string NL = Environment.NewLine;
    private readonly BrowserForm form = Ui.Open();
    private readonly XpathExtractorControl model;

    public FormatTests()
    {
        model = Editor.Of(form);
        // Every pass is switched off (slot -1) until a test gives it a slot.
        model.SetFormattingEnabled(true);
        model.SetRemoveOptions(-1, "", 0);
        model.SetBetweenOptions(-1, "", "", false);
        model.SetReplaceOptions(-1, "", "");
        model.SetReplaceBetweenOptions(-1, "", "", "", false);
        model.SetAppendStart(-1, "");
        model.SetAppendEnd(-1, "");
        model.SetAppendAfter(-1, "", "");
        model.SetAppendCount(-1, "", "");
    }

    public void Dispose()
    {
        form.Dispose();
    }

    private string Format(string text)
    {
        // An error box is answered, so that a fault fails the test instead of holding it.
        using (Ui.Answer(DialogResult.OK))
            model.FormatResultText(text);
        // The result is read from the box that FormatResultText fills.
        return Ui.Get<RichTextBox>(model, "rtbResult").Text;
    }

    private static string Lines(params string[] lines)
    {
        // Every line, the last one included, gets NL, which matches the output when formatting is
        // on.
        return string.Concat(lines.Select(line => line + NL));
    }

    private static string Condition(string pattern, int negation, int pass, int kind, int ignoreCase)
    {
        // The parts, in order: pattern, negation, pass, kind and ignore-case flag.
        return string.Join(Strings.ᝎᙎ, pattern, negation, pass, kind, ignoreCase);
    }

    [Fact]
    public void DistinctLinesAndTheLimitComeBeforeTheRegexFilter()
    {
        // With formatting off, lines are joined by NL with no break after the last one.
        model.SetFormattingEnabled(false);
        model.SetDistinctChecked(true);
        model.SetLimitText("2");
        // Duplicates and the empty line are dropped first, then the limit of 2 keeps a and b, so c
        // is cut.
        Assert.Equal("a" + NL + "b", Format("a\na\n\nb\nc"));
        // A limit of 0 means no limit.
        model.SetLimitText("0");
        model.SetRegexText(@"\d+" + NL + "x");
        // Each regex line is its own pattern. The matches of the first pattern, 1 and 22, come
        // before x and are joined by spaces.
        Assert.Equal("1 22 x", Format("a1 x 22"));
        // Text with no match comes through unchanged.
        Assert.Equal("nothing", Format("nothing"));
        model.SetRegexText("(");
        // The invalid pattern ( leaves the text as it was instead of failing.
        Assert.Equal("a1", Format("a1"));
    }

    [Fact]
    public void TheRemovePassCutsAroundTheTextByItsMode()
    {
        // The modes on abc-def-g with -: 0 removes every -, 1 keeps what is before the first -, 2
        // what is after it, 3 what is before the last -, and 4 what is after the last.
        string[] expected = { "abcdefg", "abc", "def-g", "abc-def", "g" };
        for (int mode = 0; mode < 5; mode++)
        {
            model.SetRemoveOptions(0, "-", mode);
            Assert.Equal(Lines(expected[mode]), Format("abc-def-g"));
        }
        model.SetRemoveOptions(0, "+", 1);
        // When the text isn't found, the line is left as it is.
        Assert.Equal(Lines("abc-def-g"), Format("abc-def-g"));
    }

    [Fact]
    public void TheRemoveBetweenPassNeedsBothMarkers()
    {
        model.SetBetweenOptions(0, "[", "]", false);
        // Without including, only what lies between the markers goes. A line that lacks either
        // marker, or has ] before [, is untouched.
        Assert.Equal(Lines("a[]b", "a[b", "b]a[c"), Format("a[xy]b\na[b\nb]a[c"));
        model.SetBetweenOptions(0, "[", "]", true);
        Assert.Equal(Lines("ab", "b]a[c"), Format("a[xy]b\nb]a[c"));
    }

    [Fact]
    public void TheReplacePassNeedsAReplacement()
    {
        model.SetReplaceOptions(0, "o", "0");
        Assert.Equal(Lines("f00"), Format("foo"));
        // An empty replacement switches the pass off.
        model.SetReplaceOptions(0, "o", "");
        Assert.Equal(Lines("foo"), Format("foo"));
    }

    [Fact]
    public void TheReplaceBetweenPassReplacesTheSpan()
    {
        model.SetReplaceBetweenOptions(0, "[", "]", "Z", false);
        Assert.Equal(Lines("a[Z]b", "b]a[c"), Format("a[xy]b\nb]a[c"));
        model.SetReplaceBetweenOptions(0, "[", "]", "Z", true);
        Assert.Equal(Lines("aZb", "b]a[c"), Format("a[xy]b\nb]a[c"));
        // An empty replacement leaves the span untouched here too.
        model.SetReplaceBetweenOptions(0, "[", "]", "", true);
        Assert.Equal(Lines("a[xy]b"), Format("a[xy]b"));
    }

    [Fact]
    public void TheAppendPassesAddAtTheStartTheEndAfterAMatchAndAtAPosition()
    {
        model.SetAppendStart(0, "<");
        model.SetAppendEnd(1, ">");
        model.SetAppendAfter(2, "#", "id:");
        // The start, end and after-match passes run in slots 0 to 2: # goes after id:, x has no
        // id: and gets none, and the empty middle line is dropped.
        Assert.Equal(Lines("<id:#5>", "<x>"), Format("id:5\n\nx"));
        model.SetAppendCount(3, "@", "1");
        // Position 1 puts @ after the first character of the line as it stands at slot 3, which is
        // the < added in slot 0.
        Assert.Equal(Lines("<@id:#5>"), Format("id:5"));
        // A line shorter than the position is left as it is.
        model.SetAppendCount(3, "@", "99");
        Assert.Equal(Lines("<id:#5>"), Format("id:5"));
    }

    [Fact]
    public void ThePassesRunInTheOrderOfTheirSlots()
    {
        model.SetAppendStart(0, "x");
        model.SetReplaceOptions(1, "x", "y");
        // Start, then replace: x becomes xx, then yy.
        Assert.Equal(Lines("yy"), Format("x"));
        model.SetAppendStart(1, "x");
        model.SetReplaceOptions(0, "x", "y");
        // Replace, then start: x becomes y, then xy.
        Assert.Equal(Lines("xy"), Format("x"));
    }

    [Fact]
    public void ConditionsDecideWhichLinesAPassTouches()
    {
        model.SetAppendEnd(0, "!");
        // Entries are joined by Strings.byg. The third entry, short, has no separators, and the
        // expected lines show it changes nothing.
        model.SetConditions(Condition("A", 0, 6, 0, 1) + Strings.byg + Condition("z", 1, 0, 2, 0) + Strings.byg + "short");
        model.SetConditionMode(Strings.ᢂᙎ);
        // Any one condition: starts with "a" in any case, or does not contain "z".
        Assert.Equal(Lines("abz!", "bc!", "bz"), Format("abz\nbc\nbz"));
        model.SetConditionMode(Strings.ᢄᙎ);
        // Every condition.
        Assert.Equal(Lines("abz", "ac!", "bc"), Format("abz\nac\nbc"));
        // A condition for another pass leaves this one alone.
        model.SetConditions(Condition("q", 0, 5, 1, 0));
        // x gets ! even though it doesn't contain q.
        Assert.Equal(Lines("x!"), Format("x"));
    }
}
