using System.Windows.Forms;
using Xunit;

public class SmokeTests
{
    [Fact]
    public void ExitAsksAndNoKeepsTheWindow()
    {
        var form = Ui.Open();
        using (var answers = Ui.Answer(DialogResult.No))
        {
            Ui.Get<Button>(form, "addButton").PerformClick();
            Assert.Single(answers.Texts);
            Assert.Contains("ᙤᙇ", answers.Texts[0]);
        }
        Assert.True(form.Visible);
        using (var answers = Ui.Answer(DialogResult.Yes))
            Ui.Get<Button>(form, "addButton").PerformClick();
        Assert.False(form.Visible);
        form.Dispose();
    }
}
