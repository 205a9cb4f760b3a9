/*
 * Lets the project and editor tests set and read the whole rule editor. Fill gives every editor
 * field its own distinct value through the setters. Values calls each getter in Getters and keeps
 * its result as a string keyed by the getter's name, so two editor states can be compared field by
 * field. Cell reads one cell of a rule row by column key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Fills the rule editor as a user would and reads back every value that a rule row keeps.
/// </summary>
internal static class Editor
{
    /// <summary>
    /// The editor's getters, in the order CreateUpdateRule writes them into a row.
    /// </summary>
    public static readonly string[] Getters =
    {
        "GetNameText", "GetXpathText", "IsFilterEnabled", "IsRegexChecked", "IsContainsChecked", "GetSelectedActionValue",
        "GetMinValue", "GetLimitText", "IsDistinctChecked", "GetMaxValue", "GetDefaultValue", "GetModeIndex",
        "GetConditionText", "GetExpressionLines", "GetExtraNotesLines", "GetRightCheck", "GetMiddleCheck", "GetRegexLines",
        "IsFormattingEnabled", "GetRemovePreference", "GetRemoveText", "GetRemoveType", "GetBetweenPreference",
        "GetBetweenStart", "GetBetweenEnd", "IsBetweenIncluding", "GetReplacePreference", "GetReplaceText",
        "GetReplaceWith", "GetReplaceBetweenPreference", "GetReplaceBetweenStart", "GetReplaceBetweenEnd",
        "GetReplaceBetweenWith", "IsReplaceBetweenIncluding", "GetAppendStartPreference", "GetAppendStartText",
        "GetAppendEndPreference", "GetAppendEndText", "GetAppendAfterPreference", "GetAppendAfterText",
        "GetAppendAfterMatch", "GetAppendCountPreference", "GetAppendCountText", "GetAppendCountValue",
        "IsFilterChecked", "IsSpecialChecked", "GetConditionsRaw", "GetInclusionLabel"
    };

    /// <summary>
    /// The editor is the form's dataModel field.
    /// </summary>
    public static XpathExtractorControl Of(BrowserForm form)
    {
        return Ui.Get<XpathExtractorControl>(form, "dataModel");
    }

    /// <summary>
    /// Gives every field of the editor a value of its own, multi-line fields included.
    /// </summary>
    public static void Fill(XpathExtractorControl model, string name, int action)
    {
        string nl = Environment.NewLine;
        // The action is selected by its value before any other field is set.
        model.SelectActionByValue(action);
        model.SetNameText(name);
        model.SetXpathText("//div[@id='" + name + "']");
        model.SetFilterEnabled(true);
        model.SetRegexChecked(true);
        model.SetContainsChecked(true);
        // Min, limit, max and default get the different numbers 2, 9, 8 and 7, so a value written
        // to the wrong column shows up.
        model.SetMinValue("2");
        model.SetLimitText("9");
        model.SetDistinctChecked(true);
        model.SetMaxValue("8");
        model.SetDefaultValue("7");
        model.SetModeIndex(1);
        // Each multi-line field gets two distinct lines joined with Environment.NewLine.
        model.SetConditionsText("c1" + nl + "c2");
        model.SetExpressionText("e1" + nl + "e2");
        model.SetConditionText("n1" + nl + "n2");
        model.SetRightCheck(true);
        model.SetMiddleCheck(true);
        model.SetRegexText(@"\d+" + nl + "[a-z]+");
        model.SetFormattingEnabled(true);
        // The eight formatting passes get the slots 7 down to 0, so every slot is used once and no
        // two passes share one.
        model.SetRemoveOptions(7, "rm", 3);
        model.SetBetweenOptions(6, "[", "]", true);
        model.SetReplaceOptions(5, "old", "new");
        model.SetReplaceBetweenOptions(4, "(", ")", "x", true);
        model.SetAppendStart(3, "<");
        model.SetAppendEnd(2, ">");
        model.SetAppendAfter(1, "+", "id:");
        model.SetAppendCount(0, "#", "1");
        // A condition of five parts joined by Strings.ᝎᙎ: pattern p, then 0, 0, 2 and 1, the
        // fields that FormatTests' Condition calls negation, pass, kind and ignore case.
        model.SetConditions("p" + Strings.ᝎᙎ + "0" + Strings.ᝎᙎ + "0" + Strings.ᝎᙎ + "2" + Strings.ᝎᙎ + "1");
        model.SetConditionMode(Strings.ᢄᙎ);
        model.SetFilterChecked(true);
        model.SetSpecialChecked(true);
    }

    public static Dictionary<string, string> Values(XpathExtractorControl model)
    {
        // Every getter is called with the arguments Ui.Defaults gives for it. Convert.ToString
        // turns a null result into an empty string, so every key has a string value.
        return Getters.ToDictionary(getter => getter, getter => Convert.ToString(Ui.Call(model, getter, Ui.Defaults(model, getter))));
    }

    /// <summary>
    /// The cell of the row in the column with that key.
    /// </summary>
    public static string Cell(ListViewItem row, string column)
    {
        // The column key is looked up in the row's own ListView, so the index follows that view's
        // column order. An unknown key gives a null column and throws.
        return row.SubItems[row.ListView.Columns[column].Index].Text;
    }
}
